/*
 * Stores temporary newsletter records looked up by a newsletter id that the caller supplies. They
 * are built, saved, deleted and loaded by id through ORM transactions like the other entities. No
 * Application value is set or matched, so a lookup by id is not limited to one application.
 */
using System;
using System.IO;
using System.Security.Principal;
using Nolics.ORMapper.Base;
using Telerik.Newsletters;
using Telerik.Notifications.Data.Resources;

namespace Telerik.Notifications.Data
{
    public partial class DefaultProvider
    {
        public override ITempNewsletter CreateTempNewsletter(Guid tNewsletterId)
        {
            TempNewsletter item = new TempNewsletter();
            // Unlike CreateNewsletter, the id comes from the caller and no Application is set.
            // DateCreated is local time and IsDraft starts false.
            item.NewsletterId = tNewsletterId;
            item.DateCreated = DateTime.Now;
            item.IsDraft = false;
            return item;
        }

        public override void SaveTempNewsletter(ITempNewsletter tNewsletter)
        {
            if (tNewsletter == null)
                throw new ArgumentNullException("tNewsletter");

            IOdbClass cls = tNewsletter as IOdbClass;

            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, tNewsletter.GetType().Name));

            // Ownership is checked only when the record is not New. A record loaded by
            // GetTempNewsletter commits through its joined transaction.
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

        public override void DeleteTempNewsletter(Guid tNewsletterId)
        {
            // An empty or unknown id makes GetTempNewsletter return null, so the overload below
            // throws ArgumentNullException.
            DeleteTempNewsletter(GetTempNewsletter(tNewsletterId));
        }

        public override void DeleteTempNewsletter(ITempNewsletter tNewsletter)
        {
            if (tNewsletter == null)
                throw new ArgumentNullException("tNewsletter");

            IOdbClass cls = tNewsletter as IOdbClass;

            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, tNewsletter.GetType().Name));

            // New records are checked too, so only records belonging to this provider's
            // OdbDataProvider can be deleted.
            if (cls.Provider != this.odbProvider)
                throw new InvalidOperationException(Messages.ItemBelongsToOtherProvider);

            Transaction trans = cls.CurrentTransaction;
            if (trans == null)
                trans = new Transaction();

            trans.Delete(cls);
            trans.Commit();
        }

        public override ITempNewsletter GetTempNewsletter(Guid tNewsletterId)
        {
            if (tNewsletterId == Guid.Empty)
                return null;

            TempNewsletter tempNewsletter = new TempNewsletter();
            tempNewsletter.NewsletterId = tNewsletterId;
            // The probe holds only NewsletterId; null means there is no record with that id.
            tempNewsletter = (TempNewsletter)Nolics.ORMapper.Base.OdbClass.LoadByPrimaryKey(tempNewsletter, this.odbProvider, ObDataCache.Current);
            if (tempNewsletter != null)
            {
                IOdbClass cls = tempNewsletter;
                if (cls.CurrentTransaction == null)
                    new Transaction().Join(cls);
            }
            return tempNewsletter;
        }
    }
}
