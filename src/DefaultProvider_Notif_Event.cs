/*
 * Stores notification events, each identified by an event id and a module id within this
 * application, with an ActiveFL switch. Events are built, saved and deleted through ORM
 * transactions. GetEvent loads one event either by both ids or by event id alone. The Activate and
 * Deactivate methods load an event, flip ActiveFL and save it through the transaction the load
 * attached.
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
        public override IEvent CreateEvent(Guid eventId, Guid moduleId)
        {
            Event e = new Event();
            e.EventId = eventId;
            e.ModuleId = moduleId;
            e.Application = this.app;
            return e;
        }

        public override void SaveEvent(IEvent objEvent)
        {
            if (objEvent == null)
                throw new ArgumentNullException("objEvent");

            IOdbClass cls = objEvent as IOdbClass;

            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, objEvent.GetType().Name));

            // Only objects that are not New are checked for ownership; a loaded event commits
            // through its existing transaction.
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

        public override void DeleteEvent(Guid eventId, Guid moduleId)
        {
            // An empty or unknown pair makes GetEvent return null, so DeleteEvent(IEvent) throws
            // ArgumentNullException.
            DeleteEvent(GetEvent(eventId, moduleId));
        }

        public override void DeleteEvent(IEvent objEvent)
        {
            if (objEvent == null)
                throw new ArgumentNullException("objEvent");

            IOdbClass cls = objEvent as IOdbClass;

            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, objEvent.GetType().Name));

            if (cls.Provider != this.odbProvider)
                throw new InvalidOperationException(Messages.ItemBelongsToOtherProvider);

            Transaction trans = cls.CurrentTransaction;
            if (trans == null)
                trans = new Transaction();

            trans.Delete(cls);
            trans.Commit();
        }

        public override IEvent GetEvent(Guid eventId, Guid moduleId)
        {
            // If either id is Guid.Empty, the method returns null without a query.
            if (eventId == Guid.Empty || moduleId == Guid.Empty)
                return null;

            Event e = new Event();
            e.EventId = eventId;
            e.Application = this.app;
            e.ModuleId = moduleId;
            e = (Event)Nolics.ORMapper.Base.OdbClass.LoadByPrimaryKey(e, this.odbProvider, ObDataCache.Current);

            if (e != null)
            {
                IOdbClass cls = e;
                if (cls.CurrentTransaction == null)
                    new Transaction().Join(cls);
            }
            return e;
        }

        /// <summary>
        /// Searches by EventId only, across all modules of this application. If several modules use
        /// the same event id, the first one loaded is returned.
        /// </summary>
        public override IEvent GetEvent(Guid eventId)
        {
            Events eventCol = new Events();
            eventCol.Provider = this.odbProvider;
            eventCol.AndCondition("Application", QueryCondition.Equal, this.app);
            // Guid.Empty gets no special handling here; it is queried like any other id.
            eventCol.AndCondition("EventId", QueryCondition.Equal, eventId);
            eventCol.LoadAll();

            if (eventCol.Count > 0)
            {
                // The transaction joined here lets ActivateEvent and DeactivateEvent save the
                // change with SaveEvent.
                IOdbClass cls = eventCol[0];
                if (cls.CurrentTransaction == null)
                    new Transaction().Join(cls);

                return eventCol[0];
            }
            else
            {
                return null;
            }
        }

        public override void ActivateEvent(Guid eventId)
        {
            // An unknown event id does nothing, and no exception is thrown.
            IEvent e = GetEvent(eventId);
            if (e != null)
            {
                e.ActiveFL = true;
                SaveEvent(e);
            }
        }

        public override void DeactivateEvent(Guid eventId)
        {
            IEvent e = GetEvent(eventId);
            if (e != null)
            {
                e.ActiveFL = false;
                SaveEvent(e);
            }
        }


        /// <summary>
        /// Parameters come as moduleId then eventId, while GetEvent takes eventId then moduleId;
        /// the call below swaps them to match.
        /// </summary>
        public override void ActivateEvent(Guid moduleId, Guid eventId)
        {
            IEvent e = GetEvent(eventId, moduleId);
            if (e != null)
            {
                e.ActiveFL = true;
                SaveEvent(e);
            }
        }

        /// <summary>
        /// Same swap of parameter order as in ActivateEvent above; a missing event is ignored.
        /// </summary>
        public override void DeactivateEvent(Guid moduleId, Guid eventId)
        {
            IEvent e = GetEvent(eventId, moduleId);
            if (e != null)
            {
                e.ActiveFL = false;
                SaveEvent(e);
            }
        }
    }
}
