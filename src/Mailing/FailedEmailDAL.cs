/*
 * Maps one row of the sf_Notif_FailedEmail table to a FailedEmail object, and FailedEmails is its
 * query helper. For each column the object keeps a current _fld__ value and an original _org__
 * value. Setters check the assignment, store the value and raise PropertyChanged. Loading fills
 * both copies from the serialization info, and saving writes both back. When the object leaves a
 * transaction, undo copies the originals back and commit copies current values into the originals.
 * NewsletterId plus Email form the primary key, and NewsletterId alone is also the link to
 * ProgressState.
 */
using System;
using Nolics.ORMapper.Base;
namespace Telerik.Notifications.Data.Mailing
{
	
	//' <summary>
    //' A datasource 'helper' class to execute statements and generate 'FailedEmail' objects
    //' </summary>
	
	public class FailedEmails : Query<FailedEmail>
	{

        #region GENERATED DATA LAYER CODE
		
		/// <summary>
		/// All query behaviour comes from the Query&lt;FailedEmail&gt; base; this constructor adds
		/// nothing.
		/// </summary>
		public FailedEmails()
		{
		}


        #endregion

    }


    //' <summary>
    //' The object class 'FailedEmail'.
    //' </summary>
	
	[NObject(TableName="sf_Notif_FailedEmail")]
	[DataSource()]
	public class FailedEmail: Telerik.Newsletters.IFailedEmail, IOdbClass, IOdbView, System.ComponentModel.INotifyPropertyChanged
	{

        #region GENERATED DATA LAYER CODE
		
		/// <summary>
		/// Provider, cache, transaction and state change only through ref arguments handed to
		/// OdbClassHelper during load, create, attach, join, leave, delete and undelete. The
		/// explicit interface properties below only read them.
		/// </summary>
		OdbDataProvider nn_provider;
		ObDataCache nn_cache;
		Transaction nn_transaction;
		OdbObjectStates nn_state;
		public FailedEmail() 
		{
			OdbClassHelper.ContructClass(this);
		}


		OdbDataProvider IOdbView.Provider
		{
			get { return nn_provider; }
		}


		ObDataCache IOdbView.Cache
		{
			get { return nn_cache; }
		}


		OdbObjectStates IOdbClass.CurrentState
		{
			get { return nn_state; }
		}


		Transaction IOdbClass.CurrentTransaction
		{
			get { return nn_transaction; }
		}


        #region Attributes
		
		
		// INSTANCE VARIABLES
		

        System.Guid _fld__NewsletterId;
        /// <summary>
        /// Each _org__ field holds the value last loaded or committed. nn_undo copies it back into
        /// the matching _fld__ field, nn_committed refreshes it from that field, and save passes
        /// both so the mapper can see what changed.
        /// </summary>
        System.Guid _org__NewsletterId;
        System.String _fld__Email;
        System.String _org__Email;
        System.String _fld__Name;
        System.String _org__Name;
        System.DateTime _fld__FailedDate;
        System.DateTime _org__FailedDate;
        System.String _fld__FailedReason;
        System.String _org__FailedReason;
        /// <summary>
        /// Holds the linked ProgressState. It is unresolved whenever NewsletterId may have changed
        /// (setter, load, undo), so the next read of ProgressState_lnk resolves it again from the
        /// current id.
        /// </summary>
        LinkToValue<ProgressState> _fld__ProgressState_lnk;
		
		// ACCESS PROPERTIES
		
		[NControlProperty(NControlPropertyTypes.DropDown)]
		[GuidValue()]
        public virtual System.Guid NewsletterId {
			get { return _fld__NewsletterId; }
			set
			{
				// NewsletterId and Email are the two primary-key columns and go through
				// CheckCPAssign; the other columns use CheckAssign.
				OdbClassHelper.CheckCPAssign(this, "NewsletterId", _fld__NewsletterId, value);
				
				_fld__NewsletterId = value;
				
				FirePropertyChanged("NewsletterId");
				
				// NewsletterId is also the link column, so a new value drops the resolved
				// ProgressState and has the helper update the FK__ProgressState_lnk foreign key.
				_fld__ProgressState_lnk.Unresolve();
				OdbClassHelper.UpdateFK(this, typeof(FK__ProgressState_lnk));
			}
		}

		
		/// <summary>
		/// The 50-character limit is not enforced here; nn_verifyData checks it at commit time.
		/// </summary>
		[NControlProperty(NControlPropertyTypes.DropDown, Ordinal=1)]
		[StringValue(Length=50)]
        public virtual System.String Email {
			get { return _fld__Email; }
			set
			{
				OdbClassHelper.CheckCPAssign(this, "Email", _fld__Email, value);
				
				_fld__Email = value;
				
				FirePropertyChanged("Email");
			}
		}

		
		[StringValue()]
        public virtual System.String Name {
			get { return _fld__Name; }
			set
			{
				OdbClassHelper.CheckAssign(this, "Name", _fld__Name, value);
				
				_fld__Name = value;
				
				FirePropertyChanged("Name");
			}
		}

		
		[DateValue()]
        public virtual System.DateTime FailedDate {
			get { return _fld__FailedDate; }
			set
			{
				OdbClassHelper.CheckAssign(this, "FailedDate", _fld__FailedDate, value);
				
				_fld__FailedDate = value;
				
				FirePropertyChanged("FailedDate");
			}
		}

		
		[StringValue()]
        public virtual System.String FailedReason {
			get { return _fld__FailedReason; }
			set
			{
				OdbClassHelper.CheckAssign(this, "FailedReason", _fld__FailedReason, value);
				
				_fld__FailedReason = value;
				
				FirePropertyChanged("FailedReason");
			}
		}

		
		[LinkTo(LinkFields="NewsletterId", Indexed=true, Constraint=ConstraintModes.Restrict)]
        public virtual ProgressState ProgressState_lnk {
			get 
			{ 
				// Guid.Empty stands for "no link". It resolves to null instead of looking up a
				// ProgressState whose key is the empty Guid.
				if (_fld__NewsletterId == System.Guid.Empty)
				{
					_fld__ProgressState_lnk.ResolveNull();
				}
				else
				{
					// Any other id is looked up through a ProgressState primary key built from
					// this object's provider and NewsletterId.
					_fld__ProgressState_lnk.Resolve(new ProgressState.PrimaryKey(((IOdbView)this).Provider, _fld__NewsletterId), this);
				}
				return _fld__ProgressState_lnk.Value; 
			}
			set 
			{ 
				OdbClassHelper.CheckLinkAssign(this, "ProgressState_lnk", _fld__ProgressState_lnk, value);

				// Assigning null clears the link by setting NewsletterId to Guid.Empty. Because
				// the NewsletterId setter is used, the change notification, link reset and
				// foreign-key update all happen.
				if (value == null)
				{
					NewsletterId = System.Guid.Empty;
				}
				else
				{
					// The linked object's first primary-key value is taken as the id. For example,
					// a ProgressState keyed by Guid g makes keys[0] == g, so NewsletterId becomes
					// g.
					object[] keys = ((IOdbClass)value).GetPrimaryKey().Keys();
					
					NewsletterId = ((System.Guid)keys[0]);
				}
			}
		}

		#endregion


		#region Methods and Properties
		
		// PROPERTY CHANGE NOTIFICATION

		
		[field: NonSerialized()]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		public virtual void FirePropertyChanged(string propertyName) 
		{ 
			// The event delegate is passed as it is, including when no handler is subscribed.
			OdbClassHelper.PropertyChanged(PropertyChanged, this, propertyName); 
		}


		// ODB PERSISTANCE (in SerializationInfo format)

		ObKey IOdbClass.GetPrimaryKey() 
		{
			// A key with either part missing is reported as a null key. For example, a
			// NewsletterId with a null Email gives the DBNull form, and only both values set gives
			// the two-part key.
			if (_fld__NewsletterId == System.Guid.Empty || _fld__Email == null)
			{
				return new PrimaryKey(nn_provider, DBNull.Value);
			}
			else
			{
				return new PrimaryKey(nn_provider, _fld__NewsletterId, _fld__Email);
			}
		}


		IOdbView IOdbView.LoadDSData(OdbSerializationLoad serInfo)
		{
			// Load runs in three steps: BeginLoadClass, copying the column values, then
			// EndLoadClass, which sets state, transaction, provider and cache through ref.
			OdbClassHelper.BeginLoadClass(this, serInfo);

			nn_LoadDSData(serInfo);

			return OdbClassHelper.EndLoadClass(this, serInfo, ref nn_state, ref nn_transaction, ref nn_provider, ref nn_cache);
		}


		protected virtual void nn_LoadDSData(OdbSerializationLoad serInfo)
		{
            // The second argument chooses the copy: false fills the current _fld__ field and true
            // the _org__ original. Guid and date columns are converted through their attribute
            // helpers, and strings are cast directly.
            _fld__NewsletterId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("NewsletterId", false));
            _org__NewsletterId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("NewsletterId", true));
            _fld__Email = (System.String)serInfo.GetValue("Email", false);
            _org__Email = (System.String)serInfo.GetValue("Email", true);
            _fld__Name = (System.String)serInfo.GetValue("Name", false);
            _org__Name = (System.String)serInfo.GetValue("Name", true);
            _fld__FailedDate = DateValueAttribute.ValueFromDS(serInfo.GetValue("FailedDate", false));
            _org__FailedDate = DateValueAttribute.ValueFromDS(serInfo.GetValue("FailedDate", true));
            _fld__FailedReason = (System.String)serInfo.GetValue("FailedReason", false);
            _org__FailedReason = (System.String)serInfo.GetValue("FailedReason", true);
            // The loaded NewsletterId may differ from the one the link was resolved with.
            _fld__ProgressState_lnk.Unresolve();
		}
		void IOdbView.LoadedDSData(GroupLoader loader)
		{
			nn_LoadedDSData(loader);
		}


		protected virtual void nn_LoadedDSData(GroupLoader loader)
		{
			
			// JUST-IN-TIME PRELOAD
			
			if (LinkToAttribute.LoadedInGroup(loader, null) == true) { LinkToAttribute.PreloadLink(ProgressState_lnk); }
		}

		void IOdbView.SaveDSData(OdbSerializationSave serInfo)
		{
			OdbClassHelper.SaveClass(this, serInfo);

			nn_SaveDSData(serInfo);
		}


		protected virtual void nn_SaveDSData(OdbSerializationSave serInfo)
		{
            // Each column is written with both its current and original value plus its type. Guid
            // and date values are converted back with the same attribute helpers used on load.
            serInfo.SetValue("NewsletterId", this, GuidValueAttribute.ValueToDS(_fld__NewsletterId), GuidValueAttribute.ValueToDS(_org__NewsletterId), typeof(System.Guid));
            serInfo.SetValue("Email", this, _fld__Email, _org__Email, typeof(System.String));
            serInfo.SetValue("Name", this, _fld__Name, _org__Name, typeof(System.String));
            serInfo.SetValue("FailedDate", this, DateValueAttribute.ValueToDS(_fld__FailedDate), DateValueAttribute.ValueToDS(_org__FailedDate), typeof(System.DateTime));
            serInfo.SetValue("FailedReason", this, _fld__FailedReason, _org__FailedReason, typeof(System.String));
		}


		// ODB HANDLING (called by OdbClass)

		public virtual void Create(Transaction tran, OdbDataProvider provider, ObDataCache cache)
		{
			// The class has got a new provider (or it was created inside 'tran')

			nn_committed();

			// nn_committed runs first so the values the object was built with become its originals
			// before the helper records the new provider, cache and state.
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
			// nn_DeleteObject is an empty hook that overrides can fill. It runs before DeleteClass
			// changes the state.
			nn_DeleteObject();
			OdbClassHelper.DeleteClass(this, ref nn_state);
		}


		protected virtual void nn_DeleteObject()
		{
		}


		void IOdbClass.BeginCommit()
		{
			OdbClassHelper.VerifyClass(this);
			// After the helper's own checks, Email longer than 50 characters throws
			// LengthException. For example, a 51-character address fails the commit, while a null
			// Email passes.
			nn_verifyData();
		}
		protected virtual void nn_verifyData()
		{
			
			// Class attributes

			if (this.Email != null && this.Email.Length > 50)
				throw new LengthException("Email", 50);
			// Name and FailedReason carry no length limit.
		}


		void IOdbClass.Join(Transaction tran)
		{
			OdbClassHelper.JoinTransaction(this, tran, ref nn_transaction, ref nn_state);
		}


		void IOdbClass.Leave(Transaction tran, bool undo)
		{
			// The helper updates transaction and state first, then the field values are rolled
			// back or accepted. Only the undo path resets the ProgressState link, because only
			// that path can change NewsletterId.
			OdbClassHelper.LeaveTransaction(this, tran, undo, ref nn_transaction, ref nn_state);
				
			if (undo == true)
			{
				nn_undo();
			}
			else
			{
				nn_committed();
			}
		}


		protected virtual void nn_undo()
		{
			_fld__NewsletterId = _org__NewsletterId;
			_fld__Email = _org__Email;
			_fld__Name = _org__Name;
			_fld__FailedDate = _org__FailedDate;
			_fld__FailedReason = _org__FailedReason;
			_fld__ProgressState_lnk.Unresolve();
		}


		protected virtual void nn_committed()
		{
			_org__NewsletterId = _fld__NewsletterId;
			_org__Email = _fld__Email;
			_org__Name = _fld__Name;
			_org__FailedDate = _fld__FailedDate;
			_org__FailedReason = _fld__FailedReason;
		}


		// FOREIGN KEYS
		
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
			
			// Index 0 is the only foreign key, and any other index returns null. An empty
			// NewsletterId yields the DBNull form, the same as in the Type-based overload.
			switch(index)
			{
				
				case 0:
					if (_fld__NewsletterId == System.Guid.Empty)
					{
						return new FK__ProgressState_lnk(((IOdbView)this).Provider, DBNull.Value);
					}
					else
					{
						return new FK__ProgressState_lnk(((IOdbView)this).Provider, _fld__NewsletterId);
					}
				default:
					return null;
			}
		}
		protected virtual ObKey nn_GetForeignKey(System.Type keyType)
		{
			
			// Supply foreign keys

			if (keyType == typeof(FK__ProgressState_lnk))
			{
				if (_fld__NewsletterId == System.Guid.Empty)
				{
					return new FK__ProgressState_lnk(((IOdbView)this).Provider, DBNull.Value);
				}
				else
				{
					return new FK__ProgressState_lnk(((IOdbView)this).Provider, _fld__NewsletterId);
				}
			}
			// Any key type other than FK__ProgressState_lnk gets null.
			return null;
		}

		#endregion


		#region Primary Key
		
		/// <summary>
		/// A two-part key whose Keys() order (NewsletterId, Email) is the order the ObKey-copying
		/// constructor reads back. The DBNull constructor leaves both fields unset.
		/// </summary>
		public class PrimaryKey: ObKey
		{
			private System.Guid f__NewsletterId;
			private System.String f__Email;
			public PrimaryKey(OdbDataProvider _provider, System.Guid p__NewsletterId, System.String p__Email) : base(_provider)
			{
				this.f__NewsletterId = p__NewsletterId;
				this.f__Email = p__Email;
			}
			public PrimaryKey(ObKey key) : base(key)
			{
				object[] keys = key.Keys();
				
				this.f__NewsletterId = (System.Guid)keys[0];
				this.f__Email = (System.String)keys[1];
			}
			public PrimaryKey(OdbDataProvider _provider, DBNull _null) : base(_provider, _null)
			{
			}
			protected override bool KeysEqual(ObKey key)
			{
				
				// String == compares the Email values by content, so two separately built keys
				// with the same Guid and address are equal.
				return (this.f__NewsletterId == 
					((PrimaryKey)key).f__NewsletterId
					 && 
					this.f__Email == 
					((PrimaryKey)key).f__Email
					);
				
			}
			
			protected override int KeysHash()
			{
				
				// GetPrimaryKey builds this two-field form only when Email is non-null.
				return AddHash(
					this.f__NewsletterId.GetHashCode()
					, 
					this.f__Email.GetHashCode()
					);
					
			}
			
			public override object[] Keys()
			{
				
				object[] keys = new object[2];
				keys[0] = this.f__NewsletterId;
				keys[1] = this.f__Email;
				return keys;
				
			}
			
		}
		
		#endregion
		

		#region Foreign Keys
		
		/// <summary>
		/// A one-part key holding NewsletterId, matching the single Guid used to build
		/// ProgressState.PrimaryKey in the link getter.
		/// </summary>
		public class FK__ProgressState_lnk: ObKey
		{
			System.Guid f__NewsletterId;
			public FK__ProgressState_lnk(OdbDataProvider _provider, System.Guid p__NewsletterId) : base(_provider)
			{
				this.f__NewsletterId = p__NewsletterId;
			}
			public FK__ProgressState_lnk(ObKey key) : base(key)
			{
				object[] keys = key.Keys();
				
				this.f__NewsletterId = (System.Guid)keys[0];
			}
			public FK__ProgressState_lnk(OdbDataProvider _provider, DBNull _null) : base(_provider, _null)
			{
			}
			protected override bool KeysEqual(ObKey key)
			{
				
				return (
					this.f__NewsletterId == 
					((FK__ProgressState_lnk)key).f__NewsletterId
					);
			}
			
			protected override int KeysHash()
			{
				
				return this.f__NewsletterId.GetHashCode();
			}
			
			public override object[] Keys()
			{
				
				object[] keys = new object[1];
				keys[0] = this.f__NewsletterId;
				return keys;
				
			}
		}
		
		#endregion
		

        #endregion
    }
	
}
