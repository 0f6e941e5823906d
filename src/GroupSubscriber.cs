/*
 * Maps one row of the sf_Notif_GroupSubscriber table onto an object that the ORMapper can load,
 * save, verify and roll back, keyed by Application, GroupId and SubscriberId together. Each column
 * keeps a current value and an original value: loading fills both, saving writes both, a committed
 * transaction copies current into original and an undone one copies original back. Group_lnk and
 * Subscriber_lnk build keys from the key columns and resolve the related rows on access. Because
 * Application belongs to both foreign keys, changing it unresolves both links. The nested key
 * classes hold these columns in a fixed order that the link setters and the key constructors rely
 * on.
 */
using System;
using System.ComponentModel;
using Nolics.ORMapper.Base;
namespace Telerik.Notifications.Data
{
    /// <summary>
    /// Класа асоциирана със таблицата "sf_Notif_GroupSubscriber".
    /// </summary>
    [NObjectAttribute(TableName="sf_Notif_GroupSubscriber")]
    [DataSource()]
    public class GroupSubscriber : Telerik.Newsletters.IGroupSubscriber, IOdbClass, IOdbView, INotifyPropertyChanged
    {
        /// <summary>
        /// Provider, cache, transaction and state are set only through the OdbClassHelper calls
        /// that take them by ref (load, create, attach, join, leave, undelete), not by the property
        /// setters.
        /// </summary>
        private OdbDataProvider nn_provider;
        private ObDataCache nn_cache;
        private Transaction nn_transaction;
        private OdbObjectStates nn_state;
        /// <summary>
        /// Each column is stored twice: _fld__ is the value as the program sees it now, and _org__
        /// is the value last loaded or committed, used for undo and passed alongside the current
        /// value on save.
        /// </summary>
        string _fld__Application;
        string _org__Application;
        System.Guid _fld__GroupId;
        System.Guid _org__GroupId;
        System.Guid _fld__SubscriberId;
        System.Guid _org__SubscriberId;
        System.DateTime _fld__SubscribtionDate;
        System.DateTime _org__SubscribtionDate;
        /// <summary>
        /// Holders for the related Group and Subscriber rows; they are unresolved whenever a key
        /// column they depend on changes, so the next getter call resolves again from the new key.
        /// </summary>
        private LinkToValue<Group> _fld__Group_lnk;
        private LinkToValue<Subscriber> _fld__Subscriber_lnk;
        /// <summary>
        /// Read-only interface view of the subscriber; each read goes through the Subscriber_lnk
        /// getter, so it yields null while Application or SubscriberId is unset.
        /// </summary>
        public Telerik.Newsletters.ISubscriber Subscriber
        {
            get
            {
                return Subscriber_lnk;
            }
        }
        /// <summary>
        /// Read-only interface view of the group, with the same null rule as Subscriber but based
        /// on Application and GroupId.
        /// </summary>
        public Telerik.Newsletters.IGroup Group
        {
            get
            {
                return Group_lnk;
            }
        }
        /// <summary>
        /// Конструктура за класа.
        /// </summary>
        public GroupSubscriber()
        {
            // The helper receives the new instance before any property is set, so the link holders
            // and other mapper state are expected to be prepared there rather than in field
            // initialisers.
            OdbClassHelper.ContructClass(this);
        }
        /// <summary>
        /// Възможността да се достъпи данни през обекта е изключена при създаването на код. Трябва да се използва достъп до
        /// обекта през неговия интерфейс.
        /// </summary>
        OdbDataProvider IOdbView.Provider
        {
            get
            {
                return nn_provider;
            }
        }
        /// <summary>
        /// Възможността да се достъпи данни през обекта е изключена при създаването на код. Трябва да се използва достъп до
        /// обекта през неговия интерфейс.
        /// </summary>
        ObDataCache IOdbView.Cache
        {
            get
            {
                return nn_cache;
            }
        }
        /// <summary>
        /// Състоянието на обекта.
        /// </summary>
        Nolics.ORMapper.Base.OdbObjectStates IOdbClass.CurrentState
        {
            get
            {
                return nn_state;
            }
        }
        /// <summary>
        /// Транзакцията в която обекта е участник.
        /// </summary>
        Transaction IOdbClass.CurrentTransaction
        {
            get
            {
                return nn_transaction;
            }
        }
        /// <summary>
        /// Външен ключ: апликация която се абонира за мейл листа
        /// </summary>
        [NControlProperty(NControlPropertyTypes.PrimaryKey)]
        [StringValueAttribute(Length=50)]
        public virtual string Application
        {
            get
            {
                return this._fld__Application;
            }
            set
            {
                // CheckCPAssign receives both the old and the new value before the field is
                // written, so it can reject changing a primary key column before anything is
                // stored.
                OdbClassHelper.CheckCPAssign(this, "Application", this._fld__Application, value);
                this._fld__Application = value;
                this.FirePropertyChanged("Application");
                // Application is the first column of both foreign keys, so both links are
                // unresolved and both foreign keys updated; changing "A" to "B" makes Group_lnk
                // and Subscriber_lnk look up rows under "B" next time.
                this._fld__Group_lnk.Unresolve();
                OdbClassHelper.UpdateFK(this, typeof(FK__Group_lnk));
                this._fld__Subscriber_lnk.Unresolve();
                OdbClassHelper.UpdateFK(this, typeof(FK__Subscriber_lnk));
            }
        }
        /// <summary>
        /// Външен ключ към списък
        /// </summary>
        [GuidValue()]
        [NControlProperty(NControlPropertyTypes.PrimaryKey, Ordinal=1)]
        public virtual System.Guid GroupId
        {
            get
            {
                return this._fld__GroupId;
            }
            set
            {
                // GroupId is part of the primary key and of the Group foreign key only, so only
                // the Group link is unresolved and only FK__Group_lnk is updated.
                OdbClassHelper.CheckCPAssign(this, "GroupId", this._fld__GroupId, value);
                this._fld__GroupId = value;
                this.FirePropertyChanged("GroupId");
                this._fld__Group_lnk.Unresolve();
                OdbClassHelper.UpdateFK(this, typeof(FK__Group_lnk));
            }
        }
        /// <summary>
        /// Външен ключ към потребител
        /// </summary>
        [GuidValue()]
        [NControlProperty(NControlPropertyTypes.PrimaryKey, Ordinal=2)]
        public virtual System.Guid SubscriberId
        {
            get
            {
                return this._fld__SubscriberId;
            }
            set
            {
                // SubscriberId is part of the primary key and of the Subscriber foreign key only,
                // so only the Subscriber link is affected.
                OdbClassHelper.CheckCPAssign(this, "SubscriberId", this._fld__SubscriberId, value);
                this._fld__SubscriberId = value;
                this.FirePropertyChanged("SubscriberId");
                this._fld__Subscriber_lnk.Unresolve();
                OdbClassHelper.UpdateFK(this, typeof(FK__Subscriber_lnk));
            }
        }
        /// <summary>
        /// Дата на абониране
        /// </summary>
        [DateValue()]
        public virtual System.DateTime SubscribtionDate
        {
            get
            {
                return this._fld__SubscribtionDate;
            }
            set
            {
                // Unlike the key columns, this uses CheckAssign rather than CheckCPAssign, and no
                // link depends on the date, so nothing is unresolved.
                OdbClassHelper.CheckAssign(this, "SubscribtionDate", this._fld__SubscribtionDate, value);
                this._fld__SubscribtionDate = value;
                this.FirePropertyChanged("SubscribtionDate");
            }
        }
        /// <summary>
        /// LinkFields lists this row's columns in the order of Group's primary key, which the
        /// getter and setter below depend on when they build or read that key.
        /// </summary>
        [LinkTo(LinkFields="Application,GroupId", Indexed=true, Constraint=ConstraintModes.Default)]
        public virtual Group Group_lnk
        {
            get
            {
                // A null Application or an empty Guid counts as no link, so the holder is resolved
                // to null instead of looking up a key that cannot exist.
                if(((this._fld__Application == null) 
                            || (this._fld__GroupId == default(System.Guid))))
                {
                    this._fld__Group_lnk.ResolveNull();
                }
                else
                {
                    // The key is built with this object's provider, so the lookup runs against the
                    // same data source the row came from.
                    this._fld__Group_lnk.Resolve(new Group.PrimaryKey(((IOdbView)(this)).Provider, this._fld__Application, this._fld__GroupId), this);
                }
                return this._fld__Group_lnk.Value;
            }
            set
            {
                // The assignment is checked before any key column is touched.
                OdbClassHelper.CheckLinkAssign(this, "Group_lnk", this._fld__Group_lnk, value);
                if((value == null))
                {
                    // Clearing the link clears Application too, and because Application is shared,
                    // Subscriber_lnk then also resolves to null.
                    this.Application = null;
                    this.GroupId = default(System.Guid);
                    return;
                }
                // The related object's key parts are read by position: index 0 is taken as
                // Application and index 1 as GroupId, matching the LinkFields order; the
                // Application setter runs first, so both foreign keys are updated once before
                // GroupId is written.
                object[] nn_pkeys = ((IOdbClass)(value)).GetPrimaryKey().Keys();
                this.Application = ((string)(nn_pkeys[0]));
                this.GroupId = ((System.Guid)(nn_pkeys[1]));
            }
        }
        [LinkTo(LinkFields="Application,SubscriberId", Indexed=true, Constraint=ConstraintModes.Default)]
        public virtual Subscriber Subscriber_lnk
        {
            get
            {
                // Same null rule as Group_lnk: without Application or with an empty SubscriberId
                // the link resolves to null.
                if(((this._fld__Application == null) 
                            || (this._fld__SubscriberId == default(System.Guid))))
                {
                    this._fld__Subscriber_lnk.ResolveNull();
                }
                else
                {
                    this._fld__Subscriber_lnk.Resolve(new Subscriber.PrimaryKey(((IOdbView)(this)).Provider, this._fld__Application, this._fld__SubscriberId), this);
                }
                return this._fld__Subscriber_lnk.Value;
            }
            set
            {
                // Mirrors the Group_lnk setter; assigning null clears the shared Application
                // column, so Group_lnk also becomes null afterwards.
                OdbClassHelper.CheckLinkAssign(this, "Subscriber_lnk", this._fld__Subscriber_lnk, value);
                if((value == null))
                {
                    this.Application = null;
                    this.SubscriberId = default(System.Guid);
                    return;
                }
                // Key parts are read by position, index 0 as Application and index 1 as
                // SubscriberId, matching this link's LinkFields order.
                object[] nn_pkeys = ((IOdbClass)(value)).GetPrimaryKey().Keys();
                this.Application = ((string)(nn_pkeys[0]));
                this.SubscriberId = ((System.Guid)(nn_pkeys[1]));
            }
        }
        /// <summary>
        /// Backing delegate for PropertyChanged, changed only inside the synchronized add and
        /// remove accessors below.
        /// </summary>
        private PropertyChangedEventHandler propertyChangedHandler;
        /// <summary>
        /// Използва се за подържане на XML data-binding.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized on an instance accessor locks on this object, so concurrent subscribe
            // and unsubscribe do not lose updates to propertyChangedHandler.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                propertyChangedHandler = (PropertyChangedEventHandler)System.Delegate.Combine(propertyChangedHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                propertyChangedHandler = (PropertyChangedEventHandler)System.Delegate.Remove(propertyChangedHandler, value);
            }
        }
        /// <summary>
        /// Използва се за подържане на XML data-binding.
        /// </summary>
        public virtual void FirePropertyChanged(string propertyName)
        {
            // The handler is null while nobody has subscribed and is passed to the helper as it is.
            OdbClassHelper.PropertyChanged(propertyChangedHandler, this, propertyName);
        }
        ObKey IOdbClass.GetPrimaryKey()
        {
            // If any of the three key columns is missing, a null key carrying DBNull is returned
            // instead of a partial one; for example Application "A" with an empty GroupId yields
            // the null key even when SubscriberId is set.
            if(((this._fld__Application == null) 
                        || (this._fld__GroupId == default(System.Guid))
                        || (this._fld__SubscriberId == default(System.Guid))))
            {
                return new PrimaryKey(this.nn_provider, DBNull.Value);
            }
            return new PrimaryKey(this.nn_provider, this._fld__Application, this._fld__GroupId, this._fld__SubscriberId);
        }
        IOdbView IOdbView.LoadDSData(OdbSerializationLoad serInfo)
        {
            // The order matters: BeginLoadClass prepares the object, nn_LoadDSData copies the
            // column values, and EndLoadClass writes state, transaction, provider and cache
            // through refs and returns the view that the caller receives.
            OdbClassHelper.BeginLoadClass(this, serInfo);
            nn_LoadDSData(serInfo);
            return OdbClassHelper.EndLoadClass(this, serInfo, ref this.nn_state, ref this.nn_transaction, ref this.nn_provider, ref this.nn_cache);
        }
        protected virtual void nn_LoadDSData(OdbSerializationLoad serInfo)
        {
            // Each column is read twice: the false flag yields the current value into _fld__ and
            // the true flag yields the original value into _org__, so a loaded object can still be
            // undone to its stored state.
            this._fld__Application = ((string)(serInfo.GetValue("Application", false)));
            this._org__Application = ((string)(serInfo.GetValue("Application", true)));
            // Guid and date columns go through the attribute's ValueFromDS conversion rather than
            // a plain cast, since the raw data source value may not be a Guid or DateTime
            // directly.
            this._fld__GroupId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("GroupId", false));
            this._org__GroupId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("GroupId", true));
            this._fld__SubscriberId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("SubscriberId", false));
            this._org__SubscriberId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("SubscriberId", true));
            this._fld__SubscribtionDate = DateValueAttribute.ValueFromDS(serInfo.GetValue("SubscribtionDate", false));
            this._org__SubscribtionDate = DateValueAttribute.ValueFromDS(serInfo.GetValue("SubscribtionDate", true));
            // Key columns may have changed during load, so both links are unresolved and will be
            // resolved from the loaded keys on next access.
            this._fld__Group_lnk.Unresolve();
            this._fld__Subscriber_lnk.Unresolve();
        }
        void IOdbView.LoadedDSData(GroupLoader loader)
        {
            nn_LoadedDSData(loader);
        }
        protected virtual void nn_LoadedDSData(GroupLoader loader)
        {
            // Each link is preloaded only when LoadedInGroup reports it for this loader;
            // PreloadLink receives the link getter's result, which is null when the key columns
            // are unset.
            if(LinkToAttribute.LoadedInGroup(loader, null))
            {
                LinkToAttribute.PreloadLink(this.Group_lnk);
            }
            if(LinkToAttribute.LoadedInGroup(loader, null))
            {
                LinkToAttribute.PreloadLink(this.Subscriber_lnk);
            }
        }
        void IOdbView.SaveDSData(OdbSerializationSave serInfo)
        {
            // SaveClass runs before the column values are written, and the hook then hands each
            // column over as a current and original pair.
            OdbClassHelper.SaveClass(this, serInfo);
            nn_SaveDSData(serInfo);
        }
        protected virtual void nn_SaveDSData(OdbSerializationSave serInfo)
        {
            // Every column passes its current and original value together with its type, the same
            // pairing that nn_LoadDSData reads back.
            serInfo.SetValue("Application", this, this._fld__Application, this._org__Application, typeof(string));
            serInfo.SetValue("GroupId", this, GuidValueAttribute.ValueToDS(this._fld__GroupId), GuidValueAttribute.ValueToDS(this._org__GroupId), typeof(System.Guid));
            serInfo.SetValue("SubscriberId", this, GuidValueAttribute.ValueToDS(this._fld__SubscriberId), GuidValueAttribute.ValueToDS(this._org__SubscriberId), typeof(System.Guid));
            serInfo.SetValue("SubscribtionDate", this, DateValueAttribute.ValueToDS(this._fld__SubscribtionDate), DateValueAttribute.ValueToDS(this._org__SubscribtionDate), typeof(System.DateTime));
        }
        public virtual void Create(Transaction tran, OdbDataProvider provider, ObDataCache cache)
        {
            // nn_committed runs before CreateClass so the values set before creation become the
            // original values that a later undo returns to.
            this.nn_committed();
            OdbClassHelper.CreateClass(this, tran, provider, cache, ref this.nn_state, ref this.nn_provider, ref this.nn_cache);
        }
        void IOdbClass.Undelete()
        {
            OdbClassHelper.UndeleteClass(this, ref this.nn_state);
        }
        void IOdbView.Attach(OdbDataProvider provider, ObDataCache cache)
        {
            OdbClassHelper.AttachProvider(this, provider, cache, ref this.nn_state, ref this.nn_provider, ref this.nn_cache);
        }
        public virtual void Delete()
        {
            // The overridable hook runs before DeleteClass changes the object's state, so an
            // override still sees the object as it was before deletion.
            nn_DeleteObject();
            OdbClassHelper.DeleteClass(this, ref this.nn_state);
        }
        /// <summary>
        /// Този метод се извиква преди изтриване на обект от базата данни, но след проверките на атрибути в класа.
        /// </summary>
        protected virtual void nn_DeleteObject()
        {
        }
        void IOdbClass.BeginCommit()
        {
            // Attribute-based verification runs first; nn_verifyData adds the checks that come
            // after it.
            OdbClassHelper.VerifyClass(this);
            nn_verifyData();
        }
        /// <summary>
        /// Този метод се извиква преди да се запише обекта, но след като са извършени валидации по атрибутите
        /// в класата.
        /// </summary>
        protected virtual void nn_verifyData()
        {
            // Application may hold at most 50 characters, as its StringValueAttribute also
            // declares; a 51-character value throws LengthException, while null passes.
            if(((this.Application != null) 
                        && (this.Application.Length > 50)))
            {
                throw new LengthException("Application", 50);
            }
        }
        void IOdbClass.Join(Transaction tran)
        {
            OdbClassHelper.JoinTransaction(this, tran, ref this.nn_transaction, ref this.nn_state);
        }
        void IOdbClass.Leave(Transaction tran, bool undo)
        {
            // The helper leaves the transaction first, then the field values are either rolled
            // back or made the new originals depending on undo.
            OdbClassHelper.LeaveTransaction(this, tran, undo, ref this.nn_transaction, ref this.nn_state);
            if(undo)
            {
                nn_undo();
            }
            else
            {
                nn_committed();
            }
        }
        /// <summary>
        /// Изпълнява се когато транзакцията, която активно е променяла обекта е отменена.
        /// </summary>
        protected virtual void nn_undo()
        {
            // Current values are restored from the originals; the property setters are bypassed,
            // so no PropertyChanged is raised and no assignment check runs here.
            this._fld__Application = this._org__Application;
            this._fld__GroupId = this._org__GroupId;
            this._fld__SubscriberId = this._org__SubscriberId;
            this._fld__SubscribtionDate = this._org__SubscribtionDate;
            // Restored key columns may differ from what the links resolved, so both are
            // unresolved.
            this._fld__Group_lnk.Unresolve();
            this._fld__Subscriber_lnk.Unresolve();
        }
        /// <summary>
        /// Използва се коригиране на данните в кеша след изпълнение на <see cref="OdbDataProvider.Commit()"/>.
        /// </summary>
        protected virtual void nn_committed()
        {
            // After this copy, the current values become the baseline that a later nn_undo
            // restores to.
            this._org__Application = this._fld__Application;
            this._org__GroupId = this._fld__GroupId;
            this._org__SubscriberId = this._fld__SubscriberId;
            this._org__SubscribtionDate = this._fld__SubscribtionDate;
        }
        ObKey IOdbClass.GetForeignKey(int index)
        {
            return nn_GetForeignKey(index);
        }
        ObKey IOdbClass.GetForeignKey(System.Type keyType)
        {
            return nn_GetForeignKey(keyType);
        }
        protected virtual ObKey nn_GetForeignKey(int index)
        {
            // Index 0 is the Group foreign key and index 1 the Subscriber foreign key; any other
            // index returns null.
            if((index == 0))
            {
                // When a part of the foreign key is missing, a key carrying DBNull is returned,
                // the same null rule the link getters use.
                if(((this._fld__Application == null) 
                            || (this._fld__GroupId == default(System.Guid))))
                {
                    return new FK__Group_lnk(((IOdbView)(this)).Provider, DBNull.Value);
                }
                return new FK__Group_lnk(((IOdbView)(this)).Provider, this._fld__Application, this._fld__GroupId);
            }
            if((index == 1))
            {
                if(((this._fld__Application == null) 
                            || (this._fld__SubscriberId == default(System.Guid))))
                {
                    return new FK__Subscriber_lnk(((IOdbView)(this)).Provider, DBNull.Value);
                }
                return new FK__Subscriber_lnk(((IOdbView)(this)).Provider, this._fld__Application, this._fld__SubscriberId);
            }
            return null;
        }
        protected virtual ObKey nn_GetForeignKey(System.Type keyType)
        {
            // Same keys as the index overload, selected by key type; any other type returns null.
            if((keyType == typeof(FK__Group_lnk)))
            {
                if(((this._fld__Application == null) 
                            || (this._fld__GroupId == default(System.Guid))))
                {
                    return new FK__Group_lnk(((IOdbView)(this)).Provider, DBNull.Value);
                }
                return new FK__Group_lnk(((IOdbView)(this)).Provider, this._fld__Application, this._fld__GroupId);
            }
            if((keyType == typeof(FK__Subscriber_lnk)))
            {
                if(((this._fld__Application == null) 
                            || (this._fld__SubscriberId == default(System.Guid))))
                {
                    return new FK__Subscriber_lnk(((IOdbView)(this)).Provider, DBNull.Value);
                }
                return new FK__Subscriber_lnk(((IOdbView)(this)).Provider, this._fld__Application, this._fld__SubscriberId);
            }
            return null;
        }
        /// <summary>
        /// Първичния ключ на таблицата.
        /// </summary>
        public class PrimaryKey : ObKey
        {
            /// <summary>
            /// The three fields stay at their defaults (null and empty Guids) when the DBNull
            /// constructor is used.
            /// </summary>
            private string f__Application;
            private System.Guid f__GroupId;
            private System.Guid f__SubscriberId;
            public PrimaryKey(OdbDataProvider _provider, string p__Application, System.Guid p__GroupId, System.Guid p__SubscriberId) : 
                    base(_provider)
            {
                this.f__Application = p__Application;
                this.f__GroupId = p__GroupId;
                this.f__SubscriberId = p__SubscriberId;
            }
            /// <summary>
            /// Copies another key's parts by position, so the source's Keys() must return
            /// Application, GroupId and SubscriberId in that order, as this class's own Keys()
            /// does.
            /// </summary>
            public PrimaryKey(ObKey key) : 
                    base(key)
            {
                object[] nn_pkeys = key.Keys();
                this.f__Application = ((string)(nn_pkeys[0]));
                this.f__GroupId = ((System.Guid)(nn_pkeys[1]));
                this.f__SubscriberId = ((System.Guid)(nn_pkeys[2]));
            }
            /// <summary>
            /// Builds the null key used when one of the key columns is unset; the base class
            /// receives the DBNull marker.
            /// </summary>
            public PrimaryKey(OdbDataProvider _provider, System.DBNull _null) : 
                    base(_provider, _null)
            {
            }
            /// <summary>
            /// The argument is cast to PrimaryKey, so comparing against another key type throws
            /// InvalidCastException; the string comparison is by value, and both Guids must match
            /// as well.
            /// </summary>
            protected override bool KeysEqual(ObKey key)
            {
                return ((this.f__Application == ((PrimaryKey)(key)).f__Application) 
                            && ((this.f__GroupId == ((PrimaryKey)(key)).f__GroupId) 
                            && (this.f__SubscriberId == ((PrimaryKey)(key)).f__SubscriberId)));
            }
            protected override int KeysHash()
            {
                // The three part hashes are folded together with AddHash from left to right:
                // Application with GroupId, then that result with SubscriberId.
                return AddHash(AddHash(this.f__Application.GetHashCode(), this.f__GroupId.GetHashCode()), this.f__SubscriberId.GetHashCode());
            }
            /// <summary>
            /// Достъп до ключовите полета.
            /// </summary>
            public override object[] Keys()
            {
                // Array order is the contract read back by PrimaryKey(ObKey) and by the link
                // setters that take key parts by index.
                object[] nn_keys = new object[3];
                nn_keys[0] = this.f__Application;
                nn_keys[1] = this.f__GroupId;
                nn_keys[2] = this.f__SubscriberId;
                return nn_keys;
            }
        }
        public class FK__Group_lnk : ObKey
        {
            private string f__Application;
            private System.Guid f__GroupId;
            /// <summary>
            /// Holds Application and GroupId, the two columns named in Group_lnk's LinkFields, in
            /// that order.
            /// </summary>
            public FK__Group_lnk(OdbDataProvider _provider, string p__Application, System.Guid p__GroupId) : 
                    base(_provider)
            {
                this.f__Application = p__Application;
                this.f__GroupId = p__GroupId;
            }
            /// <summary>
            /// Takes the first two parts of the source key by position, so a Group primary key with
            /// parts Application, GroupId can be turned into this foreign key.
            /// </summary>
            public FK__Group_lnk(ObKey key) : 
                    base(key)
            {
                object[] nn_pkeys = key.Keys();
                this.f__Application = ((string)(nn_pkeys[0]));
                this.f__GroupId = ((System.Guid)(nn_pkeys[1]));
            }
            public FK__Group_lnk(OdbDataProvider _provider, System.DBNull _null) : 
                    base(_provider, _null)
            {
            }
            /// <summary>
            /// Two foreign keys are equal only when both Application and GroupId match; the
            /// argument must be an FK__Group_lnk.
            /// </summary>
            protected override bool KeysEqual(ObKey key)
            {
                return ((this.f__Application == ((FK__Group_lnk)(key)).f__Application) 
                            && (this.f__GroupId == ((FK__Group_lnk)(key)).f__GroupId));
            }
            protected override int KeysHash()
            {
                // Combines the two part hashes with AddHash, Application first.
                return AddHash(this.f__Application.GetHashCode(), this.f__GroupId.GetHashCode());
            }
            /// <summary>
            /// Достъп до ключовите полета.
            /// </summary>
            public override object[] Keys()
            {
                // Order Application, GroupId, matching the constructors and LinkFields.
                object[] nn_keys = new object[2];
                nn_keys[0] = this.f__Application;
                nn_keys[1] = this.f__GroupId;
                return nn_keys;
            }
        }
        public class FK__Subscriber_lnk : ObKey
        {
            private string f__Application;
            private System.Guid f__SubscriberId;
            /// <summary>
            /// Holds Application and SubscriberId, the columns named in Subscriber_lnk's
            /// LinkFields, in that order.
            /// </summary>
            public FK__Subscriber_lnk(OdbDataProvider _provider, string p__Application, System.Guid p__SubscriberId) : 
                    base(_provider)
            {
                this.f__Application = p__Application;
                this.f__SubscriberId = p__SubscriberId;
            }
            /// <summary>
            /// Takes the first two parts of the source key by position, index 0 as Application and
            /// index 1 as SubscriberId.
            /// </summary>
            public FK__Subscriber_lnk(ObKey key) : 
                    base(key)
            {
                object[] nn_pkeys = key.Keys();
                this.f__Application = ((string)(nn_pkeys[0]));
                this.f__SubscriberId = ((System.Guid)(nn_pkeys[1]));
            }
            public FK__Subscriber_lnk(OdbDataProvider _provider, System.DBNull _null) : 
                    base(_provider, _null)
            {
            }
            /// <summary>
            /// Equal only when both Application and SubscriberId match; the argument must be an
            /// FK__Subscriber_lnk.
            /// </summary>
            protected override bool KeysEqual(ObKey key)
            {
                return ((this.f__Application == ((FK__Subscriber_lnk)(key)).f__Application) 
                            && (this.f__SubscriberId == ((FK__Subscriber_lnk)(key)).f__SubscriberId));
            }
            protected override int KeysHash()
            {
                // Combines the two part hashes with AddHash, Application first.
                return AddHash(this.f__Application.GetHashCode(), this.f__SubscriberId.GetHashCode());
            }
            /// <summary>
            /// Достъп до ключовите полета.
            /// </summary>
            public override object[] Keys()
            {
                // Order Application, SubscriberId, matching the constructors and LinkFields.
                object[] nn_keys = new object[2];
                nn_keys[0] = this.f__Application;
                nn_keys[1] = this.f__SubscriberId;
                return nn_keys;
            }
        }
    }
}
