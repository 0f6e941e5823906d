/*
 * Maps one row of the sf_Notif_GroupNewsletter table, which pairs a group with a newsletter within
 * one application, and exposes both ends as lazily resolved links. Each of the three key fields
 * keeps a current copy and an original copy. Setters notify listeners, drop the cached link and
 * refresh the matching foreign key. Loading and saving go through the serialization objects passed
 * in by the mapper. When a transaction is left, the originals either take the current values
 * (commit) or overwrite them (undo), and nested key classes give the primary and foreign keys
 * equality and hashing.
 */
using System;
using Nolics.ORMapper.Base;


namespace Telerik.Notifications.Data
{
	[NObject(TableName="sf_Notif_GroupNewsletter")]
	[DataSource]
	public class GroupNewsletter : Telerik.Newsletters.IGroupNewsletter, IOdbClass, IOdbView, System.ComponentModel.INotifyPropertyChanged
	{
		#region object implementation 
		/// <summary>
		/// Each _fld__ field holds the current value and its _org__ partner holds the value as of
		/// the last load or commit; nn_undo copies _org__ back and nn_committed copies _fld__
		/// forward.
		/// </summary>
		private System.Guid _fld__NewsletterId;
		private System.Guid _org__NewsletterId;
		private System.Guid _fld__GroupId;
		private System.Guid _org__GroupId;
		private System.String _fld__Application;
		private System.String _org__Application;
		/// <summary>
		/// Cached link targets; every write to a field they are keyed on calls Unresolve, so the
		/// next read of Group_lnk or Newsletter_lnk resolves again from the new key.
		/// </summary>
		private LinkToValue<Group> _fld__Group_lnk;
		private LinkToValue<Newsletter> _fld__Newsletter_lnk;
			
			/// <summary>
			/// Returns Group_lnk, so it is null whenever Application is null or GroupId is empty.
			/// </summary>
			public Telerik.Newsletters.IGroup Group
			{
				get
				{
					return this.Group_lnk;
				}
			}
			
			public Telerik.Newsletters.INewsletter Newsletter
			{
				get
				{
					return this.Newsletter_lnk;
				}
			}
			
		public GroupNewsletter()
		{
			OdbClassHelper.ContructClass(this);
		}
		
		
		//implementation of IOdbView interface
		private OdbDataProvider nn_provider;
		OdbDataProvider IOdbView.Provider { get { return nn_provider; } }
		private ObDataCache nn_cache;
		ObDataCache IOdbView.Cache { get { return nn_cache; } }
		private OdbObjectStates nn_state;
		OdbObjectStates IOdbClass.CurrentState
		{
			get
			{
				return nn_state;
			}
		}
		private Transaction nn_transaction;
		Transaction IOdbClass.CurrentTransaction 
		{
			get
			{
				return nn_transaction;
			}
		}
		//end implementation of IOdbView interface
			
		// Fields implementation 
		#region field NewsletterId implementation 
		[NControlProperty(NControlPropertyTypes.PrimaryKey)]
		[GuidValue]
		public virtual System.Guid NewsletterId
		{
			get
			{
				return _fld__NewsletterId;
			}
			set
			{
				// The check gets both the old and the new value, so it runs before the field is
				// overwritten.
				OdbClassHelper.CheckCPAssign(this, "NewsletterId", _fld__NewsletterId, value);
				_fld__NewsletterId = value;
				FirePropertyChanged("NewsletterId");
				// Drops the cached newsletter so a later read resolves the new id, then rebuilds
				// the newsletter foreign key.
				_fld__Newsletter_lnk.Unresolve();
				OdbClassHelper.UpdateFK(this, typeof(FK__Newsletter_lnk));
			}
		}

		#endregion
		#region field GroupId implementation 
		[NControlProperty(NControlPropertyTypes.PrimaryKey, Ordinal=1)]
		[GuidValue]
		public virtual System.Guid GroupId
		{
			get
			{
				return _fld__GroupId;
			}
			set
			{
				OdbClassHelper.CheckCPAssign(this, "GroupId", _fld__GroupId, value);
				_fld__GroupId = value;
				FirePropertyChanged("GroupId");
				_fld__Group_lnk.Unresolve();
				OdbClassHelper.UpdateFK(this, typeof(FK__Group_lnk));
			}
		}

		#endregion
		#region field Application implementation 
		[NControlProperty(NControlPropertyTypes.PrimaryKey, Ordinal=2)]
		[StringValue(Length=(50))]
		public virtual System.String Application
		{
			get
			{
				return _fld__Application;
			}
			set
			{
				OdbClassHelper.CheckCPAssign(this, "Application", _fld__Application, value);
				_fld__Application = value;
				// Application is part of both link keys, so both caches are dropped and both
				// foreign keys are rebuilt.
				FirePropertyChanged("Application");
				_fld__Group_lnk.Unresolve();
				OdbClassHelper.UpdateFK(this, typeof(FK__Group_lnk));
				_fld__Newsletter_lnk.Unresolve();
				OdbClassHelper.UpdateFK(this, typeof(FK__Newsletter_lnk));
			}
		}

		#endregion
		#region field Group_lnk implementation 
		[LinkTo(LinkFields="Application,GroupId", Indexed=true, Constraint=(ConstraintModes.None))]
		public virtual Group Group_lnk
		{
			get
			{
				// A missing part of the key means no link: with GroupId equal to Guid.Empty, the
				// getter resolves to null without a lookup.
				if (_fld__Application == null || _fld__GroupId == default(System.Guid))
				{
					_fld__Group_lnk.ResolveNull();
				}
				else
				{
					// Key order is Application then GroupId, matching LinkFields above.
					_fld__Group_lnk.Resolve(new Group.PrimaryKey(((IOdbView)this).Provider, _fld__Application, _fld__GroupId), this);
				}
				return _fld__Group_lnk.Value;
			}
			set
			{
				OdbClassHelper.CheckLinkAssign(this, "Group_lnk", _fld__Group_lnk, value);
				
				// Clearing also nulls the shared Application, so after Group_lnk = null,
				// Newsletter_lnk reads as null too, even though NewsletterId keeps its value.
				if (value == null)
				{
					this.Application = null;
					this.GroupId = default(System.Guid);
				}
				else
				{
					// Reads the target's key by position, index 0 as Application and index 1 as
					// GroupId. Writes go through the property setters, so each part fires its own
					// change event and foreign key update.
					object[] values = ((IOdbClass)value).GetPrimaryKey().Keys();
					this.Application = (System.String)values[0];
					this.GroupId = (System.Guid)values[1];
				}
			}
		}

		#endregion
		#region field Newsletter_lnk implementation 
		[LinkTo(LinkFields="Application,NewsletterId", Indexed=true, Constraint=(ConstraintModes.None))]
		public virtual Newsletter Newsletter_lnk
		{
			get
			{
				if (_fld__Application == null || _fld__NewsletterId == default(System.Guid))
				{
					_fld__Newsletter_lnk.ResolveNull();
				}
				else
				{
					_fld__Newsletter_lnk.Resolve(new Newsletter.PrimaryKey(((IOdbView)this).Provider, _fld__Application, _fld__NewsletterId), this);
				}
				return _fld__Newsletter_lnk.Value;
			}
			set
			{
				OdbClassHelper.CheckLinkAssign(this, "Newsletter_lnk", _fld__Newsletter_lnk, value);
				
				// Like the group link, clearing nulls Application and so also cuts the group link.
				if (value == null)
				{
					this.Application = null;
					this.NewsletterId = default(System.Guid);
				}
				else
				{
					// Index 0 is taken as Application and index 1 as NewsletterId; assigning a
					// newsletter can change Application and so repoint the group link as well.
					object[] values = ((IOdbClass)value).GetPrimaryKey().Keys();
					this.Application = (System.String)values[0];
					this.NewsletterId = (System.Guid)values[1];
				}
			}
		}

		#endregion

		// INotifyPropertyChanged implementation
		private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks the instance, so concurrent add and remove calls cannot lose a
			// handler when combining delegates.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.propertyChangedHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(this.propertyChangedHandler, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.propertyChangedHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(this.propertyChangedHandler, value);
			}
		}
		
		/// <summary>
		/// Passes the current handler chain to the helper; every key setter calls this after
		/// storing the new value.
		/// </summary>
		public virtual void FirePropertyChanged(string propertyName)
		{
			OdbClassHelper.PropertyChanged(this.propertyChangedHandler, this, propertyName);
		}

		// Object primary key 
		ObKey IOdbClass.GetPrimaryKey()
		{
			// If any of the three parts is empty, the key is built from DBNull instead. The part
			// order here is NewsletterId, GroupId, Application, unlike the link keys.
			if (_fld__NewsletterId == default(System.Guid) || _fld__GroupId == default(System.Guid) || _fld__Application == null) return new PrimaryKey(nn_provider, DBNull.Value);
			return new PrimaryKey(nn_provider, _fld__NewsletterId, _fld__GroupId, _fld__Application);
		}


		/// <summary>
		/// Order matters: begin the load, copy the column values, then let EndLoadClass fill state,
		/// transaction, provider and cache through the ref arguments and return the resulting view.
		/// </summary>
		IOdbView IOdbView.LoadDSData(OdbSerializationLoad serInfo)
		{
			OdbClassHelper.BeginLoadClass(this, serInfo);
			nn_LoadDSData(serInfo);
			return OdbClassHelper.EndLoadClass(this, serInfo, ref nn_state, ref nn_transaction, ref nn_provider, ref nn_cache);
		}

		protected virtual void nn_LoadDSData(OdbSerializationLoad serInfo)
		{
			// GetValue with false reads the current value and with true reads the original, so
			// both copies are restored from the data source.
			this._fld__NewsletterId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("NewsletterId", false));
			this._org__NewsletterId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("NewsletterId", true));
			this._fld__GroupId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("GroupId", false));
			this._org__GroupId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("GroupId", true));
			this._fld__Application = (System.String)serInfo.GetValue("Application", false);
			this._org__Application = (System.String)serInfo.GetValue("Application", true);
			// Links are dropped after the keys are replaced so no target cached under the old keys
			// survives.
			_fld__Group_lnk.Unresolve();
			_fld__Newsletter_lnk.Unresolve();
			
		}

		void IOdbView.LoadedDSData(GroupLoader loader)
		{
			nn_LoadedDSData(loader);
		}

		/// <summary>
		/// Only links that the loader lists by property name are preloaded, by reading the link
		/// property.
		/// </summary>
		protected virtual void nn_LoadedDSData(GroupLoader loader)
		{
			if (LinkToAttribute.LoadedInGroup(loader, "Group_lnk"))
				LinkToAttribute.PreloadLink(Group_lnk);
			if (LinkToAttribute.LoadedInGroup(loader, "Newsletter_lnk"))
				LinkToAttribute.PreloadLink(Newsletter_lnk);
			
		}
		/// <summary>
		/// Class-level data is saved first, then each key column with its current and original
		/// value.
		/// </summary>
		void IOdbView.SaveDSData(OdbSerializationSave serInfo)
		{
			OdbClassHelper.SaveClass(this, serInfo);
			nn_SaveDSData(serInfo);
		}

		protected virtual void nn_SaveDSData(OdbSerializationSave serInfo)
		{
			serInfo.SetValue("NewsletterId", this, GuidValueAttribute.ValueToDS(this._fld__NewsletterId), GuidValueAttribute.ValueToDS(this._org__NewsletterId), typeof(System.Guid));
			serInfo.SetValue("GroupId", this, GuidValueAttribute.ValueToDS(this._fld__GroupId), GuidValueAttribute.ValueToDS(this._org__GroupId), typeof(System.Guid));
			serInfo.SetValue("Application", this, this._fld__Application, this._org__Application, typeof(System.String));
		}
		// Create, Undelete, Delete
		public virtual void Create(Transaction tran, OdbDataProvider provider, ObDataCache cache)
		{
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

		/// <summary>
		/// The nn_DeleteObject hook runs before the helper changes the object state.
		/// </summary>
		public virtual void Delete()
		{
			nn_DeleteObject();
			OdbClassHelper.DeleteClass(this, ref nn_state);
		}

		protected virtual void nn_DeleteObject()
		{
		}

		/// <summary>
		/// Mapper-level verification runs first, then the class's own data checks.
		/// </summary>
		void IOdbClass.BeginCommit()
		{
			OdbClassHelper.VerifyClass(this);
			nn_verifyData();
		}

		protected virtual void nn_verifyData()
		{
			 // Application may be null here but not longer than 50 characters, matching its
			 // StringValue length; a 51-character value throws LengthException.
			 if (this.Application != null && this.Application.Length > 50) throw new LengthException("Application", 50);
			
		}

		// Transaction management
		void IOdbClass.Join(Transaction tran)
		{
			OdbClassHelper.JoinTransaction(this, tran, ref this.nn_transaction, ref this.nn_state);
		}

		/// <summary>
		/// The helper updates the transaction and state first, then the field copies are rolled
		/// back on undo or taken as the new originals otherwise.
		/// </summary>
		void IOdbClass.Leave(Transaction tran, bool undo)
		{
			OdbClassHelper.LeaveTransaction(this, tran, undo, ref this.nn_transaction, ref this.nn_state);
			if (undo)
			{
				nn_undo();
			}
			else
			{
				nn_committed();
			}
		}

		/// <summary>
		/// Links are dropped because restoring the keys may point them at different rows.
		/// </summary>
		protected virtual void nn_undo()
		{
			_fld__NewsletterId = _org__NewsletterId;
			_fld__GroupId = _org__GroupId;
			_fld__Application = _org__Application;
			_fld__Group_lnk.Unresolve();
			_fld__Newsletter_lnk.Unresolve();
		}

		protected virtual void nn_committed()
		{
			_org__NewsletterId = _fld__NewsletterId;
			_org__GroupId = _fld__GroupId;
			_org__Application = _fld__Application;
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
		/// Index 0 is the group key and 1 is the newsletter key; any other index gives null. A null
		/// Application or empty id gives a DBNull key.
		/// </summary>
		protected virtual ObKey nn_GetForeignKey(int index)
		{
			if (index == 0)
			{
				if (_fld__Application == null || _fld__GroupId == default(System.Guid)) return new FK__Group_lnk(((IOdbView)this).Provider, DBNull.Value);
				return new FK__Group_lnk(((IOdbView)this).Provider, _fld__Application, _fld__GroupId);
			}
			else if (index == 1)
			{
				if (_fld__Application == null || _fld__NewsletterId == default(System.Guid)) return new FK__Newsletter_lnk(((IOdbView)this).Provider, DBNull.Value);
				return new FK__Newsletter_lnk(((IOdbView)this).Provider, _fld__Application, _fld__NewsletterId);
			}
			else return null;
		}

		/// <summary>
		/// Same as the index form, but the key class is chosen by type; UpdateFK in the setters
		/// passes these types.
		/// </summary>
		protected virtual ObKey nn_GetForeignKey(Type keyType)
		{
			if (keyType == typeof(FK__Group_lnk))
			{
				if (_fld__Application == null || _fld__GroupId == default(System.Guid)) return new FK__Group_lnk(((IOdbView)this).Provider, DBNull.Value);
				return new FK__Group_lnk(((IOdbView)this).Provider, _fld__Application, _fld__GroupId);
			}
			else if (keyType == typeof(FK__Newsletter_lnk))
			{
				if (_fld__Application == null || _fld__NewsletterId == default(System.Guid)) return new FK__Newsletter_lnk(((IOdbView)this).Provider, DBNull.Value);
				return new FK__Newsletter_lnk(((IOdbView)this).Provider, _fld__Application, _fld__NewsletterId);
			}
			else return null;
		}

		/// <summary>
		/// Holds the primary key parts in the order NewsletterId, GroupId, Application. Keys
		/// returns them in that order, and the ObKey constructor reads them back at the same
		/// positions.
		/// </summary>
		public class PrimaryKey : ObKey
		{
			private System.Guid f__NewsletterId;
			private System.Guid f__GroupId;
			private System.String f__Application;
			public PrimaryKey(OdbDataProvider _provider, System.Guid p__NewsletterId, System.Guid p__GroupId, System.String p__Application)
			: base(_provider)
			{
				this.f__NewsletterId = p__NewsletterId;
				this.f__GroupId = p__GroupId;
				this.f__Application = p__Application;
			}

			public PrimaryKey(ObKey key)
			: base(key)
			{
				object[] values = key.Keys();
				this.f__NewsletterId = (System.Guid)values[0];
				this.f__GroupId = (System.Guid)values[1];
				this.f__Application = (System.String)values[2];
			}

			public PrimaryKey(OdbDataProvider _provider, System.DBNull _null)
			: base(_provider, _null)
			{
			}

			protected override bool KeysEqual(ObKey key)
			{
				// Casts directly to PrimaryKey and compares Application with the string operator,
				// so equal text counts as equal.
				return (this.f__NewsletterId == ((GroupNewsletter.PrimaryKey)key).f__NewsletterId) && 
				(this.f__GroupId == ((GroupNewsletter.PrimaryKey)key).f__GroupId) && 
				(this.f__Application == ((GroupNewsletter.PrimaryKey)key).f__Application);
			}
	
			protected override int KeysHash()
			{
				// Combines the three hashes in the same order as Keys.
				return ObKey.AddHash(ObKey.AddHash(f__NewsletterId.GetHashCode(),f__GroupId.GetHashCode()),f__Application.GetHashCode());
			}

			public override object[] Keys()
			{
				return new object[] { this.f__NewsletterId, this.f__GroupId, this.f__Application };
			}
		}

		/// <summary>
		/// Key for the group link, with parts Application then GroupId as in the LinkFields of
		/// Group_lnk.
		/// </summary>
		public class FK__Group_lnk : ObKey
		{
			private System.String f__Application;
			private System.Guid f__GroupId;
			public FK__Group_lnk(OdbDataProvider _provider, System.String p__Application, System.Guid p__GroupId)
			: base(_provider)
			{
				this.f__Application = p__Application;
				this.f__GroupId = p__GroupId;
			}

			public FK__Group_lnk(ObKey key)
			: base(key)
			{
				// Reads index 0 as Application and index 1 as GroupId, the order that Keys
				// produces.
				object[] values = key.Keys();
				this.f__Application = (System.String)values[0];
				this.f__GroupId = (System.Guid)values[1];
			}

			public FK__Group_lnk(OdbDataProvider _provider, System.DBNull _null)
			: base(_provider, _null)
			{
			}

			protected override bool KeysEqual(ObKey key)
			{
				return (this.f__Application == ((GroupNewsletter.FK__Group_lnk)key).f__Application) && 
				(this.f__GroupId == ((GroupNewsletter.FK__Group_lnk)key).f__GroupId);
			}
	
			protected override int KeysHash()
			{
				return ObKey.AddHash(f__Application.GetHashCode(),f__GroupId.GetHashCode());
			}

			public override object[] Keys()
			{
				return new object[] { this.f__Application, this.f__GroupId };
			}
		}

		/// <summary>
		/// Key for the newsletter link, with parts Application then NewsletterId as in the
		/// LinkFields of Newsletter_lnk.
		/// </summary>
		public class FK__Newsletter_lnk : ObKey
		{
			private System.String f__Application;
			private System.Guid f__NewsletterId;
			public FK__Newsletter_lnk(OdbDataProvider _provider, System.String p__Application, System.Guid p__NewsletterId)
			: base(_provider)
			{
				this.f__Application = p__Application;
				this.f__NewsletterId = p__NewsletterId;
			}

			public FK__Newsletter_lnk(ObKey key)
			: base(key)
			{
				// Reads index 0 as Application and index 1 as NewsletterId, matching Keys.
				object[] values = key.Keys();
				this.f__Application = (System.String)values[0];
				this.f__NewsletterId = (System.Guid)values[1];
			}

			public FK__Newsletter_lnk(OdbDataProvider _provider, System.DBNull _null)
			: base(_provider, _null)
			{
			}

			protected override bool KeysEqual(ObKey key)
			{
				return (this.f__Application == ((GroupNewsletter.FK__Newsletter_lnk)key).f__Application) && 
				(this.f__NewsletterId == ((GroupNewsletter.FK__Newsletter_lnk)key).f__NewsletterId);
			}
	
			protected override int KeysHash()
			{
				return ObKey.AddHash(f__Application.GetHashCode(),f__NewsletterId.GetHashCode());
			}

			public override object[] Keys()
			{
				return new object[] { this.f__Application, this.f__NewsletterId };
			}
		}
		#endregion
	}
}
