/*
 * Maps each row of the sf_Notif_Group table onto a Group object for the ORM layer and keeps two
 * copies of every column: the current value and the last loaded or committed value. Transactions
 * use these pairs to roll back or accept changes. The composite key of Application and GroupId is
 * used to build foreign keys for three child relations: newsletter links, subscriber links and
 * recipient links. Loading fills the columns first and the relations afterwards. Deletion cascades
 * through the relations inside the group's own transaction. Before a commit, the lengths of the
 * string columns are checked.
 */
using System;
using Nolics.ORMapper.Base;
using System.Collections.Generic;
using System.Collections;

using System.ComponentModel;
using System.Data;
namespace Telerik.Notifications.Data
{
	#region Schema components


	#region Classes for Clustered Group
	/// <summary>
	/// The table name and the property attributes below are what the ORM reads to map columns and
	/// relations.
	/// </summary>
	[NObjectAttribute(TableName="sf_Notif_Group")]
	[DataSourceAttribute]
	public class Group : global::Telerik.Newsletters.IGroup, IOdbEventDelete, IOdbClass, IOdbView, INotifyPropertyChanged
	{
		/// <summary>
		/// The four nn_ fields are written only through ref parameters passed to OdbClassHelper
		/// during load, create, attach, join and leave. The class itself only reads them.
		/// </summary>
		private OdbDataProvider nn_provider;
		private ObDataCache nn_cache;
		private Transaction nn_transaction;
		private OdbObjectStates nn_state;
		/// <summary>
		/// Each _fld__ field holds the live value and its _org__ partner holds the value as last
		/// loaded or committed. nn_undo copies _org__ back into _fld__, and nn_committed copies the
		/// other way.
		/// </summary>
		private string _fld__Application;
		private string _org__Application;
        private System.Guid _fld__GroupId;
        private System.Guid _org__GroupId;
		private string _fld__GroupName;
		private string _org__GroupName;
		private System.DateTime _fld__DateCreated;
		private System.DateTime _org__DateCreated;
        /// <summary>
        /// Relation objects are created lazily by the properties below and recreated on every load.
        /// </summary>
        private Relation__Newsletters _fld__Newsletters;
        private Relation__Subscribers _fld__Subscribers;
        private Relation__Reciptients _fld__Reciptients;
		
		/// <summary>
		/// The interface views go through the refreshing properties, so each read re-syncs the
		/// relation with its foreign key.
		/// </summary>
		IList global::Telerik.Newsletters.IGroup.Newsletters
		{
			get { return Newsletters; }
		}

		IList global::Telerik.Newsletters.IGroup.Subscribers
		{
			get { return Subscribers; }
		}

		IList global::Telerik.Newsletters.IGroup.Reciptients
		{
			get { return Reciptients; }
		}

        /// <summary>
        /// Builds display text from the refreshed relation; three links give "3 subscribers".
        /// </summary>
        public string SubscriberCount
        {
            get
            {
                return Subscribers.Count + " subscribers";
            }
        }

        public string NewsletterCount
        {
            get
            {
                return Newsletters.Count.ToString() + " newsletters";
            }
        }

		
		#region IOdbEventDelete Members
		/// <summary>
		/// Deletes the newsletter links, then the subscriber links, then the recipient links. Each
		/// child is joined to this group's transaction first, so its delete is part of the same
		/// unit of work. It iterates the _static relations, which hold whatever was last loaded
		/// rather than a fresh query.
		/// </summary>
		public void DeleteObject()
		{
            foreach (GroupNewsletter s in this.Newsletters_static)
            {
                ((IOdbClass)this).CurrentTransaction.Join(s);
                s.Delete();
            }

            foreach (GroupSubscriber s in this.Subscribers_static)
            {
                ((IOdbClass)this).CurrentTransaction.Join(s);

                // A subscriber whose Groups count is at most one belongs to no group other than
                // this one, so the subscriber itself is deleted along with its link. A subscriber
                // in two or more groups is kept.
                if (s.Subscriber != null && s.Subscriber.Groups.Count <= 1)
                {
                    Subscriber subscriber = s.Subscriber_lnk;
                    ((IOdbClass)this).CurrentTransaction.Join(subscriber);
                    subscriber.Delete();
                }
                s.Delete();
            }

            foreach (RecipientGroup s in this.Reciptients_static)
            {
                ((IOdbClass)this).CurrentTransaction.Join(s);
                s.Delete();
            }
		}
		#endregion
		
		/// <summary>
		/// All initial setup is delegated to the helper; the nn_ fields stay unset until load,
		/// create or attach.
		/// </summary>
		public Group() {OdbClassHelper.ContructClass(this);}
		OdbDataProvider IOdbView.Provider { get {return nn_provider;}}
		ObDataCache IOdbView.Cache { get {return nn_cache;} }
		OdbObjectStates IOdbClass.CurrentState { get { return nn_state; }}
		Transaction IOdbClass.CurrentTransaction { get { return nn_transaction; }}
		/// <summary>
		/// Application and GroupId are the key columns and go through CheckCPAssign, while the
		/// other columns use CheckAssign. Every setter then stores the value and raises
		/// PropertyChanged.
		/// </summary>
		[StringValueAttribute(Length=50),NControlProperty(NControlPropertyTypes.Filter)]
		public virtual string Application
		{
			get { return _fld__Application; }
			set  { OdbClassHelper.CheckCPAssign(this,"Application",_fld__Application,value); _fld__Application = value; FirePropertyChanged("Application"); }
		}
		/// <summary>
		/// AutoGenGUID marks the column as generated; Create also assigns a new Guid when GroupId
		/// is still empty.
		/// </summary>
		[GuidValueAttribute(AutoGenGUID=true),NControlProperty(NControlPropertyTypes.Filter,Ordinal=1)]
		public virtual System.Guid GroupId
		{
			get { return _fld__GroupId; }
			set  { OdbClassHelper.CheckCPAssign(this,"GroupId",_fld__GroupId,value); _fld__GroupId = value; FirePropertyChanged("GroupId"); }
		}
		[StringValueAttribute(Length=50)]
		public virtual string GroupName
		{
			get { return _fld__GroupName; }
			set  { OdbClassHelper.CheckAssign(this,"GroupName",_fld__GroupName,value); _fld__GroupName = value; FirePropertyChanged("GroupName"); }
		}
		[DateValueAttribute]
		public virtual System.DateTime DateCreated
		{
			get { return _fld__DateCreated; }
			set  { OdbClassHelper.CheckAssign(this,"DateCreated",_fld__DateCreated,value); _fld__DateCreated = value; FirePropertyChanged("DateCreated"); }
		}

		/// <summary>
		/// On every get, the relation is created if missing and then DoAutoRefresh is called with a
		/// foreign key built from the current primary key.
		/// </summary>
		[RelationToAttribute(ChildLinkProperty="Group_lnk",Transient=true)]
		public virtual Relation__Newsletters Newsletters
		{
			get 
			{
                if (_fld__Newsletters == null)
                {
                    _fld__Newsletters = new Relation__Newsletters(this, "Group_lnk", false);
                }
                _fld__Newsletters.DoAutoRefresh(new GroupNewsletter.FK__Group_lnk(((IOdbClass)this).GetPrimaryKey()));
				return _fld__Newsletters; 
			}
		}

		/// <summary>
		/// Returns the same relation object as Newsletters but without refreshing it. Loading and
		/// DeleteObject use this variant.
		/// </summary>
		public virtual Relation__Newsletters Newsletters_static
		{
			get 
			{
                if (_fld__Newsletters == null)
                {
                    _fld__Newsletters = new Relation__Newsletters(this, "Group_lnk", false);
                }
				return _fld__Newsletters; 
			}
		}
		[RelationToAttribute(ChildLinkProperty="Group_lnk",Transient=true)]
		public virtual Relation__Subscribers Subscribers
		{
			get 
			{
                if (_fld__Subscribers == null)
                {
                    _fld__Subscribers = new Relation__Subscribers(this, "Group_lnk", false);
                }
                _fld__Subscribers.DoAutoRefresh(new GroupSubscriber.FK__Group_lnk(((IOdbClass)this).GetPrimaryKey()));
				return _fld__Subscribers; 
			}
		}

		public virtual Relation__Subscribers Subscribers_static
		{
			get 
			{
                if (_fld__Subscribers == null)
                {
                    _fld__Subscribers = new Relation__Subscribers(this, "Group_lnk", false);
                }
				return _fld__Subscribers; 
			}
		}
		[RelationToAttribute(ChildLinkProperty="Group_lnk",Transient=true)]
		public virtual Relation__Reciptients Reciptients
		{
			get 
			{
                if (_fld__Reciptients == null)
                {
                    _fld__Reciptients = new Relation__Reciptients(this, "Group_lnk", false);
                }
                _fld__Reciptients.DoAutoRefresh(new RecipientGroup.FK__Group_lnk(((IOdbClass)this).GetPrimaryKey()));
				return _fld__Reciptients; 
			}
		}

		public virtual Relation__Reciptients Reciptients_static
		{
			get 
			{
                if (_fld__Reciptients == null)
                {
                    _fld__Reciptients = new Relation__Reciptients(this, "Group_lnk", false);
                }
				return _fld__Reciptients; 
			}
		}

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;


		/// <summary>
		/// Called when a class has a property value changed.
		/// </summary>
		/// <param name="propertyName">The name of the property that was changed</param>
		public virtual void FirePropertyChanged(string propertyName)
		{
			OdbClassHelper.PropertyChanged(PropertyChanged,this,propertyName);
		}

		#endregion

		/// <summary>
		/// An unsaved group with a null Application or an empty GroupId yields a DBNull key instead
		/// of a two-part key. This is the case before Create assigns a Guid, for example.
		/// </summary>
		ObKey IOdbClass.GetPrimaryKey()
		{
			if (this._fld__Application == null || this._fld__GroupId == default(System.Guid))
			{
				return new PrimaryKey(nn_provider,DBNull.Value);
			}
			return new PrimaryKey(nn_provider,this._fld__Application,this._fld__GroupId);

		}

		/// <summary>
		/// The composite key of a group; equality and hashing use both parts.
		/// </summary>
		public class PrimaryKey: ObKey
		{
			private string f__Application;
			private System.Guid f__GroupId;

			public PrimaryKey(OdbDataProvider _provider,string p__Application,System.Guid p__GroupId):base(_provider)
			{
				this.f__Application = p__Application;
				this.f__GroupId = p__GroupId;
			}

			/// <summary>
			/// Rebuilds a typed key from a generic one and expects Keys() order: Application at
			/// index 0, GroupId at index 1.
			/// </summary>
			public PrimaryKey(ObKey key):base(key)
			{
				object[] okeys = key.Keys();
				this.f__Application = (string)okeys[0];
				this.f__GroupId = (System.Guid)okeys[1];
			}

			public PrimaryKey(OdbDataProvider _provider,DBNull _null):base(_provider,_null)
			{}


			/// <summary>
			/// Casts the other key to PrimaryKey and compares both fields; the string comparison is
			/// ordinal and case-sensitive.
			/// </summary>
			protected override bool KeysEqual(ObKey key)
			{
				return this.f__Application == ((PrimaryKey)key).f__Application && this.f__GroupId == ((PrimaryKey)key).f__GroupId;
			}


			/// <summary>
			/// Combines the hashes of both parts, so keys that are equal under KeysEqual hash
			/// alike.
			/// </summary>
			protected override int KeysHash()
			{
				return AddHash(this.f__Application.GetHashCode(), this.f__GroupId.GetHashCode());
			}

			public override object[] Keys()
			{
				return new object[] { f__Application, f__GroupId };
			}
		}

		/// <summary>
		/// Typed relation classes bind each child type to Relation&lt;T&gt;; all three are linked
		/// back to the group through the child property Group_lnk.
		/// </summary>
		public class Relation__Newsletters: Relation<GroupNewsletter>
		{
			public Relation__Newsletters(IOdbClass parent, string linkProperty, bool fLoaded) : base(parent, linkProperty, fLoaded) { }
		}

		public class Relation__Subscribers: Relation<GroupSubscriber>
		{
			public Relation__Subscribers(IOdbClass parent, string linkProperty, bool fLoaded) : base(parent, linkProperty, fLoaded) { }
		}

		public class Relation__Reciptients: Relation<RecipientGroup>
		{
			public Relation__Reciptients(IOdbClass parent, string linkProperty, bool fLoaded) : base(parent, linkProperty, fLoaded) { }
		}


		#region OdbClass methods implementation

		/// <summary>
		/// Runs in order: the helper begins the load, the fields are filled, and then EndLoadClass
		/// sets state, transaction, provider and cache through ref and returns the resulting view.
		/// </summary>
		IOdbView IOdbView.LoadDSData(OdbSerializationLoad serInfo)
		{
			OdbClassHelper.BeginLoadClass(this,serInfo);
			nn_LoadDSData(serInfo);
			return OdbClassHelper.EndLoadClass(this,serInfo,ref nn_state,ref nn_transaction,ref nn_provider,ref nn_cache);
		}

		/// <summary>
		/// For each column, GetValue with false returns the current value and with true the
		/// original one, so both halves of every pair are restored. Relations are replaced with
		/// fresh, unloaded objects, and any earlier contents are dropped.
		/// </summary>
		protected virtual void nn_LoadDSData(OdbSerializationLoad serInfo)
		{
			this._fld__Application = (string)serInfo.GetValue("Application",false);
			this._org__Application = (string)serInfo.GetValue("Application",true);
			this._fld__GroupId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("GroupId",false));
			this._org__GroupId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("GroupId",true));
			this._fld__GroupName = (string)serInfo.GetValue("GroupName",false);
			this._org__GroupName = (string)serInfo.GetValue("GroupName",true);
			this._fld__DateCreated = DateValueAttribute.ValueFromDS(serInfo.GetValue("DateCreated",false));
			this._org__DateCreated = DateValueAttribute.ValueFromDS(serInfo.GetValue("DateCreated",true));
			//Create all relations references
            this._fld__Newsletters = new Relation__Newsletters(this, "Group_lnk", false);
            this._fld__Subscribers = new Relation__Subscribers(this, "Group_lnk", false);
            this._fld__Reciptients = new Relation__Reciptients(this, "Group_lnk", false);
		}

		void IOdbView.LoadedDSData(GroupLoader loader)
		{
			nn_LoadedDSData(loader);
		}

		/// <summary>
		/// Must run after nn_LoadDSData, because it needs both the restored key fields and the new
		/// relation objects. Each relation is filled from the loader by its foreign key.
		/// </summary>
		protected virtual void nn_LoadedDSData(GroupLoader loader)
		{
			this.Newsletters_static.LoadRelation2(loader,new GroupNewsletter.FK__Group_lnk(((IOdbClass)this).GetPrimaryKey()),null);
			this.Subscribers_static.LoadRelation2(loader,new GroupSubscriber.FK__Group_lnk(((IOdbClass)this).GetPrimaryKey()),null);
			this.Reciptients_static.LoadRelation2(loader,new RecipientGroup.FK__Group_lnk(((IOdbClass)this).GetPrimaryKey()),null);
		}
		void IOdbView.SaveDSData(OdbSerializationSave serInfo)
		{
			OdbClassHelper.SaveClass(this,serInfo);
			nn_SaveDSData(serInfo);
		}
		/// <summary>
		/// Writes current and original values side by side. GUID and date values pass through their
		/// attribute converters, matching the ValueFromDS conversions used on load.
		/// </summary>
		protected virtual void nn_SaveDSData(OdbSerializationSave serInfo)
		{
			serInfo.SetValue("Application",this,this._fld__Application,this._org__Application,typeof(string));
			serInfo.SetValue("GroupId",this,GuidValueAttribute.ValueToDS(this._fld__GroupId),GuidValueAttribute.ValueToDS(this._org__GroupId),typeof(System.Guid));
			serInfo.SetValue("GroupName",this,this._fld__GroupName,this._org__GroupName,typeof(string));
			serInfo.SetValue("DateCreated",this,DateValueAttribute.ValueToDS(this._fld__DateCreated),DateValueAttribute.ValueToDS(this._org__DateCreated),typeof(System.DateTime));
		}

		/// <summary>
		/// Ensures a GroupId exists and then calls nn_committed, so the originals equal the new
		/// values before the helper registers the object.
		/// </summary>
		public virtual void Create(Transaction tran,OdbDataProvider provider,ObDataCache cache)
		{
			if(this._fld__GroupId == default(System.Guid))
				this._fld__GroupId = System.Guid.NewGuid();
			nn_committed();
			OdbClassHelper.CreateClass(this,tran,provider,cache,ref nn_state,ref nn_provider,ref nn_cache);
		}

		void IOdbClass.Undelete()
		{
			OdbClassHelper.UndeleteClass(this,ref nn_state);
		}

		void IOdbView.Attach(OdbDataProvider provider,ObDataCache cache)
		{
			OdbClassHelper.AttachProvider(this,provider,cache,ref nn_state,ref nn_provider,ref nn_cache);
		}

		/// <summary>
		/// nn_DeleteObject runs CheckDelete on every relation before the object itself is marked
		/// deleted; that order must be kept.
		/// </summary>
		public virtual void Delete()
		{
			nn_DeleteObject();
			OdbClassHelper.DeleteClass(this, ref nn_state);
		}

		protected virtual void nn_DeleteObject()
		{
			// These calls use the refreshing properties, so each relation is re-synced with the
			// key before it is checked.
			Newsletters.CheckDelete(new GroupNewsletter.FK__Group_lnk(((IOdbClass)this).GetPrimaryKey()),"Group_lnk");
			Subscribers.CheckDelete(new GroupSubscriber.FK__Group_lnk(((IOdbClass)this).GetPrimaryKey()),"Group_lnk");
			Reciptients.CheckDelete(new RecipientGroup.FK__Group_lnk(((IOdbClass)this).GetPrimaryKey()),"Group_lnk");
		}

		void IOdbClass.BeginCommit()
		{
			OdbClassHelper.VerifyClass(this);
			nn_verifyData();
		}

		/// <summary>
		/// The 50-character limits match the StringValueAttribute lengths; a null value passes.
		/// </summary>
		protected virtual void nn_verifyData()
		{
			if(Application!=null && Application.Length>50)
			    throw new LengthException("Application",50);
			if(GroupName!=null && GroupName.Length>50)
			    throw new LengthException("GroupName",50);
		}

		void IOdbClass.Join(Transaction tran)
		{
			OdbClassHelper.JoinTransaction(this,tran,ref nn_transaction,ref nn_state);
		}

		/// <summary>
		/// After the helper leaves the transaction, undo restores the originals; otherwise the
		/// current values become the new originals.
		/// </summary>
		void IOdbClass.Leave(Transaction tran,bool undo)
		{
			OdbClassHelper.LeaveTransaction(this,tran,undo,ref nn_transaction,ref nn_state);
			if(undo)
				nn_undo();
			else
				nn_committed();
		}
		protected virtual void nn_undo()
		{
			this._fld__Application = this._org__Application;
			this._fld__GroupId = this._org__GroupId;
			this._fld__GroupName = this._org__GroupName;
			this._fld__DateCreated = this._org__DateCreated;
		}
		protected virtual void nn_committed()
		{
			this._org__Application = this._fld__Application;
			this._org__GroupId = this._fld__GroupId;
			this._org__GroupName = this._fld__GroupName;
			this._org__DateCreated = this._fld__DateCreated;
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
		/// The group holds no foreign keys, so both lookups return null for any index or type.
		/// </summary>
		protected virtual ObKey nn_GetForeignKey(int index)
		{
			return null;
		}
		protected virtual ObKey nn_GetForeignKey(Type keyType)
		{
			return null;
		}

		#endregion


	}
	
	#endregion


	#endregion
	
	/// <summary>
	/// Query class for GroupNewsletter rows; it adds nothing beyond the base
	/// Query&lt;GroupNewsletter&gt;.
	/// </summary>
	public class GroupNewsletters : Query<GroupNewsletter>
	{
        public GroupNewsletters() 
        {
        }
    }
}
