/*
 * Maps rows of the sf_Notif_Subscriber table to Subscriber objects for the Nolics ORM, keeping two
 * copies of every column: a current value (_fld__) and the value last loaded or committed
 * (_org__). The mapper loads an instance through LoadDSData and then LoadedDSData, and saves it
 * through SaveDSData, which passes both copies of each column. Object state, transaction, provider
 * and cache live in private fields that only helper calls update, through ref arguments. Create
 * and a committed Leave copy current values over the originals, while a rolled-back Leave copies
 * the originals back. Groups exposes the linked GroupSubscriber rows through a relation keyed by
 * the composite Application plus SubscriberId primary key.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.ComponentModel;

using Nolics.ORMapper.Base;



#pragma warning disable 1591



namespace Telerik.Notifications.Data
{
    [NObject(TableName = "sf_Notif_Subscriber")]
    [DataSource]
    public class Subscriber : Telerik.Newsletters.ISubscriber, IOdbClass, IOdbView, INotifyPropertyChanged
    {
        /// <summary>
        /// Cache for Columns, filled on the first read and then shared by all instances.
        /// </summary>
        private static List<string> columns;

        /// <summary>
        /// Joins the two name parts with one space, so "Ann" and "Lee" give "Ann Lee". A null part
        /// counts as empty, so a null LastName gives "Ann ".
        /// </summary>
        public string Name
        {
            get
            {
                return this.FirstName + " " + this.LastName;
            }
        }

        /// <summary>
        /// Goes through the public Groups getter, so each read through ISubscriber also refreshes
        /// the relation.
        /// </summary>
        System.Collections.IList Telerik.Newsletters.ISubscriber.Groups
        {
            get
            {
                return this.Groups;
            }
        }

        /// <summary>
        /// Builds the list once from the public instance properties of a new Subscriber, in the
        /// order reflection returns them. The list therefore also holds the computed Name, Groups
        /// and Groups_static, but not the explicitly implemented ISubscriber.Groups.
        /// </summary>
        public static List<string> Columns 
        {
            get
            {
                if (columns == null)
                    columns = new List<string>();
                else
                    return columns;
                // Building the list constructs a full Subscriber, so OdbClassHelper.ContructClass
                // runs for it as well.
                var _self = new Subscriber();
                var properties = _self.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
                foreach (var item in properties)
                {
                    columns.Add(item.Name);
                }
                return columns;
            }
        }

        
        #region Constructor

        public Subscriber()
        {
            OdbClassHelper.ContructClass(this);
        }

        #endregion

        #region Provider and Cache



        /// <summary>
        /// Set only through the ref arguments passed to the helper's load, create and attach calls.
        /// </summary>
        OdbDataProvider nn_provider = null;

        OdbDataProvider IOdbView.Provider
        {
            get
            {
                return nn_provider;
            }
        }



        ObDataCache nn_cache;

        ObDataCache IOdbView.Cache
        {
            get
            {
                return nn_cache;
            }
        }

        #endregion

        #region State, Transactions



        /// <summary>
        /// Starts as new, and only the helper calls that take it by ref move it to another state.
        /// </summary>
        OdbObjectStates nn_state = OdbObjectStates.odsNew;

        OdbObjectStates IOdbClass.CurrentState
        {
            get
            {
                return nn_state;
            }
        }



        Transaction nn_transaction = null;

        Transaction IOdbClass.CurrentTransaction
        {
            get
            {
                return nn_transaction;
            }
        }

        #endregion

        #region The Class Attributes





        /// <summary>
        /// Each mapped column has a pair of fields. _fld__ holds the working value and _org__ holds
        /// the value nn_undo restores, which is also the original value sent on save.
        /// </summary>
        string _fld__Application;
        string _org__Application;

        /// <remarks>
        /// The user facing name of the source application.
        /// </remarks>
        [NControlProperty(NControlPropertyTypes.Display)]
        [StringValue(Length = 50)]
        public virtual string Application
        {
            get
            {
                return this._fld__Application;
            }
            set
            {
                // The two primary-key columns, Application and SubscriberId, go through
                // CheckCPAssign. The other columns use CheckAssign.
                OdbClassHelper.CheckCPAssign(this, "Application", this._fld__Application, value);
                // The value is stored before the event fires, so handlers that read the property
                // see the new value.
                this._fld__Application = value;
                this.FirePropertyChanged("Application");
            }
        }
        Guid _fld__SubscriberId;
        Guid _org__SubscriberId;

        /// <remarks>
        /// The unique identifier of the subscribing email.
        /// </remarks>
        [GuidValue(AutoGenGUID = true)]
        [NControlProperty(NControlPropertyTypes.Display, Ordinal = 1)]
        public virtual Guid SubscriberId
        {
            get
            {
                return this._fld__SubscriberId;
            }
            set
            {
                OdbClassHelper.CheckCPAssign(this, "SubscriberId", this._fld__SubscriberId, value);
                this._fld__SubscriberId = value;
                this.FirePropertyChanged("SubscriberId");
            }
        }
        string _fld__Email;
        string _org__Email;

        /// <remarks>
        /// The subscriber's email.
        /// </remarks>
        [StringValue(Length = 100)]
        public virtual string Email
        {
            get
            {
                return this._fld__Email;
            }
            set
            {
                OdbClassHelper.CheckAssign(this, "Email", this._fld__Email, value);
                this._fld__Email = value;
                this.FirePropertyChanged("Email");
            }
        }
        string _fld__FirstName;
        string _org__FirstName;

        /// <remarks>
        /// The subscriber's name.
        /// </remarks>
        [StringValue(Length = 50)]
        public virtual string FirstName
        {
            get
            {
                return this._fld__FirstName;
            }
            set
            {
                OdbClassHelper.CheckAssign(this, "FirstName", this._fld__FirstName, value);
                this._fld__FirstName = value;
                this.FirePropertyChanged("FirstName");
            }
        }
        string _fld__LastName;
        string _org__LastName;

        /// <remarks>
        /// The subscriber's surname.
        /// </remarks>
        [StringValue(Length = 50)]
        public virtual string LastName
        {
            get
            {
                return this._fld__LastName;
            }
            set
            {
                OdbClassHelper.CheckAssign(this, "LastName", this._fld__LastName, value);
                this._fld__LastName = value;
                this.FirePropertyChanged("LastName");
            }
        }
        bool _fld__IsCms;
        bool _org__IsCms;

        /// <remarks>
        /// Indicates wheter the subscriber is registered via the CMS user interface.
        /// </remarks>
        [BooleanValue()]
        public virtual bool IsCms
        {
            get
            {
                return this._fld__IsCms;
            }
            set
            {
                OdbClassHelper.CheckAssign(this, "IsCms", this._fld__IsCms, value);
                this._fld__IsCms = value;
                this.FirePropertyChanged("IsCms");
            }
        }
        string _fld__RelatedRole;
        string _org__RelatedRole;

        /// <remarks>
        /// The role name of corresponding role for this member
        /// </remarks>
        [StringValue()]
        public virtual string RelatedRole
        {
            get
            {
                return this._fld__RelatedRole;
            }
            set
            {
                OdbClassHelper.CheckAssign(this, "RelatedRole", this._fld__RelatedRole, value);
                this._fld__RelatedRole = value;
                this.FirePropertyChanged("RelatedRole");
            }
        }
        /// <summary>
        /// Groups is marked Transient, and the save methods never write it; only the link rows hold
        /// it.
        /// </summary>
        Relation__Groups _fld__Groups;

        /// <remarks>
        /// The groups that the email belongs to.
        /// </remarks>
        [RelationTo(Transient = true, ChildLinkProperty = "Subscriber_lnk")]
        public virtual Relation__Groups Groups
        {
            // Creates the relation on first use. Every read after that re-runs DoAutoRefresh with
            // a foreign key built from the current primary key.
            get
            {
                if (this._fld__Groups == null)
                    this._fld__Groups = new Relation__Groups(this, "Subscriber_lnk", false);
                this._fld__Groups.DoAutoRefresh(new GroupSubscriber.FK__Subscriber_lnk(((IOdbClass)(this)).GetPrimaryKey()));
                return this._fld__Groups;
            }
        }

        /// <summary>
        /// Returns the same relation object as Groups but skips the refresh. The load step uses it
        /// so it can fill the relation from the group loader instead.
        /// </summary>
        public virtual Relation__Groups Groups_static
        {
            get
            {
                if (this._fld__Groups == null)
                    this._fld__Groups = new Relation__Groups(this, "Subscriber_lnk", false);
                return this._fld__Groups;
            }
        }

        
        #endregion

        #region INotifyPropertyChanged



        /// <summary>
        /// Backing delegate for PropertyChanged; FirePropertyChanged hands it to the helper.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // The Synchronized option locks on the instance, so concurrent subscribe and
            // unsubscribe calls don't lose handlers.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.propertyChangedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.propertyChangedHandler -= value;
            }
        }

        public virtual void FirePropertyChanged(string propertyName)
        {
            OdbClassHelper.PropertyChanged(this.propertyChangedHandler, this, propertyName);
        }
        #endregion

        #region CreateKey

        ObKey IOdbClass.GetPrimaryKey()
        {
            // An object without an Application or with an empty Guid gets the default key built
            // from DBNull. For example, a fresh Subscriber before Create has Guid.Empty here.
            if (this._fld__Application == null || this._fld__SubscriberId == default(Guid))
                return new PrimaryKey(nn_provider, DBNull.Value);
            return new PrimaryKey(nn_provider
                    , this._fld__Application
                    , this._fld__SubscriberId
                    );
        }


        /// <summary>
        /// Composite key of Application and SubscriberId, which the cache and the relations use to
        /// compare and look up subscribers.
        /// </summary>
        public class PrimaryKey : ObKey
        {
            string f__Application;
            Guid f__SubscriberId;

            /// <summary>
            /// Constructor to create a new key
            /// </summary>
            public PrimaryKey(OdbDataProvider _provider
                    , string p__Application
                    , Guid p__SubscriberId
                    ) : base(_provider)
            {
            			f__Application = p__Application;
			f__SubscriberId = p__SubscriberId;
            }

            /// <summary>
            /// Constructor to clone an existing key
            /// </summary>
            public PrimaryKey(ObKey key): base(key)
            {
                // Reads the key parts by position, so the source key's Keys() must list
                // Application at index 0 and SubscriberId at index 1, matching this class's
                // Keys().
                object[] k = key.Keys();
                this.f__Application = (string)k[0];
                this.f__SubscriberId = (Guid)k[1];
            }

            /// <summary>
            /// Constructor for default Key
            /// This is used when no specific key is available from the object, for example
            /// When object haven't been committed to the database.
            /// </summary>
            public PrimaryKey(OdbDataProvider _provider, DBNull _null) : base(_provider, _null)
            { }


            #region The "Abstract" methods which must be implemented

            /// <summary>
            /// Casts the other key to PrimaryKey, so it is only correct to compare keys of this
            /// type.
            /// </summary>
            protected override bool KeysEqual(ObKey key)
            {
                return (this.f__Application == ((PrimaryKey)key).f__Application
                    && this.f__SubscriberId == ((PrimaryKey)key).f__SubscriberId
                    ); 
            }

            /// <summary>
            /// Combines the hashes of both parts, so keys that are equal under KeysEqual get the
            /// same hash.
            /// </summary>
            protected override int KeysHash()
            {
                return ObKey.AddHash(this.f__Application.GetHashCode()
                    , this.f__SubscriberId.GetHashCode()
                    ); 
            }
            #endregion

            #region Public functions

            /// <summary>
            /// This order, Application then SubscriberId, is the one the cloning constructor relies
            /// on.
            /// </summary>
            public override object[] Keys()
            {
                return new object[] { 
                        this.f__Application,
                        this.f__SubscriberId, };
            }

            #endregion
        }
        #endregion

        #region Relations


        /// <summary>
        /// Typed collection of the GroupSubscriber link rows that point back to this subscriber
        /// through Subscriber_lnk.
        /// </summary>
        public class Relation__Groups : Relation<GroupSubscriber>
        {
            public Relation__Groups(IOdbClass parent, string linkProperty, bool fLoaded) : base(parent, linkProperty, fLoaded) {}
        }

        #endregion

        #region IOdbView Implementation

        /// <summary>
        /// The helper calls bracket the column reads. EndLoadClass sets state, transaction,
        /// provider and cache through ref arguments and returns the view the caller should use.
        /// </summary>
        IOdbView IOdbView.LoadDSData(OdbSerializationLoad serInfo)
        {
            OdbClassHelper.BeginLoadClass(this, serInfo);

            this.nn_LoadDSData(serInfo);

            return OdbClassHelper.EndLoadClass(this, serInfo, ref this.nn_state, ref this.nn_transaction, ref this.nn_provider, ref this.nn_cache);
        }

        protected virtual void nn_LoadDSData(OdbSerializationLoad serInfo)
        {
            // For each column, false reads the current value and true reads the original. Guid and
            // bool values go through the attribute converters rather than a direct cast.
            this._fld__Application = (string)serInfo.GetValue("Application", false);
            this._org__Application = (string)serInfo.GetValue("Application", true);
            this._fld__SubscriberId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("SubscriberId", false));
            this._org__SubscriberId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("SubscriberId", true));
            this._fld__Email = (string)serInfo.GetValue("Email", false);
            this._org__Email = (string)serInfo.GetValue("Email", true);
            this._fld__FirstName = (string)serInfo.GetValue("FirstName", false);
            this._org__FirstName = (string)serInfo.GetValue("FirstName", true);
            this._fld__LastName = (string)serInfo.GetValue("LastName", false);
            this._org__LastName = (string)serInfo.GetValue("LastName", true);
            this._fld__IsCms = BooleanValueAttribute.ValueFromDS(serInfo.GetValue("IsCms", false));
            this._org__IsCms = BooleanValueAttribute.ValueFromDS(serInfo.GetValue("IsCms", true));
            this._fld__RelatedRole = (string)serInfo.GetValue("RelatedRole", false);
            this._org__RelatedRole = (string)serInfo.GetValue("RelatedRole", true);
            // Replaces any existing Groups relation with an unloaded one, so a reload does not
            // keep stale links.
            this._fld__Groups = new Relation__Groups(this, "Subscriber_lnk", false);
        }

        void IOdbView.LoadedDSData(GroupLoader loader)
        {
            this.nn_LoadedDSData(loader);
        }

        protected virtual void nn_LoadedDSData(GroupLoader loader)
        {
            // Uses Groups_static so the relation is filled from the loader without triggering the
            // auto-refresh in Groups.
            this.Groups_static.LoadRelation2(loader, new GroupSubscriber.FK__Subscriber_lnk(((IOdbClass)(this)).GetPrimaryKey()), null);
        }

        void IOdbView.SaveDSData(OdbSerializationSave serInfo)
        {
            // The helper's class-level save runs before the per-column values are written.
            OdbClassHelper.SaveClass(this, serInfo);
            this.nn_SaveDSData(serInfo);
        }

        protected virtual void nn_SaveDSData(OdbSerializationSave serInfo)
        {
            // Each call passes the current and the original value. The Guid and bool columns are
            // converted through their attribute helpers first.
            serInfo.SetValue("Application", this, this._fld__Application, this._org__Application, typeof(string));
            serInfo.SetValue("SubscriberId", this, GuidValueAttribute.ValueToDS(this._fld__SubscriberId), GuidValueAttribute.ValueToDS(this._org__SubscriberId), typeof(Guid));
            serInfo.SetValue("Email", this, this._fld__Email, this._org__Email, typeof(string));
            serInfo.SetValue("FirstName", this, this._fld__FirstName, this._org__FirstName, typeof(string));
            serInfo.SetValue("LastName", this, this._fld__LastName, this._org__LastName, typeof(string));
            serInfo.SetValue("IsCms", this, BooleanValueAttribute.SaveAsBool(this._fld__IsCms), BooleanValueAttribute.SaveAsBool(this._org__IsCms), typeof(bool));
            serInfo.SetValue("RelatedRole", this, this._fld__RelatedRole, this._org__RelatedRole, typeof(string));
        }

        public virtual void Create(Transaction tran, OdbDataProvider provider, ObDataCache cache)
        {
            // A new subscriber with an empty Id gets a fresh Guid here, so GetPrimaryKey yields a
            // real key instead of the DBNull default.
            if (_fld__SubscriberId == default(Guid)) _fld__SubscriberId = Guid.NewGuid();
            // Snapshots the current values as originals before creation, so a later rollback
            // returns to these values.
            nn_committed();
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
            // Checks the Groups link rows before the helper marks this object deleted. The key is
            // still built from the undeleted object's fields.
            this.nn_DeleteObject();
            OdbClassHelper.DeleteClass(this, ref this.nn_state);
        }

        protected virtual void nn_DeleteObject()
        {
            this.Groups.CheckDelete(new GroupSubscriber.FK__Subscriber_lnk(((IOdbClass)(this)).GetPrimaryKey()), "Subscriber_lnk");
        }

        void IOdbClass.BeginCommit()
        {
            OdbClassHelper.VerifyClass(this);

            // Runs after the helper's VerifyClass and enforces the same limits as the StringValue
            // lengths: 50 for Application, FirstName and LastName, and 100 for Email.
            this.nn_verifyData();
        }

        protected virtual void nn_verifyData()
        {

            
            // A null value passes. A 51-character Application throws
            // LengthException("Application", 50) and stops the commit.
            if (this.Application != null && this.Application.Length > 50)
                throw new LengthException("Application", 50);

            if (this.Email != null && this.Email.Length > 100)
                throw new LengthException("Email", 100);

            if (this.FirstName != null && this.FirstName.Length > 50)
                throw new LengthException("FirstName", 50);

            if (this.LastName != null && this.LastName.Length > 50)
                throw new LengthException("LastName", 50);
        }

        void IOdbClass.Join(Transaction tran)
        {
            OdbClassHelper.JoinTransaction(this, tran, ref this.nn_transaction, ref this.nn_state);
        }

        /// <summary>
        /// The helper updates the transaction and state first. Then undo restores the originals,
        /// and a commit promotes the current values to originals.
        /// </summary>
        void IOdbClass.Leave(Transaction tran, bool undo)
        {
            OdbClassHelper.LeaveTransaction(this, tran, undo, ref this.nn_transaction, ref this.nn_state);
            if (undo)
                this.nn_undo();
            else
                this.nn_committed();
        }

        /// <summary>
        /// Restores every mapped column from its original. The Groups relation is left unchanged.
        /// </summary>
        protected virtual void nn_undo()
        {
            this._fld__Application = this._org__Application;
            this._fld__SubscriberId = this._org__SubscriberId;
            this._fld__Email = this._org__Email;
            this._fld__FirstName = this._org__FirstName;
            this._fld__LastName = this._org__LastName;
            this._fld__IsCms = this._org__IsCms;
            this._fld__RelatedRole = this._org__RelatedRole;
        }

        /// <summary>
        /// Makes the current values the new baseline for a later undo and for the original values
        /// passed on save.
        /// </summary>
        protected virtual void nn_committed()
        {
			this._org__Application = this._fld__Application;
            this._org__SubscriberId = this._fld__SubscriberId;
            this._org__Email = this._fld__Email;
            this._org__FirstName = this._fld__FirstName;
            this._org__LastName = this._fld__LastName;
            this._org__IsCms = this._fld__IsCms;
            this._org__RelatedRole = this._fld__RelatedRole;
        }

        ObKey IOdbClass.GetForeignKey(int index)
        {
            return this.nn_GetForeignKey(index);
        }

        ObKey IOdbClass.GetForeignKey(Type keyType)
        {
            return this.nn_GetForeignKey(keyType);
        }

        /// <summary>
        /// Returns null for every index. A subclass can override it to supply foreign keys.
        /// </summary>
        protected virtual ObKey nn_GetForeignKey(int index)
        {
            return null;
        }

        /// <summary>
        /// Returns null for every key type, as the int overload does.
        /// </summary>
        protected virtual ObKey nn_GetForeignKey(Type keyType)
        {
            return null;
        }

        #endregion
    }
}

#pragma warning restore 1591
