/*
 * Manages subscriber membership in groups. Each GroupSubscriber link records a group id, a
 * subscriber id, the subscription time and the application. Links are built, saved and deleted
 * through ORM transactions like the other entities. The list methods query links by application
 * and group, can narrow them to subscribers flagged IsCms and to one related role through the
 * Subscriber_lnk path, sort by subscription date newest first, and page the result in memory.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Security.Principal;
using System.ComponentModel;
using Nolics.ORMapper.Base;
using Telerik.Newsletters;
using Telerik.Notifications.Data.Resources;

namespace Telerik.Notifications.Data
{
    public partial class DefaultProvider
    {
       
        public override IGroupSubscriber CreateGroupSubscriberRelation(Guid groupId, Guid subscriberId)
        {
            GroupSubscriber gs = new GroupSubscriber();
            gs.GroupId = groupId;
            gs.SubscriberId = subscriberId;
            // SubscribtionDate is stamped with local time when the link object is built, not when
            // it is saved.
            gs.SubscribtionDate = DateTime.Now;
            gs.Application = this.app;
            return gs;
        }

        public override void SaveGroupSubscribers(IGroupSubscriber gSubs)
        {
            if (gSubs == null)
                throw new ArgumentNullException("GroupSubscriber");

            IOdbClass cls = gSubs as IOdbClass;

            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, gSubs.GetType().Name));

            // Ownership is checked only for objects that are not New. A link from
            // GetGroupSubscriberRelation commits through the transaction joined there.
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

        public override IGroupSubscriber GetGroupSubscriberRelation(Guid groupId, Guid subscriberId)
        {
            // If either id is Guid.Empty, the method returns null without a query.
            if (groupId == Guid.Empty || subscriberId == Guid.Empty)
                return null;

            GroupSubscriber gs = new GroupSubscriber();
            gs.SubscriberId = subscriberId;
            gs.GroupId = groupId;
            gs.Application = this.app;
            gs = (GroupSubscriber)Nolics.ORMapper.Base.OdbClass.LoadByPrimaryKey(gs, this.odbProvider, ObDataCache.Current);
            if (gs != null)
            {
                IOdbClass cls = gs;
                if (cls.CurrentTransaction == null)
                    new Transaction().Join(cls);
            }
            return gs;
        }

        public override void DeleteGroupSubscriberRelation(IGroupSubscriber gSubs)
        {
            if (gSubs == null)
                throw new ArgumentNullException("GroupSubscribers");

            IOdbClass cls = gSubs as IOdbClass;
            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, gSubs.GetType().Name));

            if (cls.Provider != this.odbProvider)
                throw new InvalidOperationException(Messages.ItemBelongsToOtherProvider);

            Transaction trans = cls.CurrentTransaction;
            if (trans == null)
                trans = new Transaction();

            trans.Delete(cls);
            trans.Commit();
        }

        public override void DeleteGroupSubscriberRelation(Guid groupId, Guid subscriberId)
        {
            // When no link exists for the pair, null reaches the overload above and
            // ArgumentNullException is thrown.
            DeleteGroupSubscriberRelation(GetGroupSubscriberRelation(groupId, subscriberId));
        }

        public override IList GetSubscribersOfGroup(Guid groupId, string sortExp)
        {
            int total = 0;
            // The default sort is subscription date, which the paged overload turns into a
            // descending sort.
            if (String.IsNullOrEmpty(sortExp))
                sortExp = "SubscribtionDate";
            return GetSubscribersOfGroup(groupId, 0, 0, ref total, sortExp);
        }

        public override IList GetSubscribersOfGroup(Guid groupId, int from, int max, ref int total, string sortExp)
        {
            GroupSubscribers gsC = new GroupSubscribers();
            gsC.Provider = this.odbProvider;

            // OrderBy is applied in the query. For SubscribtionDate the loaded list is then
            // re-sorted descending, so the default shows the newest links first.
            if (!String.IsNullOrEmpty(sortExp))
                gsC.OrderBy = sortExp;

            gsC.AndCondition("Application", QueryCondition.Equal, this.app);
            gsC.AndCondition("GroupId", QueryCondition.Equal, groupId);
            gsC.LoadAll();

            if (!String.IsNullOrEmpty(sortExp) && sortExp == "SubscribtionDate")
                gsC.Sort(sortExp, ListSortDirection.Descending);
            total = gsC.Count;

            if (max > 0 || from > 0)
            {
                GroupSubscribers resultCol = new GroupSubscribers();
                resultCol.Provider = this.odbProvider;

                if (max == 0)
                    max = gsC.Count;

                // Example: with 25 links, from 20 and max 10 return indexes 20 to 24, and total is
                // 25.
                for (int i = from; i < from + max && i < gsC.Count; i++)
                    resultCol.Add(gsC[i]);

                gsC = resultCol;
            }

            return gsC;
        }


        public override IList GetCmsSubscribersOfGroup(Guid groupId, string sortExp)
        {
            int total = 0;
            if (String.IsNullOrEmpty(sortExp))
                sortExp = "SubscribtionDate";
            return GetCmsSubscribersOfGroup(groupId, 0, 0, ref total, sortExp);
        }

        public override IList GetCmsSubscribersOfGroup(Guid groupId, int from, int max, ref int total, string sortExp)
        {
            GroupSubscribers gsC = new GroupSubscribers();
            gsC.Provider = this.odbProvider;

            gsC.AndCondition("Application", QueryCondition.Equal, this.app);
            gsC.AndCondition("GroupId", QueryCondition.Equal, groupId);
            // Subscriber_lnk.IsCms filters through the linked subscriber row, so only links whose
            // subscriber is flagged IsCms are loaded.
            gsC.AndCondition("Subscriber_lnk.IsCms", QueryCondition.Equal, true);
            gsC.LoadAll();

            // No OrderBy is set in this overload. sortExp matters only when it is
            // SubscribtionDate, which sorts descending; any other value keeps the load order.
            if (!String.IsNullOrEmpty(sortExp) && sortExp == "SubscribtionDate")
                gsC.Sort(sortExp, ListSortDirection.Descending);

            total = gsC.Count;

            if (max > 0 || from > 0)
            {
                GroupSubscribers resultCol = new GroupSubscribers();
                resultCol.Provider = this.odbProvider;

                if (max == 0)
                    max = gsC.Count;

                for (int i = from; i < from + max && i < gsC.Count; i++)
                    resultCol.Add(gsC[i]);

                gsC = resultCol;
            }

            return gsC;
        }


        public override IList GetCmsSubscribersOfGroup(Guid groupId, string roleName, string sortExp)
        {
            int total = 0;
            if (String.IsNullOrEmpty(sortExp))
                sortExp = "SubscribtionDate";
            return GetCmsSubscribersOfGroup(groupId, roleName, 0, 0, ref total, sortExp);
        }

        /// <summary>
        /// Same as the overload above with an extra role condition; paging and total follow the
        /// same rules.
        /// </summary>
        public override IList GetCmsSubscribersOfGroup(Guid groupId, string roleName, int from, int max, ref int total, string sortExp)
        {
            GroupSubscribers gsC = new GroupSubscribers();
            gsC.Provider = this.odbProvider;

            gsC.AndCondition("Application", QueryCondition.Equal, this.app);
            gsC.AndCondition("GroupId", QueryCondition.Equal, groupId);
            gsC.AndCondition("Subscriber_lnk.IsCms", QueryCondition.Equal, true);
            // Adds a match on the linked subscriber's RelatedRole; roleName is compared for
            // equality as given.
            gsC.AndCondition("Subscriber_lnk.RelatedRole", QueryCondition.Equal, roleName);
            gsC.LoadAll();

            // As in the overload above, only SubscribtionDate changes the order.
            if (!String.IsNullOrEmpty(sortExp) && sortExp == "SubscribtionDate")
                gsC.Sort(sortExp, ListSortDirection.Descending);

            total = gsC.Count;

            if (max > 0 || from > 0)
            {
                GroupSubscribers resultCol = new GroupSubscribers();
                resultCol.Provider = this.odbProvider;

                if (max == 0)
                    max = gsC.Count;

                for (int i = from; i < from + max && i < gsC.Count; i++)
                    resultCol.Add(gsC[i]);

                gsC = resultCol;
            }

            return gsC;
        }


        public override IList GetSubscriberGroupsOfSubscriber(String email)
        {
            // Looks the subscriber up by email in this application and returns its Groups
            // collection of IGroupSubscriber links. An unknown email gives an empty list.
            ISubscriber s = GetSubscriber(email);

            if (s != null)
                return s.Groups;
            else
                return new List<IGroupSubscriber>();
        }
    }
}
