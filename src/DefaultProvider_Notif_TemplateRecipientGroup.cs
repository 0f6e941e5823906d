/*
 * Stores the recipient groups of notification templates. Each RecipientGroup ties a subscriber
 * group to a module, template and event within this application. They follow the same build, save,
 * delete and load-by-key flow as the other entities. The groups of one template come from its
 * RecipientGroups collection, which DeleteAllRecipientGroup walks to delete each entry by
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
        /// The argument order is moduleId, templeteId, groupId, eventId; nothing is stored until
        /// SaveRecipientGroup.
        /// </summary>
        public override IRecipientGroup CreateRecipientGroup(Guid moduleId, Guid templeteId, Guid groupId, Guid eventId)
        {
            RecipientGroup recGroup = new RecipientGroup();
            recGroup.Application = this.app;
            recGroup.ModuleId = moduleId;
            recGroup.TemplateId = templeteId;
            recGroup.GroupId = groupId;
            recGroup.EventId = eventId;

            return recGroup;
        }

        public override void SaveRecipientGroup(IRecipientGroup recipient)
        {
            if (recipient == null)
                throw new ArgumentNullException("recipient");

            IOdbClass cls = recipient as IOdbClass;

            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, recipient.GetType().Name));
            // Objects that are not New must belong to this provider. A loaded entry commits
            // through the transaction that GetRecipientGroup joined.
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

        public override void DeleteRecipientGroup(Guid moduleId, Guid templeteId, Guid groupId, Guid eventId)
        {
            // A missing entry makes GetRecipientGroup return null, and the overload below then
            // throws ArgumentNullException.
            DeleteRecipientGroup(GetRecipientGroup(moduleId, templeteId, groupId, eventId));
        }

        public override void DeleteRecipientGroup(IRecipientGroup recipient)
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

        public override void DeleteAllRecipientGroup(Guid moduleId, Guid templeteId, Guid eventId)
        {
            // The related-groups lookup takes moduleId, eventId, templeteId, so the arguments are
            // passed in that order here.
            IList groups = GetRecipientGroupsRelatedToEvent(moduleId, eventId, templeteId);
            foreach (IRecipientGroup group in groups)
            {
                // Each entry is reloaded by its four ids and deleted in its own commit. An unknown
                // template yields an empty list and no deletions.
                DeleteRecipientGroup(moduleId, templeteId, group.GroupId, eventId);
            }
        }

        public override IRecipientGroup GetRecipientGroup(Guid moduleId, Guid templeteId, Guid groupId, Guid eventId)
        {
            // If any of the four ids is Guid.Empty, the method returns null without a query.
            if (moduleId == Guid.Empty || templeteId == Guid.Empty || groupId == Guid.Empty || eventId == Guid.Empty)
                return null;

            RecipientGroup recGroup = new RecipientGroup();
            recGroup.TemplateId = templeteId;
            recGroup.EventId = eventId;
            recGroup.ModuleId = moduleId;
            recGroup.GroupId = groupId;
            recGroup.Application = this.app;

            // The probe carries all four ids and the application; null means no such entry.
            recGroup = (RecipientGroup)Nolics.ORMapper.Base.OdbClass.LoadByPrimaryKey(recGroup, this.odbProvider, ObDataCache.Current);
            if (recGroup != null)
            {
                IOdbClass cls = recGroup;
                if (cls.CurrentTransaction == null)
                    new Transaction().Join(cls);
            }
            return recGroup;
        }

        public override IList GetRecipientGroupsRelatedToEvent(Guid moduleId, Guid eventId, Guid templeteId)
        {
            // An unknown template gives an empty List<IRecipientGroup> instead of null.
            INotifTemplate te = GetTemplate(eventId, templeteId, moduleId);
            if (te != null)
                return te.RecipientGroups;
            else
                return new List<IRecipientGroup>();
        }
    }
}
