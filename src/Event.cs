/*
 * Maps one row of table sf_Notif_Event to an object whose primary key combines Application,
 * ModuleId and EventId. Application and ModuleId also link the row to a ModuleEvent, and its
 * NotifTemplate children are reached through their Event_lnk property. Each column is kept twice:
 * a current _fld__ value and an _org__ value. Loading fills both, a commit copies current into
 * original, and an undo copies original back into current. Provider, cache, transaction and state
 * are filled by OdbClassHelper through ref parameters in Create, Attach, load and transaction
 * calls, and are read back only through the explicit interface members.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Collections.Generic;

using Nolics.ORMapper.Base;

namespace Telerik.Notifications.Data
{
    [NObject(TableName = "sf_Notif_Event")]
    [DataSource]
    public class Event : IEvent, IOdbEventDelete, IOdbClass, IOdbView, INotifyPropertyChanged
    {
        /// <summary>
        /// Written only by OdbClassHelper calls that take them by ref (Create, Attach,
        /// EndLoadClass, Join, Leave); read through the explicit IOdbView and IOdbClass members.
        /// </summary>
        private OdbDataProvider nn_provider;
        private ObDataCache nn_cache;
        private Transaction nn_transaction;
        private OdbObjectStates nn_state;
        /// <summary>
        /// Each _fld__/_org__ pair holds the current value and the value as last loaded or
        /// committed; nn_committed copies _fld__ into _org__ and nn_undo copies it back.
        /// </summary>
        private string _fld__Application;
        private string _org__Application;
        private Guid _fld__ModuleId;
        private Guid _org__ModuleId;
        private Guid _fld__EventId;
        private Guid _org__EventId;
        private bool _fld__ActiveFL;
        private bool _org__ActiveFL;
        private string _fld__Description;
        private string _org__Description;
        /// <summary>
        /// Cached ModuleEvent for the current Application and ModuleId; it is unresolved whenever
        /// either column changes, on load and on undo, so the next read resolves it again.
        /// </summary>
        private LinkToValue<ModuleEvent> _fld__ModuleEvent_lnk;
        /// <summary>
        /// Created lazily by whichever of Templates or Templates_static is read first, then shared
        /// by both; nn_LoadDSData replaces it on every load.
        /// </summary>
        private Relation__Templates _fld__Templates;

        /// <summary>
        /// Exposes the auto-refreshing Templates relation through the nongeneric IList of IEvent.
        /// </summary>
        IList IEvent.NotifTemplate { get { return this.Templates; } }

        public IModuleEvent ModuleEvent { get { return this.ModuleEvent_lnk; } }

        /// <summary>
        /// Iterates Templates_static, which does not refresh, so only templates already held by the
        /// relation are deleted; each is joined to this event's transaction before its Delete.
        /// Delete does not call this method; it calls nn_DeleteObject instead.
        /// </summary>
        public void DeleteObject()
        {
            foreach (NotifTemplate r in Templates_static)
            {
                ((IOdbClass)this).CurrentTransaction.Join(r);
                r.Delete();
            }
        }

        public Event()
        {
            OdbClassHelper.ContructClass(this);
        }

        OdbDataProvider IOdbView.Provider { get { return nn_provider; } }

        ObDataCache IOdbView.Cache { get { return nn_cache; } }

        OdbObjectStates IOdbClass.CurrentState { get { return nn_state; } }

        Transaction IOdbClass.CurrentTransaction { get { return nn_transaction; } }

        /// <summary>
        /// First primary key part and first link column to ModuleEvent; its 50-character limit is
        /// enforced at commit by nn_verifyData, not in the setter.
        /// </summary>
        [StringValue(Length = 50)]
        [NControlProperty(NControlPropertyTypes.PrimaryKey)]
        public virtual string Application
        {
            get { return _fld__Application; }
            set
            {
                OdbClassHelper.CheckCPAssign(this, "Application", _fld__Application, value);
                _fld__Application = value;
                FirePropertyChanged("Application");
                // Runs after the new value is stored, so the next ModuleEvent_lnk read resolves
                // against the new key and UpdateFK sees the new column.
                _fld__ModuleEvent_lnk.Unresolve();
                OdbClassHelper.UpdateFK(this, typeof(FK__ModuleEvent_lnk));
            }
        }

        /// <summary>
        /// Second primary key part and second link column, so it gets the same unresolve and
        /// foreign key update as Application.
        /// </summary>
        [NControlProperty(NControlPropertyTypes.PrimaryKey, Ordinal = 1)]
        [GuidValue]
        public virtual Guid ModuleId
        {
            get { return _fld__ModuleId; }
            set
            {
                OdbClassHelper.CheckCPAssign(this, "ModuleId", _fld__ModuleId, value);
                _fld__ModuleId = value;
                FirePropertyChanged("ModuleId");
                _fld__ModuleEvent_lnk.Unresolve();
                OdbClassHelper.UpdateFK(this, typeof(FK__ModuleEvent_lnk));
            }
        }

        /// <summary>
        /// EventId is in the primary key but not in the ModuleEvent link, so changing it leaves the
        /// cached link alone.
        /// </summary>
        [GuidValue]
        [NControlProperty(NControlPropertyTypes.PrimaryKey, Ordinal = 2)]
        public virtual Guid EventId
        {
            get { return _fld__EventId; }
            set
            {
                OdbClassHelper.CheckCPAssign(this, "EventId", _fld__EventId, value);
                _fld__EventId = value;
                FirePropertyChanged("EventId");
            }
        }

        [BooleanValue]
        public virtual bool ActiveFL
        {
            get { return _fld__ActiveFL; }
            set
            {
                // Non-key columns go through CheckAssign, while key columns use CheckCPAssign.
                OdbClassHelper.CheckAssign(this, "ActiveFL", _fld__ActiveFL, value);
                _fld__ActiveFL = value;
                FirePropertyChanged("ActiveFL");
            }
        }

        [StringValue]
        public virtual string Description
        {
            get { return _fld__Description; }
            set
            {
                OdbClassHelper.CheckAssign(this, "Description", _fld__Description, value);
                _fld__Description = value;
                FirePropertyChanged("Description");
            }
        }

        /// <summary>
        /// The getter re-resolves on every read from the current Application and ModuleId; e.g.
        /// Application "a" with ModuleId Guid.Empty resolves to null without building a key.
        /// </summary>
        [LinkTo(LinkFields = "Application,ModuleId", Indexed = true, Constraint = ConstraintModes.None)]
        public virtual ModuleEvent ModuleEvent_lnk
        {
            get
            {
                if (_fld__Application == null || _fld__ModuleId == Guid.Empty)
                {
                    _fld__ModuleEvent_lnk.ResolveNull();
                }
                else
                {
                    _fld__ModuleEvent_lnk.Resolve(new ModuleEvent.PrimaryKey(((IOdbView)this).Provider, _fld__Application, _fld__ModuleId), this);
                }
                return _fld__ModuleEvent_lnk.Value;
            }
            set
            {
                // The columns are written through their property setters, so each one fires
                // PropertyChanged, unresolves the link and updates the foreign key.
                OdbClassHelper.CheckLinkAssign(this, "ModuleEvent_lnk", _fld__ModuleEvent_lnk, value);
                if (value == null)
                {
                    // Clearing the link sets both link columns to their "no value" forms, which
                    // the getter and nn_GetForeignKey treat as null.
                    Application = null;
                    ModuleId = Guid.Empty;
                    return;
                }
                // Relies on ModuleEvent's key order being Application then ModuleId; if the
                // elements have other types, the casts throw InvalidCastException.
                object[] keys = ((IOdbClass)value).GetPrimaryKey().Keys();
                Application = (string)keys[0];
                ModuleId = (Guid)keys[1];
            }
        }

        /// <summary>
        /// Every read calls DoAutoRefresh with a foreign key built from this event's primary key;
        /// use Templates_static to get the same relation object without a refresh.
        /// </summary>
        [RelationTo(Transient = true, ChildLinkProperty = "Event_lnk")]
        public virtual Relation__Templates Templates
        {
            get
            {
                if (_fld__Templates == null)
                {
                    _fld__Templates = new Relation__Templates(this, "Event_lnk", false);
                }
                _fld__Templates.DoAutoRefresh(new NotifTemplate.FK__Event_lnk(((IOdbClass)this).GetPrimaryKey()));
                return _fld__Templates;
            }
        }

        public virtual Relation__Templates Templates_static
        {
            get
            {
                if (_fld__Templates == null)
                {
                    _fld__Templates = new Relation__Templates(this, "Event_lnk", false);
                }
                return _fld__Templates;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void FirePropertyChanged(string propertyName)
        {
            OdbClassHelper.PropertyChanged(PropertyChanged, this, propertyName);
        }

        /// <summary>
        /// Any missing part yields the DBNull key: e.g. Application "a" and a ModuleId set but
        /// EventId Guid.Empty gives a null key, which the Templates foreign keys then carry.
        /// </summary>
        ObKey IOdbClass.GetPrimaryKey()
        {
            if (_fld__Application == null || _fld__ModuleId == Guid.Empty || _fld__EventId == Guid.Empty)
            {
                return new PrimaryKey(nn_provider, DBNull.Value);
            }
            return new PrimaryKey(nn_provider, _fld__Application, _fld__ModuleId, _fld__EventId);
        }

        /// <summary>
        /// Order matters: BeginLoadClass runs before fields are read, and EndLoadClass sets state,
        /// transaction, provider and cache afterwards and supplies the returned view.
        /// </summary>
        IOdbView IOdbView.LoadDSData(OdbSerializationLoad serInfo)
        {
            OdbClassHelper.BeginLoadClass(this, serInfo);
            nn_LoadDSData(serInfo);
            return OdbClassHelper.EndLoadClass(this, serInfo, ref nn_state, ref nn_transaction, ref nn_provider, ref nn_cache);
        }

        protected virtual void nn_LoadDSData(OdbSerializationLoad serInfo)
        {
            // The false read goes into the current field and the true read into the original; Guid
            // and bool columns go through the attribute converters.
            _fld__Application = (string)serInfo.GetValue("Application", false);
            _org__Application = (string)serInfo.GetValue("Application", true);
            _fld__ModuleId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("ModuleId", false));
            _org__ModuleId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("ModuleId", true));
            _fld__EventId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("EventId", false));
            _org__EventId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("EventId", true));
            _fld__ActiveFL = BooleanValueAttribute.ValueFromDS(serInfo.GetValue("ActiveFL", false));
            _org__ActiveFL = BooleanValueAttribute.ValueFromDS(serInfo.GetValue("ActiveFL", true));
            _fld__Description = (string)serInfo.GetValue("Description", false);
            _org__Description = (string)serInfo.GetValue("Description", true);
            // Drops the cached link and the old template relation so nothing from the previous
            // state survives the reload.
            _fld__ModuleEvent_lnk.Unresolve();
            _fld__Templates = new Relation__Templates(this, "Event_lnk", false);
        }

        void IOdbView.LoadedDSData(GroupLoader loader)
        {
            nn_LoadedDSData(loader);
        }

        protected virtual void nn_LoadedDSData(GroupLoader loader)
        {
            // The link is preloaded only when LoadedInGroup reports so; templates are always
            // handed to LoadRelation2, keyed by this event's primary key.
            if (LinkToAttribute.LoadedInGroup(loader, null))
            {
                LinkToAttribute.PreloadLink(ModuleEvent_lnk);
            }
            Templates_static.LoadRelation2(loader, new NotifTemplate.FK__Event_lnk(((IOdbClass)this).GetPrimaryKey()), null);
        }

        void IOdbView.SaveDSData(OdbSerializationSave serInfo)
        {
            OdbClassHelper.SaveClass(this, serInfo);
            nn_SaveDSData(serInfo);
        }

        protected virtual void nn_SaveDSData(OdbSerializationSave serInfo)
        {
            // Each column is written with both its current and original values; Guid and bool
            // conversions mirror those used in nn_LoadDSData.
            serInfo.SetValue("Application", this, _fld__Application, _org__Application, typeof(string));
            serInfo.SetValue("ModuleId", this, GuidValueAttribute.ValueToDS(_fld__ModuleId), GuidValueAttribute.ValueToDS(_org__ModuleId), typeof(Guid));
            serInfo.SetValue("EventId", this, GuidValueAttribute.ValueToDS(_fld__EventId), GuidValueAttribute.ValueToDS(_org__EventId), typeof(Guid));
            serInfo.SetValue("ActiveFL", this, BooleanValueAttribute.SaveAsBool(_fld__ActiveFL), BooleanValueAttribute.SaveAsBool(_org__ActiveFL), typeof(bool));
            serInfo.SetValue("Description", this, _fld__Description, _org__Description, typeof(string));
        }

        public virtual void Create(Transaction tran, OdbDataProvider provider, ObDataCache cache)
        {
            // Originals are set to the current values before registration, so an undo after
            // creation restores what was set before Create.
            nn_committed();
            OdbClassHelper.CreateClass(this, tran, provider, cache, ref nn_state, ref nn_provider, ref nn_cache);
        }

        void IOdbClass.Undelete()
        {
            OdbClassHelper.UndeleteClass(this, ref nn_state);
        }

        void IOdbView.Attach(OdbDataProvider provider, ObDataCache cache)
        {
            OdbClassHelper.AttachProvider(this, provider, cache, ref nn_state, ref nn_provider, ref nn_cache);
        }

        public virtual void Delete()
        {
            // The template check runs first; if it throws, DeleteClass is never reached and the
            // state is unchanged.
            nn_DeleteObject();
            OdbClassHelper.DeleteClass(this, ref nn_state);
        }

        protected virtual void nn_DeleteObject()
        {
            Templates.CheckDelete(new NotifTemplate.FK__Event_lnk(((IOdbClass)this).GetPrimaryKey()), "Event_lnk");
        }

        void IOdbClass.BeginCommit()
        {
            // Framework verification runs before this class's own column checks.
            OdbClassHelper.VerifyClass(this);
            nn_verifyData();
        }

        protected virtual void nn_verifyData()
        {
            // A null Application passes; a 51-character value throws LengthException at commit
            // even though the setter accepted it.
            if (Application != null && Application.Length > 50)
            {
                throw new LengthException("Application", 50);
            }
        }

        void IOdbClass.Join(Transaction tran)
        {
            OdbClassHelper.JoinTransaction(this, tran, ref nn_transaction, ref nn_state);
        }

        void IOdbClass.Leave(Transaction tran, bool undo)
        {
            // The transaction is left first; then an undo restores the originals, and otherwise
            // the current values become the new originals.
            OdbClassHelper.LeaveTransaction(this, tran, undo, ref nn_transaction, ref nn_state);
            if (undo)
            {
                nn_undo();
                return;
            }
            nn_committed();
        }

        protected virtual void nn_undo()
        {
            _fld__Application = _org__Application;
            _fld__ModuleId = _org__ModuleId;
            _fld__EventId = _org__EventId;
            _fld__ActiveFL = _org__ActiveFL;
            _fld__Description = _org__Description;
            // The link columns may have just changed back, so the cached ModuleEvent is dropped.
            _fld__ModuleEvent_lnk.Unresolve();
        }

        protected virtual void nn_committed()
        {
            _org__Application = _fld__Application;
            _org__ModuleId = _fld__ModuleId;
            _org__EventId = _fld__EventId;
            _org__ActiveFL = _fld__ActiveFL;
            _org__Description = _fld__Description;
        }

        ObKey IOdbClass.GetForeignKey(int index)
        {
            return nn_GetForeignKey(index);
        }

        ObKey IOdbClass.GetForeignKey(Type keyType)
        {
            return nn_GetForeignKey(keyType);
        }

        /// <summary>
        /// Index 0 is the only foreign key; any other index returns null. Missing Application or
        /// ModuleId gives a DBNull key, as in the link getter.
        /// </summary>
        protected virtual ObKey nn_GetForeignKey(int index)
        {
            if (index == 0)
            {
                if (_fld__Application == null || _fld__ModuleId == Guid.Empty)
                {
                    return new FK__ModuleEvent_lnk(((IOdbView)this).Provider, DBNull.Value);
                }
                return new FK__ModuleEvent_lnk(((IOdbView)this).Provider, _fld__Application, _fld__ModuleId);
            }
            return null;
        }

        protected virtual ObKey nn_GetForeignKey(Type keyType)
        {
            // Same key as index 0, selected by type; UpdateFK in the link-column setters passes
            // this type.
            if (keyType == typeof(FK__ModuleEvent_lnk))
            {
                if (_fld__Application == null || _fld__ModuleId == Guid.Empty)
                {
                    return new FK__ModuleEvent_lnk(((IOdbView)this).Provider, DBNull.Value);
                }
                return new FK__ModuleEvent_lnk(((IOdbView)this).Provider, _fld__Application, _fld__ModuleId);
            }
            return null;
        }

        /// <summary>
        /// Three-part key in the order Application, ModuleId, EventId; the DBNull constructor
        /// leaves all three fields at their defaults and hands DBNull to the base.
        /// </summary>
        public class PrimaryKey : ObKey
        {
            private string f__Application;
            private Guid f__ModuleId;
            private Guid f__EventId;

            public PrimaryKey(OdbDataProvider _provider, string p__Application, Guid p__ModuleId, Guid p__EventId)
                : base(_provider)
            {
                f__Application = p__Application;
                f__ModuleId = p__ModuleId;
                f__EventId = p__EventId;
            }

            /// <summary>
            /// Copies the parts from another key's Keys() array by position, so that key must use
            /// the same order and types.
            /// </summary>
            public PrimaryKey(ObKey key)
                : base(key)
            {
                object[] keys = key.Keys();
                f__Application = (string)keys[0];
                f__ModuleId = (Guid)keys[1];
                f__EventId = (Guid)keys[2];
            }

            public PrimaryKey(OdbDataProvider _provider, DBNull _null)
                : base(_provider, _null)
            {
            }

            protected override bool KeysEqual(ObKey key)
            {
                PrimaryKey other = (PrimaryKey)key;
                // String == compares values ordinally, so keys differing only in case are
                // different keys.
                return f__Application == other.f__Application && f__ModuleId == other.f__ModuleId && f__EventId == other.f__EventId;
            }

            protected override int KeysHash()
            {
                // Hashes are combined in key order, Application first, then ModuleId, then
                // EventId.
                return ObKey.AddHash(ObKey.AddHash(f__Application.GetHashCode(), f__ModuleId.GetHashCode()), f__EventId.GetHashCode());
            }

            public override object[] Keys()
            {
                return new object[] { f__Application, f__ModuleId, f__EventId };
            }
        }

        /// <summary>
        /// Two-part key matching the ModuleEvent link columns, in the same order as ModuleEvent's
        /// primary key.
        /// </summary>
        public class FK__ModuleEvent_lnk : ObKey
        {
            private string f__Application;
            private Guid f__ModuleId;

            public FK__ModuleEvent_lnk(OdbDataProvider _provider, string p__Application, Guid p__ModuleId)
                : base(_provider)
            {
                f__Application = p__Application;
                f__ModuleId = p__ModuleId;
            }

            public FK__ModuleEvent_lnk(ObKey key)
                : base(key)
            {
                object[] keys = key.Keys();
                f__Application = (string)keys[0];
                f__ModuleId = (Guid)keys[1];
            }

            public FK__ModuleEvent_lnk(OdbDataProvider _provider, DBNull _null)
                : base(_provider, _null)
            {
            }

            protected override bool KeysEqual(ObKey key)
            {
                FK__ModuleEvent_lnk other = (FK__ModuleEvent_lnk)key;
                return f__Application == other.f__Application && f__ModuleId == other.f__ModuleId;
            }

            protected override int KeysHash()
            {
                return ObKey.AddHash(f__Application.GetHashCode(), f__ModuleId.GetHashCode());
            }

            public override object[] Keys()
            {
                return new object[] { f__Application, f__ModuleId };
            }
        }

        /// <summary>
        /// Typed relation of NotifTemplate children whose Event_lnk property points back to the
        /// event.
        /// </summary>
        public class Relation__Templates : Relation<NotifTemplate>
        {
            public Relation__Templates(IOdbClass parent, string linkProperty, bool fLoaded)
                : base(parent, linkProperty, fLoaded)
            {
            }
        }
    }
}
