/*
 * Stores the recipient roles of notification templates. Each RecipientRole ties a role name to a
 * module, template and event within this application. Roles are built, saved and deleted through
 * ORM transactions and loaded by all four key values. The roles of a template come from that
 * template's RecipientRoles collection, which DeleteAllRecipientRole walks to delete each role by
 * reloading it.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Security.Principal;
using Nolics.ORMapper.Base;
using Telerik.Newsletters;
using Telerik.Notifications.Data.Resources;

namespace Telerik.Notifications.Data
{
    public partial class DefaultProvider
    {
        /// <summary>
        /// The argument order is moduleId, templeteId, eventId, roleName; nothing is stored until
        /// SaveRecipientRole.
        /// </summary>
        public override IRecipientRole CreateRecipientRole(Guid moduleId, Guid templeteId, Guid eventId, String roleName)
        {
            RecipientRole recRole = new RecipientRole();
            recRole.Application = this.app;
            recRole.ModuleId = moduleId;
            recRole.TemplateId = templeteId;
            recRole.EventId = eventId;
            recRole.RoleName = roleName;

            return recRole;
        }

        public override void SaveRecipientRole(IRecipientRole recipient)
        {
            if (recipient == null)
                throw new ArgumentNullException("recipient");

            IOdbClass cls = recipient as IOdbClass;

            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, recipient.GetType().Name));
            // Ownership is checked only for objects that are not New. A role loaded by
            // GetRecipientRole commits through its joined transaction.
            if (cls.CurrentState != OdbObjectStates.New && cls.Provider != this.odbProvider)
                throw new InvalidOperationException(Messages.ItemBelongsToOtherProvider);

            Transaction trans = cls.CurrentTransaction;
            if (trans == null)
            {
                trans = new Transaction();
                if (cls.CurrentState == OdbObjectStates.New)
                    trans.Create(cls, odbProvider);
                else
                    trans.Join(cls);
            }
            trans.Commit();
        }

        public override void DeleteRecipientRole(Guid moduleId, Guid templeteId, Guid eventId, string roleName)
        {
            // A role that does not exist makes GetRecipientRole return null, and the overload
            // below then throws ArgumentNullException.
            DeleteRecipientRole(GetRecipientRole(moduleId, templeteId, eventId, roleName));
        }

        public override void DeleteAllRecipientRole(Guid moduleId, Guid templeteId, Guid eventId)
        {
            // GetRecipientRolesRelatedToEvent takes moduleId, eventId, templeteId, an order
            // different from this method's parameters, so the arguments are reordered to match.
            IList roles = GetRecipientRolesRelatedToEvent(moduleId, eventId, templeteId);
            foreach (IRecipientRole role in roles)
            {
                // Each role is reloaded by its four values and deleted in its own transaction. A
                // missing template gives an empty list, and nothing is deleted.
                DeleteRecipientRole(moduleId, templeteId, eventId, role.RoleName);
            }
        }

        public override void DeleteRecipientRole(IRecipientRole recipient)
        {
            if (recipient == null)
                throw new ArgumentNullException("recipient");

            IOdbClass cls = recipient as IOdbClass;

            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, recipient.GetType().Name));

            if (cls.Provider != this.odbProvider)
                throw new InvalidOperationException(Messages.ItemBelongsToOtherProvider);

            Transaction trans = cls.CurrentTransaction;
            if (trans == null)
                trans = new Transaction();

            trans.Delete(cls);
            trans.Commit();
        }

        public override IRecipientRole GetRecipientRole(Guid moduleId, Guid templeteId, Guid eventId, string roleName)
        {
            // Only a null or empty role name returns null early; empty Guid ids are passed on to
            // the load.
            if (String.IsNullOrEmpty(roleName))
                return null;

            RecipientRole recRole = new RecipientRole();
            recRole.TemplateId = templeteId;
            recRole.EventId = eventId;
            recRole.RoleName = roleName;
            recRole.ModuleId = moduleId;
            recRole.Application = this.app;

            recRole = (RecipientRole)Nolics.ORMapper.Base.OdbClass.LoadByPrimaryKey(recRole, this.odbProvider, ObDataCache.Current);
            if (recRole != null)
            {
                IOdbClass cls = recRole;
                if (cls.CurrentTransaction == null)
                    new Transaction().Join(cls);
            }

            return recRole;
        }

        public override IList GetRecipientRolesRelatedToEvent(Guid moduleId, Guid eventId, Guid templeteId)
        {
            // GetTemplate takes eventId, templeteId, moduleId. An unknown template yields an empty
            // List<IRecipientRole>.
            INotifTemplate te = GetTemplate(eventId, templeteId, moduleId);
            if (te != null)
                return te.RecipientRoles;
            else
                return new List<IRecipientRole>();
        }
    }
}
