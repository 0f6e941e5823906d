/*
 * Manages the links between newsletters and groups. Each link is a GroupNewsletter holding a
 * newsletter id, a group id and the application. Links are built in memory, saved or deleted
 * through ORM transactions, and loaded by their two ids. The read methods walk the links from
 * either side: GetNewsletterOfGroup turns a group's links into an OR query over newsletter ids,
 * and GetGroupOfNewsletter maps a newsletter's links to their groups.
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
        public override void SaveGroupNewsletterRelation(Guid newsletterId, Guid groupId)
        {
            // If either id is Guid.Empty, ArgumentNullException is thrown.
            if (groupId == Guid.Empty || newsletterId == Guid.Empty)
                throw new ArgumentNullException("GroupNewsletter");

            GroupNewsletter gn = new GroupNewsletter();
            gn.NewsletterId = newsletterId;
            gn.GroupId = groupId;
            gn.Application = this.app;

            IOdbClass cls = gn;

            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, gn.GetType().Name));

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

        /// <summary>
        /// Only builds the link with the given ids and this application. It does not check for
        /// empty ids, and nothing is stored until a Save call.
        /// </summary>
        public override IGroupNewsletter CreateGroupNewsletterRelation(Guid newsletterId, Guid groupId)
        {
            GroupNewsletter gn = new GroupNewsletter();
            gn.NewsletterId = newsletterId;
            gn.GroupId = groupId;
            gn.Application = this.app;
            return gn;
        }

        public override void DeleteGroupNewsletterRelation(Guid newsletterId, Guid groupId)
        {
            // A missing link makes GetGroupNewsletterRelation return null, which the overload
            // below rejects with ArgumentNullException.
            DeleteGroupNewsletterRelation(GetGroupNewsletterRelation(newsletterId, groupId));
        }

        public override void DeleteGroupNewsletterRelation(IGroupNewsletter groupNewsletter)
        {
            if (groupNewsletter == null)
                throw new ArgumentNullException("GroupNewsletter");

            IOdbClass cls = groupNewsletter as IOdbClass;

            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, groupNewsletter.GetType().Name));

            // Only links owned by this provider's OdbDataProvider can be deleted; any transaction
            // already on the link is reused.
            if (cls.Provider != this.odbProvider)
                throw new InvalidOperationException(Messages.ItemBelongsToOtherProvider);

            Transaction trans = cls.CurrentTransaction;
            if (trans == null)
                trans = new Transaction();

            trans.Delete(cls);
            trans.Commit();
        }

        public override IGroupNewsletter GetGroupNewsletterRelation(Guid newsletterId, Guid groupId)
        {
            if (groupId == Guid.Empty || newsletterId == Guid.Empty)
                return null;
            GroupNewsletter gn = new GroupNewsletter();
            gn.NewsletterId = newsletterId;
            gn.GroupId = groupId;
            gn.Application = this.app;

            // The probe carries both ids and the application; null means no such link.
            gn = (GroupNewsletter)Nolics.ORMapper.Base.OdbClass.LoadByPrimaryKey(gn, this.odbProvider, ObDataCache.Current);
            if (gn != null)
            {
                IOdbClass cls = gn;
                if (cls.CurrentTransaction == null)
                    new Transaction().Join(cls);
            }
            return gn;
        }

        /// <summary>
        /// Same flow as the Guid overload, but for a link object the caller built or loaded. A
        /// loaded link commits through the transaction that GetGroupNewsletterRelation joined.
        /// </summary>
        public override void SaveGroupNewsletterRelation(IGroupNewsletter gNews)
        {
            if (gNews == null)
                throw new ArgumentNullException("gNews");

            IOdbClass cls = gNews as IOdbClass;

            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, gNews.GetType().Name));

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

        public override IList GetNewsletterOfGroup(Guid groupId, string sortExp)
        {
            int total = 0;
            // Passing from and max of 0 returns every linked newsletter; total is discarded.
            return GetNewsletterOfGroup(groupId, 0, 0, ref total, sortExp);
        }

        public override IList GetNewsletterOfGroup(Guid groupId, int from, int max, ref int total, string sortExp)
        {
            // GetGroup scopes the lookup to this application, and its Newsletters collection
            // supplies the links.
            IGroup gr = GetGroup(groupId);

            Newsletters newsletters = new Newsletters();
            newsletters.Provider = this.odbProvider;

            // Each link adds one OR condition on NewsletterId, so three links yield NewsletterId =
            // a OR b OR c. No Application condition is added here.
            foreach (IGroupNewsletter item in gr.Newsletters)
                newsletters.OrCondition("NewsletterId", QueryCondition.Equal, item.NewsletterId);

            if (!String.IsNullOrEmpty(sortExp))
                newsletters.OrderBy = sortExp;

            // The query runs only when links exist. Otherwise the empty unloaded collection is
            // returned with a total of 0.
            total = 0;
            if (gr.Newsletters.Count > 0)
            {
                newsletters.LoadAll();

                total = newsletters.Count;

                // Paging works as elsewhere: with 7 matches, from 5 and max 10 return indexes 5
                // and 6, while total stays 7.
                if (max > 0 || from > 0)
                {
                    Newsletters resultCol = new Newsletters();
                    resultCol.Provider = this.odbProvider;

                    if (max == 0)
                        max = newsletters.Count;

                    for (int i = from; i < from + max && i < newsletters.Count; i++)
                        resultCol.Add(newsletters[i]);

                    newsletters = resultCol;
                }
            }

            return newsletters;
        }

        public override IList GetGroupOfNewsletter(Guid newsletterId)
        {
            // Each link in the newsletter's Groups collection is mapped to its Group, in
            // collection order, giving a list of IGroup.
            INewsletter news = GetNewsletter(newsletterId);

            IList result = new List<IGroup>();

            foreach (IGroupNewsletter gNews in news.Groups)
                result.Add(gNews.Group);

            return result;
        }
    }
}
