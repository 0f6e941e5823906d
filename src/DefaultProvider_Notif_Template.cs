/*
 * Stores notification templates, each identified by template id, event id, module id and
 * application, and works out who a template notifies. Templates are built, saved and deleted
 * through ORM transactions and loaded by their three ids. GetTemplateRecipients gathers the emails
 * of the subscribers in each recipient group, together with the users of each recipient role from
 * the security user manager.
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
        /// TemplateId is left at its default, and GetTemplate needs it to be non-empty to find the
        /// template.
        /// </summary>
        public override INotifTemplate CreateTemplate(Guid eventId, Guid moduleId)
        {
            NotifTemplate template = new NotifTemplate();
            template.EventId = eventId;
            template.Application = this.app;
            template.ModuleId = moduleId;

            return template;
        }

        public override void SaveTemplate(INotifTemplate templete)
        {
            if (templete == null)
                throw new ArgumentNullException("templete");

            IOdbClass cls = templete as IOdbClass;

            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, templete.GetType().Name));

            // Ownership is checked only when the template is not New. A template loaded by
            // GetTemplate commits through its joined transaction.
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

        public override void DeleteTemplate(Guid eventId, Guid templeteId, Guid moduleId)
        {
            // The argument order is eventId, templeteId, moduleId, matching GetTemplate. A null
            // result from it makes the overload below throw ArgumentNullException.
            DeleteTemplate(GetTemplate(eventId, templeteId, moduleId));
        }

        public override void DeleteTemplate(INotifTemplate templete)
        {
            if (templete == null)
                throw new ArgumentNullException("templete");

            IOdbClass cls = templete as IOdbClass;

            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, templete.GetType().Name));

            if (cls.Provider != this.odbProvider)
                throw new InvalidOperationException(Messages.ItemBelongsToOtherProvider);

            Transaction trans = cls.CurrentTransaction;
            if (trans == null)
                trans = new Transaction();

            trans.Delete(cls);
            trans.Commit();
        }

        public override INotifTemplate GetTemplate(Guid eventId, Guid templeteId, Guid moduleId)
        {
            // If any of the three ids is Guid.Empty, the method returns null without a query.
            if (templeteId == Guid.Empty || eventId == Guid.Empty || moduleId == Guid.Empty)
                return null;

            NotifTemplate tm = new NotifTemplate();
            tm.TemplateId = templeteId;
            tm.EventId = eventId;
            tm.ModuleId = moduleId;
            tm.Application = this.app;

            tm = (NotifTemplate)Nolics.ORMapper.Base.OdbClass.LoadByPrimaryKey(tm, this.odbProvider, ObDataCache.Current);
            if (tm != null)
            {
                IOdbClass cls = tm;
                if (cls.CurrentTransaction == null)
                    new Transaction().Join(cls);
            }
            return tm;
        }

        public override IList GetTemplateRecipients(Guid eventId, Guid templeteId, Guid moduleId)
        {
            INotifTemplate template = GetTemplate(eventId, templeteId, moduleId);
            IList emailsAddr = new List<String>();
            if (template != null)
            {
                // Group subscribers are added first, one entry per GroupSubscriber link, so a
                // subscriber in two recipient groups appears twice.
                if (template.RecipientGroups != null)
                {
                    foreach (IRecipientGroup grnot in template.RecipientGroups)
                    {
                        if (grnot.Group.Subscribers != null)
                            foreach (IGroupSubscriber gs in grnot.Group.Subscribers)
                                emailsAddr.Add(gs.Subscriber.Email);
                    }
                }
                if (template.RecipientRoles != null)
                {
                    foreach (IRecipientRole role in template.RecipientRoles)
                    {
                        // Entries from GetUsersInRole are appended as returned, after the group
                        // emails, and duplicates are not removed.
                        IList users = Telerik.Security.UserManager.Default.GetUsersInRole(role.RoleName);
                        for (int i = 0; i < users.Count; i++)
                        {
                            emailsAddr.Add(users[i]);
                        }
                    }
                }
                // A template that exists but has no recipients returns an empty list; a missing
                // template returns null instead.
                return emailsAddr;
            }
            else
                return null;
        }

    }
}
