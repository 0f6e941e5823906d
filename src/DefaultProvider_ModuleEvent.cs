/*
 * Stores module event records for one application. Each ModuleEvent carries a module id and a
 * title, and its Events collection holds the events of that module. Records are built in memory,
 * saved or deleted through ORM transactions, fetched by module id, or listed with an Application
 * filter.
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
        /// The id parameter becomes ModuleId, the field that GetModuleEvent looks up.
        /// </summary>
        public override IModuleEvent CreateModuleEvent(Guid moduleEventId, String moduleTitle)
        {
            ModuleEvent me = new ModuleEvent();
            me.Application = this.app;
            me.ModuleId = moduleEventId;
            me.ModuleTitle = moduleTitle;
            return me;
        }

        public override void SaveModuleEvent(IModuleEvent objModuleEvent)
        {
            if (objModuleEvent == null)
                throw new ArgumentNullException("objModuleEvent");

            IOdbClass cls = objModuleEvent as IOdbClass;

            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, objModuleEvent.GetType().Name));
            // Objects that are not New must belong to this provider's OdbDataProvider. An existing
            // transaction, such as the one GetModuleEvent joins, is reused for the commit.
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

        public override void DeleteModuleEvent(Guid moduleEventId)
        {
            // An empty or unknown id makes GetModuleEvent return null, so the overload below
            // throws ArgumentNullException.
            DeleteModuleEvent(GetModuleEvent(moduleEventId));
        }

        public override void DeleteModuleEvent(IModuleEvent objModuleEvent)
        {
            if (objModuleEvent == null)
                throw new ArgumentNullException("objModuleEvent");

            IOdbClass cls = objModuleEvent as IOdbClass;

            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, objModuleEvent.GetType().Name));

            if (cls.Provider != this.odbProvider)
                throw new InvalidOperationException(Messages.ItemBelongsToOtherProvider);

            // A transaction already attached is reused; otherwise a new one deletes the row on
            // Commit.
            Transaction trans = cls.CurrentTransaction;
            if (trans == null)
                trans = new Transaction();

            trans.Delete(cls);
            trans.Commit();
        }

        public override IModuleEvent GetModuleEvent(Guid moduleEventId)
        {
            if (moduleEventId == Guid.Empty)
                return null;

            ModuleEvent moduleEvent = new ModuleEvent();
            moduleEvent.ModuleId = moduleEventId;
            moduleEvent.Application = this.app;
            // The probe carries ModuleId and Application; null means no record.
            moduleEvent = (ModuleEvent)Nolics.ORMapper.Base.OdbClass.LoadByPrimaryKey(moduleEvent, this.odbProvider, ObDataCache.Current);
            if (moduleEvent != null)
            {
                IOdbClass cls = moduleEvent;
                // Joining a transaction here is what lets SaveModuleEvent and DeleteModuleEvent
                // commit changes to this loaded object.
                if (cls.CurrentTransaction == null)
                    new Transaction().Join(cls);
            }
            return moduleEvent;
        }

        public override IList GetModuleEvents()
        {
            ModuleEvents moduleEventCol = new ModuleEvents();
            moduleEventCol.Provider = this.odbProvider;
            moduleEventCol.AndCondition("Application", QueryCondition.Equal, this.app);
            // No sorting or paging is applied; the collection is returned as loaded, with every
            // record of this application.
            moduleEventCol.LoadAll();
            return moduleEventCol;
        }

        /// <summary>
        /// Each module id is returned as its Guid.ToString() text, the hyphenated 32-digit form, in
        /// load order.
        /// </summary>
        public override IList GetModulesIds()
        {
            ModuleEvents moduleEventCol = new ModuleEvents();
            moduleEventCol.Provider = this.odbProvider;
            moduleEventCol.AndCondition("Application", QueryCondition.Equal, this.app);
            moduleEventCol.LoadAll();
            List<String> ids = new List<String>();
            foreach (ModuleEvent me in moduleEventCol)
                ids.Add(me.ModuleId.ToString());

            return ids;
        }

        public override IList GetEventsOfModule(Guid moduleId)
        {
            // An unknown or empty module id yields an empty List<IEvent> rather than null.
            IModuleEvent me = GetModuleEvent(moduleId);
            if (me != null)
                return me.Events;
            else
                return new List<IEvent>();
        }


    }
}
