/*
 * Stores groups for one application. Groups are built in memory, saved or deleted through ORM
 * transactions, and read back either by primary key or by collection queries filtered on the
 * Application field. GetGroup joins a transaction to each loaded object, so a caller can load a
 * group, change it and pass the same object to SaveGroup, which commits through that transaction.
 * The paged GetGroups loads every matching group and then slices the list in memory.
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
        /// DateCreated is stamped with local time and Application with this provider's application;
        /// nothing is stored until SaveGroup.
        /// </summary>
        public override IGroup CreateGroup()
        {
            Group item = new Group();
            item.DateCreated = DateTime.Now;
            item.Application = this.app;
            return item;
        }

        public override void SaveGroup(IGroup group)
        {
            if (group == null)
                throw new ArgumentNullException("group");

            IOdbClass cls = group as IOdbClass;

            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, group.GetType().Name));

            // The ownership check applies only to objects that are not New; a new object is bound
            // to this provider by trans.Create below.
            if (cls.CurrentState != OdbObjectStates.New && cls.Provider != this.odbProvider)
                throw new InvalidOperationException(Messages.ItemBelongsToOtherProvider);

            // A group loaded by GetGroup already carries a transaction and is committed through
            // it. Otherwise a fresh transaction either creates the row (New) or joins the object
            // so its changes are written.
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

        public override void DeleteGroup(Guid groupId)
        {
            // GetGroup returns null for Guid.Empty or an unknown id, and the overload below then
            // throws ArgumentNullException.
            DeleteGroup(GetGroup(groupId));
        }

        public override void DeleteGroup(IGroup group)
        {
            if (group == null)
                throw new ArgumentNullException("group");

            IOdbClass cls = group as IOdbClass;

            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, group.GetType().Name));

            // Unlike SaveGroup, even a New object is checked, so only objects belonging to this
            // provider's OdbDataProvider can be deleted.
            if (cls.Provider != this.odbProvider)
                throw new InvalidOperationException(Messages.ItemBelongsToOtherProvider);

            Transaction trans = cls.CurrentTransaction;

            if (trans == null)
                trans = new Transaction();

            trans.Delete(cls);
            trans.Commit();
        }

        /// <summary>
        /// Returns the names of all groups of this application as strings, in load order, with
        /// duplicates kept as stored.
        /// </summary>
        public override IList GetAvaliableGroupsName()
        {
            Groups groupCollection = new Groups();
            groupCollection.Provider = this.odbProvider;
            groupCollection.AndCondition("Application", QueryCondition.Equal, this.app);
                   
            groupCollection.LoadAll();

            IList result = new List<String>();

            foreach (Group g in groupCollection)
                result.Add(g.GroupName);

            return result;
        }

        public override IGroup GetGroup(Guid groupId)
        {
            if (groupId == Guid.Empty)
                return null;

            Group gr = new Group();
            gr.GroupId = groupId;
            gr.Application = this.app;
            // The probe object carries GroupId and Application; a null result means no match and
            // is returned as is.
            gr = (Group)Nolics.ORMapper.Base.OdbClass.LoadByPrimaryKey(gr, this.odbProvider, ObDataCache.Current);
            if (gr != null)
            {
                IOdbClass cls = gr;
                // Joining a new transaction lets a later SaveGroup or DeleteGroup reuse it through
                // CurrentTransaction.
                if (cls.CurrentTransaction == null)
                    new Transaction().Join(cls);
            }
            return gr;
        }

        public override IList GetGroups(string sortExp)
        {
            int n = 0;
            // An empty sort falls back to creation date; from and max of 0 disable paging, so the
            // whole list is returned.
            if (String.IsNullOrEmpty(sortExp)) sortExp = "DateCreated";
            return GetGroups(0, 0, ref n, sortExp);      
        }

        /// <summary>
        /// Like the other paged lists, total is the full count, not the page size.
        /// </summary>
        public override IList GetGroups(int from, int max, ref int total, string sortExp)
        {
            Groups groupCollection = new Groups();
            groupCollection.Provider = this.odbProvider;

            if (!String.IsNullOrEmpty(sortExp))
                groupCollection.OrderBy = sortExp;
            groupCollection.AndCondition("Application", QueryCondition.Equal, this.app);
            groupCollection.LoadAll();

            total = groupCollection.Count;

            // Worked example with 12 groups: from 10 and max 5 give indexes 10 and 11; from 3 and
            // max 0 set max to 12 and return indexes 3 to 11; from 0 and max 0 skip this block.
            if (max > 0 || from > 0)
            {
                Groups resultCol = new Groups();
                resultCol.Provider = this.odbProvider;

                if (max == 0)
                    max = groupCollection.Count;

                for (int i = from; i < from + max && i < groupCollection.Count; i++)
                    resultCol.Add(groupCollection[i]);

                groupCollection = resultCol;
            }

            return groupCollection;
        }

        /// <summary>
        /// Only the groups of this application count. The comparison is exact and case-sensitive.
        /// </summary>
        public override bool CheckGroupExist(string groupName)
        {
            Groups groupCollection = new Groups();
            groupCollection.Provider = this.odbProvider;
            groupCollection.AndCondition("Application", QueryCondition.Equal, this.app);
            groupCollection.LoadAll();
            foreach (Group g in groupCollection)
            {
                if (g.GroupName == groupName)
                    return true;
            }
            return false;
        }
    }
}
