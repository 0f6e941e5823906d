/*
 * Stores newsletter subscribers for one application, identified by id and looked up by email.
 * Subscribers are built, saved and deleted through ORM transactions. Loads by email or id join a
 * transaction, so a caller can change the subscriber and save it. GetSubscribers returns all
 * subscribers of the application, optionally sorted and paged in memory.
 */
using System;
using System.IO;
using System.Collections;
using System.Security.Principal;
using Nolics.ORMapper.Base;
using Telerik.Newsletters;
using Telerik.Notifications.Data.Resources;

namespace Telerik.Notifications.Data
{
    public partial class DefaultProvider
    {
        public override ISubscriber CreateSubscriber(String email)
        {
            // Only Application and Email are set; the subscriber stays in memory until
            // SaveSubscriber.
            Subscriber sub = new Subscriber();
            sub.Application = this.app;
            sub.Email = email;
            return sub;
        }

        public override void SaveSubscriber(ISubscriber subscriber)
        {
            if (subscriber == null)
                throw new ArgumentNullException("subscriber");

            IOdbClass cls = subscriber as IOdbClass;

            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, subscriber.GetType().Name));

            // Ownership is checked only for subscribers that are not New. A loaded subscriber
            // commits through the transaction already attached.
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

        public override void DeleteSubscriber(Guid subscriberId)
        {
            // GetSubscriber(Guid) returns null for Guid.Empty or an unknown id, and the overload
            // below then throws ArgumentNullException.
            DeleteSubscriber(GetSubscriber(subscriberId));
        }

        public override void DeleteSubscriber(ISubscriber subscriber)
        {
            if (subscriber == null)
                throw new ArgumentNullException("subscriber");

            IOdbClass cls = subscriber as IOdbClass;

            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, subscriber.GetType().Name));

            if (cls.Provider != this.odbProvider)
                throw new InvalidOperationException(Messages.ItemBelongsToOtherProvider);

            Transaction trans = cls.CurrentTransaction;
            if (trans == null)
                trans = new Transaction();

            trans.Delete(cls);
            trans.Commit();
        }

        public override ISubscriber GetSubscriber(String email)
        {
            Subscribers subCol = new Subscribers();
            subCol.Provider = this.odbProvider;
            subCol.AndCondition("Application", QueryCondition.Equal, this.app);
            // Email is matched with an Equal condition as given. When several subscribers share
            // it, the first one loaded is returned.
            subCol.AndCondition("Email", QueryCondition.Equal, email);
            subCol.LoadAll();

            if (subCol.Count > 0)
            {
                IOdbClass cls = subCol[0];
                // The joined transaction lets SaveSubscriber or DeleteSubscriber commit through
                // this object later.
                if (cls.CurrentTransaction == null)
                    new Transaction().Join(cls);

                return subCol[0];
            }
            else
            {
                return null;
            }
        }

        public override ISubscriber GetSubscriber(Guid subscriberId)
        {
            // Guid.Empty returns null without a query.
            if (subscriberId == Guid.Empty)
                return null;

            Subscriber sub = new Subscriber();
            sub.SubscriberId = subscriberId;
            sub.Application = this.app;
            sub = (Subscriber)Nolics.ORMapper.Base.OdbClass.LoadByPrimaryKey(sub, this.odbProvider, ObDataCache.Current);
            if (sub != null)
            {
                IOdbClass cls = sub;
                if (cls.CurrentTransaction == null)
                    new Transaction().Join(cls);
            }
            return sub;
        }

        public override IList GetSubscribers()
        {
            // String.Empty means no OrderBy, so subscribers come in load order; unlike the other
            // list defaults, there is no fallback column.
            return GetSubscribers(String.Empty);
        }

        public override IList GetSubscribers(string sortExp)
        {
            int total = 0;
            // from and max of 0 disable paging, and total is discarded.
            return GetSubscribers(0, 0, ref total, sortExp);
        }

        public override IList GetSubscribers(int from, int max, ref int total, string sortExp)
        {
            Subscribers subCol = new Subscribers();
            subCol.Provider = this.odbProvider;

            if (!String.IsNullOrEmpty(sortExp))
                subCol.OrderBy = sortExp;

            subCol.AndCondition("Application", QueryCondition.Equal, this.app);
            subCol.LoadAll();

            // total holds the full count. With 50 subscribers, from 40 and max 20 return indexes
            // 40 to 49.
            total = subCol.Count;

            if (max > 0 || from > 0)
            {
                Subscribers resultCol = new Subscribers();
                resultCol.Provider = this.odbProvider;

                if (max == 0)
                    max = subCol.Count;

                for (int i = from; i < from + max && i < subCol.Count; i++)
                    resultCol.Add(subCol[i]);

                subCol = resultCol;
            }

            return subCol;
        }
    }
}
