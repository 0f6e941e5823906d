/*
 * Maps one row of table sf_Notif_RecipientGroup, identified by five key fields, and links it to a
 * notification template and to a group through subsets of those fields. Each field has a current
 * copy (_fld) and an original copy (_org); setters change only the current copy, raise
 * PropertyChanged, drop the cached link and refresh the matching foreign key. Loading fills both
 * copies, saving writes both, and leaving a transaction either copies originals back (undo) or
 * current values forward (commit). Link getters resolve lazily by building the target's key from
 * the shared fields, and the nested key classes define equality and hashing for these tuples.
 */
using System;
using Nolics.ORMapper.Base;
using System.ComponentModel;
using Telerik.Newsletters;

namespace Telerik.Notifications.Data
{
	[NObject(TableName="sf_Notif_RecipientGroup")]
	[DataSource]
	public class RecipientGroup : IRecipientGroup, IOdbClass, IOdbView,INotifyPropertyChanged
	{
		/// <summary>
		/// Provider, cache, transaction and state are never assigned directly here; OdbClassHelper
		/// fills them through ref parameters in Create, Attach, LoadDSData, Join and Leave.
		/// </summary>
		private OdbDataProvider nn_provider;
		private ObDataCache nn_cache;
		private Transaction nn_transaction;
		private OdbObjectStates nn_state;
		/// <summary>
		/// _fld holds the value being edited and _org the value last loaded or committed; nn_undo
		/// copies _org into _fld and nn_committed does the reverse.
		/// </summary>
		private string _fld__Application;
		private string _org__Application;
		private System.Guid _fld__TemplateId;
		private System.Guid _org__TemplateId;
		private System.Guid _fld__ModuleId;
		private System.Guid _org__ModuleId;
		private System.Guid _fld__GroupId;
		private System.Guid _org__GroupId;
		private System.Guid _fld__EventId;
		private System.Guid _org__EventId;
		/// <summary>
		/// Application belongs to both link keys, so changing it invalidates NotifTemplate_lnk and
		/// Group_lnk; its 50-character limit is only enforced at commit in nn_verifyData.
		/// </summary>
		[NControlProperty(NControlPropertyTypes.PrimaryKey)]
		[StringValue(Length=50)]
		public virtual string Application
		{
			set
			{
				// The helper receives the old value, so it must run before the field is
				// overwritten.
				OdbClassHelper.CheckCPAssign(this , "Application" , _fld__Application , value);
				_fld__Application = value;
				FirePropertyChanged("Application");
				// Unresolving forces the next NotifTemplate_lnk read to look up the target again
				// with the new key instead of returning the cached object.
				_fld__NotifTemplate_lnk.Unresolve();
				OdbClassHelper.UpdateFK(this , typeof(FK__NotifTemplate_lnk));
				_fld__Group_lnk.Unresolve();
				OdbClassHelper.UpdateFK(this , typeof(FK__Group_lnk));
			}
			get
			{
				return _fld__Application;
			}
		}
		/// <summary>
		/// TemplateId is part of the template link only, so only that link is invalidated.
		/// </summary>
		[NControlProperty(NControlPropertyTypes.PrimaryKey, Ordinal=1)]
		[GuidValue]
		public virtual System.Guid TemplateId
		{
			set
			{
				OdbClassHelper.CheckCPAssign(this , "TemplateId" , _fld__TemplateId , value);
				_fld__TemplateId = value;
				FirePropertyChanged("TemplateId");
				_fld__NotifTemplate_lnk.Unresolve();
				OdbClassHelper.UpdateFK(this , typeof(FK__NotifTemplate_lnk));
			}
			get
			{
				return _fld__TemplateId;
			}
		}
		[NControlProperty(NControlPropertyTypes.PrimaryKey, Ordinal=2)]
		[GuidValue]
		public virtual System.Guid ModuleId
		{
			set
			{
				OdbClassHelper.CheckCPAssign(this , "ModuleId" , _fld__ModuleId , value);
				_fld__ModuleId = value;
				FirePropertyChanged("ModuleId");
				_fld__NotifTemplate_lnk.Unresolve();
				OdbClassHelper.UpdateFK(this , typeof(FK__NotifTemplate_lnk));
			}
			get
			{
				return _fld__ModuleId;
			}
		}
		/// <summary>
		/// GroupId is part of the group link only.
		/// </summary>
		[NControlProperty(NControlPropertyTypes.PrimaryKey, Ordinal=3)]
		[GuidValue]
		public virtual System.Guid GroupId
		{
			set
			{
				OdbClassHelper.CheckCPAssign(this , "GroupId" , _fld__GroupId , value);
				_fld__GroupId = value;
				FirePropertyChanged("GroupId");
				_fld__Group_lnk.Unresolve();
				OdbClassHelper.UpdateFK(this , typeof(FK__Group_lnk));
			}
			get
			{
				return _fld__GroupId;
			}
		}
		/// <summary>
		/// EventId is part of the template link only.
		/// </summary>
		[NControlProperty(NControlPropertyTypes.PrimaryKey, Ordinal=4)]
		[GuidValue]
		public virtual System.Guid EventId
		{
			set
			{
				OdbClassHelper.CheckCPAssign(this , "EventId" , _fld__EventId , value);
				_fld__EventId = value;
				FirePropertyChanged("EventId");
				_fld__NotifTemplate_lnk.Unresolve();
				OdbClassHelper.UpdateFK(this , typeof(FK__NotifTemplate_lnk));
			}
			get
			{
				return _fld__EventId;
			}
		}
		/// <summary>
		/// Cached target of the template link, filled lazily by the getter below.
		/// </summary>
		private LinkToValue<NotifTemplate> _fld__NotifTemplate_lnk;
		/// <summary>
		/// The link key order is Application, EventId, ModuleId, TemplateId, which differs from
		/// this class's own primary key order.
		/// </summary>
		[LinkTo(LinkFields="Application,EventId,ModuleId,TemplateId" , Indexed=true)]
		public virtual NotifTemplate NotifTemplate_lnk
		{
			set
			{
				OdbClassHelper.CheckLinkAssign(this , "NotifTemplate_lnk" , _fld__NotifTemplate_lnk , value);
				// Clearing goes through the property setters, so each field raises
				// PropertyChanged. Clearing Application also empties the Group_lnk key, so
				// Group_lnk then resolves to null as well.
				if ( value == null )
				{
					Application = null;
					EventId = default(System.Guid);
					ModuleId = default(System.Guid);
					TemplateId = default(System.Guid);
				}
				else
				{
					// Target key values are read by position (0 Application, 1 EventId, 2
					// ModuleId, 3 TemplateId), so this depends on NotifTemplate's primary key
					// having that order.
					object[] keys =  ((IOdbClass)value).GetPrimaryKey().Keys();
					Application = ((string) keys[0]);
					EventId = ((System.Guid) keys[1]);
					ModuleId = ((System.Guid) keys[2]);
					TemplateId = ((System.Guid) keys[3]);
				}
			}
			get
			{
				// If any part is missing, the link resolves to null without a lookup; for example,
				// TemplateId equal to Guid.Empty makes the getter return the null-resolved value
				// even when the other three fields are set.
				if ( _fld__Application == null || _fld__EventId == default(System.Guid) || _fld__ModuleId == default(System.Guid) || _fld__TemplateId == default(System.Guid) )
				{
					_fld__NotifTemplate_lnk.ResolveNull();
					return _fld__NotifTemplate_lnk.Value;
				}
				_fld__NotifTemplate_lnk.Resolve(new NotifTemplate.PrimaryKey(((IOdbView)(this)).Provider, _fld__Application, _fld__EventId, _fld__ModuleId, _fld__TemplateId) , this);
				return _fld__NotifTemplate_lnk.Value;
			}
		}
		/// <summary>
		/// Exposes the group link through the IGroup interface; reading it triggers Group_lnk
		/// resolution.
		/// </summary>
		public Telerik.Newsletters.IGroup Group
		{
			get
			{
				return Group_lnk;
			}
		}
		/// <summary>
		/// Exposes the template link through INotifTemplate; reading it resolves NotifTemplate_lnk.
		/// </summary>
		public INotifTemplate Template
		{
			get
			{
				return NotifTemplate_lnk;
			}
		}
		/// <summary>
		/// Cached target of the group link, keyed by Application and GroupId.
		/// </summary>
		private LinkToValue<Group> _fld__Group_lnk;
		[LinkTo(LinkFields="Application,GroupId" , Indexed=true)]
		public virtual Group Group_lnk
		{
			set
			{
				OdbClassHelper.CheckLinkAssign(this , "Group_lnk" , _fld__Group_lnk , value);
				// A null group also clears the shared Application field, which leaves
				// NotifTemplate_lnk unresolvable as well.
				if ( value == null )
				{
					Application = null;
					GroupId = default(System.Guid);
				}
				else
				{
					// Index 0 is read as Application and index 1 as GroupId, matching Group's
					// primary key order.
					object[] keys =  ((IOdbClass)value).GetPrimaryKey().Keys();
					Application = ((string) keys[0]);
					GroupId = ((System.Guid) keys[1]);
				}
			}
			get
			{
				// An Application of null or a GroupId of Guid.Empty resolves the link to null
				// without querying.
				if ( _fld__Application == null || _fld__GroupId == default(System.Guid) )
				{
					_fld__Group_lnk.ResolveNull();
					return _fld__Group_lnk.Value;
				}
				_fld__Group_lnk.Resolve(new Group.PrimaryKey(((IOdbView)(this)).Provider, _fld__Application, _fld__GroupId) , this);
				return _fld__Group_lnk.Value;
			}
		}
		public RecipientGroup()
		{
			OdbClassHelper.ContructClass(this);
		}
		OdbDataProvider IOdbView.Provider
		{
			get
			{
				return nn_provider; 
			}
		}
		ObDataCache IOdbView.Cache
		{
			get
			{
				return nn_cache; 
			}
		}
		OdbObjectStates IOdbClass.CurrentState
		{
			get
			{
				return nn_state; 
			}
		}
		Transaction IOdbClass.CurrentTransaction
		{
			get
			{
				return nn_transaction; 
			}
		}
		/// <summary>
		/// Returns a null key when any of the five parts is missing; for example, a row with all
		/// Guids set but Application null gets a DBNull key.
		/// </summary>
		ObKey IOdbClass.GetPrimaryKey()
		{
			if (_fld__Application == null || _fld__TemplateId == default(System.Guid) || _fld__ModuleId == default(System.Guid) || _fld__GroupId == default(System.Guid) || _fld__EventId == default(System.Guid))
				return new PrimaryKey(nn_provider, DBNull.Value); 
			return new PrimaryKey(nn_provider, _fld__Application, _fld__TemplateId, _fld__ModuleId, _fld__GroupId, _fld__EventId);
		}
		/// <summary>
		/// The order is fixed: BeginLoadClass, then the field copy, then EndLoadClass, which sets
		/// state, transaction, provider and cache through its ref parameters and returns the
		/// resulting view.
		/// </summary>
		IOdbView IOdbView.LoadDSData(OdbSerializationLoad serInfo)
		{
			OdbClassHelper.BeginLoadClass(this , serInfo);
			nn_LoadDSData(serInfo);
			return OdbClassHelper.EndLoadClass(
			this , serInfo , ref nn_state ,
			ref nn_transaction , ref nn_provider , ref nn_cache);
		}
		protected virtual void nn_LoadDSData(OdbSerializationLoad serInfo)
		{
			// The flag selects the version read: false fills the current _fld copy, true fills the
			// _org copy.
			_fld__Application = (string) serInfo.GetValue( "Application" , false);
			_org__Application = (string) serInfo.GetValue( "Application" , true);
			// Guid columns go through GuidValueAttribute.ValueFromDS rather than a direct cast.
			_fld__TemplateId = GuidValueAttribute.ValueFromDS(serInfo.GetValue( "TemplateId" , false));
			_org__TemplateId = GuidValueAttribute.ValueFromDS(serInfo.GetValue( "TemplateId" , true));
			_fld__ModuleId = GuidValueAttribute.ValueFromDS(serInfo.GetValue( "ModuleId" , false));
			_org__ModuleId = GuidValueAttribute.ValueFromDS(serInfo.GetValue( "ModuleId" , true));
			_fld__GroupId = GuidValueAttribute.ValueFromDS(serInfo.GetValue( "GroupId" , false));
			_org__GroupId = GuidValueAttribute.ValueFromDS(serInfo.GetValue( "GroupId" , true));
			_fld__EventId = GuidValueAttribute.ValueFromDS(serInfo.GetValue( "EventId" , false));
			_org__EventId = GuidValueAttribute.ValueFromDS(serInfo.GetValue( "EventId" , true));
			// Fields were written directly, bypassing the setters, so both cached links are
			// dropped here explicitly.
			_fld__NotifTemplate_lnk.Unresolve();
			_fld__Group_lnk.Unresolve();
		}
		void IOdbView.LoadedDSData(GroupLoader loader)
		{
			nn_LoadedDSData(loader);
		}
		/// <summary>
		/// Overridable hook run after a group load; reading each link property resolves it before
		/// preloading.
		/// </summary>
		protected virtual void nn_LoadedDSData(GroupLoader loader)
		{
			if ( LinkToAttribute.LoadedInGroup(loader, null) )
				LinkToAttribute.PreloadLink(NotifTemplate_lnk);
			if ( LinkToAttribute.LoadedInGroup(loader, null) )
				LinkToAttribute.PreloadLink(Group_lnk);
		}
		void IOdbView.SaveDSData(OdbSerializationSave serInfo)
		{
			OdbClassHelper.SaveClass(this , serInfo);
			nn_SaveDSData(serInfo);
		}
		/// <summary>
		/// Both the current and original values are written, so the mapper receives old and new
		/// values side by side.
		/// </summary>
		protected virtual void nn_SaveDSData(OdbSerializationSave serInfo)
		{
			serInfo.SetValue( "Application" , this , _fld__Application , _org__Application , typeof(string));
			serInfo.SetValue( "TemplateId" , this , GuidValueAttribute.ValueToDS(_fld__TemplateId) , GuidValueAttribute.ValueToDS(_org__TemplateId) , typeof(System.Guid));
			serInfo.SetValue( "ModuleId" , this , GuidValueAttribute.ValueToDS(_fld__ModuleId) , GuidValueAttribute.ValueToDS(_org__ModuleId) , typeof(System.Guid));
			serInfo.SetValue( "GroupId" , this , GuidValueAttribute.ValueToDS(_fld__GroupId) , GuidValueAttribute.ValueToDS(_org__GroupId) , typeof(System.Guid));
			serInfo.SetValue( "EventId" , this , GuidValueAttribute.ValueToDS(_fld__EventId) , GuidValueAttribute.ValueToDS(_org__EventId) , typeof(System.Guid));
		}
		/// <summary>
		/// nn_committed runs first, so the originals equal the values assigned before creation; a
		/// later undo then restores those values.
		/// </summary>
		public virtual void Create(Transaction tran , OdbDataProvider provider , ObDataCache cache)
		{
			nn_committed();
			OdbClassHelper.CreateClass(this , tran , provider , cache ,
			ref nn_state , ref nn_provider , ref nn_cache);
		}
		void IOdbClass.Undelete()
		{
			OdbClassHelper.UndeleteClass(this , ref nn_state);
		}
		void IOdbView.Attach(OdbDataProvider provider , ObDataCache cache)
		{
			OdbClassHelper.AttachProvider(this , provider , cache ,
			ref nn_state , ref nn_provider , ref nn_cache);
		}
		/// <summary>
		/// nn_DeleteObject runs before DeleteClass; it is empty here and exists as an override
		/// point.
		/// </summary>
		public virtual void Delete()
		{
			nn_DeleteObject();
			OdbClassHelper.DeleteClass(this , ref nn_state);
		}
		protected virtual void nn_DeleteObject()
		{
		}
		/// <summary>
		/// Called before commit: helper verification first, then this class's own field checks.
		/// </summary>
		void IOdbClass.BeginCommit()
		{
			OdbClassHelper.VerifyClass(this);
			nn_verifyData();
		}
		/// <summary>
		/// Only Application has a check; null passes, and 51 or more characters throw
		/// LengthException with the limit 50 taken from its StringValue attribute.
		/// </summary>
		protected virtual void nn_verifyData()
		{
			if ( Application != null && Application.Length > 50 )
				throw new LengthException("Application" , 50);
		}
		void IOdbClass.Join(Transaction tran)
		{
			OdbClassHelper.JoinTransaction(this , tran , 
			ref nn_transaction , ref nn_state);
		}
		/// <summary>
		/// The helper updates transaction and state first; after that the field copies are either
		/// rolled back or accepted.
		/// </summary>
		void IOdbClass.Leave(Transaction tran , bool undo)
		{
			OdbClassHelper.LeaveTransaction(this , tran , undo , 
			ref nn_transaction , ref nn_state);
			if ( undo )
				nn_undo();
			else
				nn_committed();
		}
		/// <summary>
		/// Restores the fields without going through the setters, so no PropertyChanged fires; the
		/// links are unresolved because their keys may have changed.
		/// </summary>
		protected virtual void nn_undo()
		{
			_fld__Application = _org__Application;
			_fld__TemplateId = _org__TemplateId;
			_fld__ModuleId = _org__ModuleId;
			_fld__GroupId = _org__GroupId;
			_fld__EventId = _org__EventId;
			_fld__NotifTemplate_lnk.Unresolve();
			_fld__Group_lnk.Unresolve();
		}
		/// <summary>
		/// Accepts the current values as the new baseline for later undo and for the original
		/// values written by SaveDSData.
		/// </summary>
		protected virtual void nn_committed()
		{
			_org__Application = _fld__Application;
			_org__TemplateId = _fld__TemplateId;
			_org__ModuleId = _fld__ModuleId;
			_org__GroupId = _fld__GroupId;
			_org__EventId = _fld__EventId;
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
		/// Index 0 is the template foreign key and index 1 the group key; any other index returns
		/// null. A missing part yields a DBNull key, the same rule the link getters use.
		/// </summary>
		protected virtual ObKey nn_GetForeignKey(int index)
		{
			if (index == 0) 
				if (_fld__Application == null || _fld__EventId == default(System.Guid) || _fld__ModuleId == default(System.Guid) || _fld__TemplateId == default(System.Guid))
					return new FK__NotifTemplate_lnk(((IOdbView)this).Provider, DBNull.Value); 
				else
					return new FK__NotifTemplate_lnk(((IOdbView)this).Provider, _fld__Application, _fld__EventId, _fld__ModuleId, _fld__TemplateId); 
			if (index == 1) 
				if (_fld__Application == null || _fld__GroupId == default(System.Guid))
					return new FK__Group_lnk(((IOdbView)this).Provider, DBNull.Value); 
				else
					return new FK__Group_lnk(((IOdbView)this).Provider, _fld__Application, _fld__GroupId); 
			return null;
		}
		/// <summary>
		/// Same selection as the index overload, keyed by the nested key type; an unknown type
		/// returns null.
		/// </summary>
		protected virtual ObKey nn_GetForeignKey(Type keyType)
		{
			if (keyType == typeof(FK__NotifTemplate_lnk))
				if (_fld__Application == null || _fld__EventId == default(System.Guid) || _fld__ModuleId == default(System.Guid) || _fld__TemplateId == default(System.Guid))
					return new FK__NotifTemplate_lnk(((IOdbView)this).Provider, DBNull.Value); 
				else
					return new FK__NotifTemplate_lnk(((IOdbView)this).Provider, _fld__Application, _fld__EventId, _fld__ModuleId, _fld__TemplateId); 
			if (keyType == typeof(FK__Group_lnk))
				if (_fld__Application == null || _fld__GroupId == default(System.Guid))
					return new FK__Group_lnk(((IOdbView)this).Provider, DBNull.Value); 
				else
					return new FK__Group_lnk(((IOdbView)this).Provider, _fld__Application, _fld__GroupId); 
			return null;
		}
		/// <summary>
		/// Value type for this row's identity, ordered Application, TemplateId, ModuleId, GroupId,
		/// EventId, the order GetPrimaryKey passes them.
		/// </summary>
		public class PrimaryKey : ObKey
		{ 
			private System.String f__Application;
			private System.Guid f__TemplateId;
			private System.Guid f__ModuleId;
			private System.Guid f__GroupId;
			private System.Guid f__EventId;
			public PrimaryKey(OdbDataProvider _provider, System.String p__Application, System.Guid p__TemplateId, System.Guid p__ModuleId, System.Guid p__GroupId, System.Guid p__EventId) : base(_provider)
			{
				f__Application = p__Application;
				f__TemplateId = p__TemplateId;
				f__ModuleId = p__ModuleId;
				f__GroupId = p__GroupId;
				f__EventId = p__EventId;
			}
			/// <summary>
			/// Copies by position from another key, which must return at least five values in this
			/// class's order.
			/// </summary>
			public PrimaryKey(ObKey key) : base(key)
			{
				object[] keyArray = key.Keys();
				f__Application = (System.String) keyArray[0];
				f__TemplateId = (System.Guid) keyArray[1];
				f__ModuleId = (System.Guid) keyArray[2];
				f__GroupId = (System.Guid) keyArray[3];
				f__EventId = (System.Guid) keyArray[4];
			}
			/// <summary>
			/// Represents a key with no value, used when any key part is missing.
			/// </summary>
			public PrimaryKey(OdbDataProvider _provider, DBNull _null) : base(_provider , _null)
			{
			}
			/// <summary>
			/// Compares all five parts; casting means the argument must be a PrimaryKey.
			/// </summary>
			protected override bool KeysEqual(ObKey key)
			{
				return f__Application == ((PrimaryKey)key).f__Application && f__TemplateId == ((PrimaryKey)key).f__TemplateId && f__ModuleId == ((PrimaryKey)key).f__ModuleId && f__GroupId == ((PrimaryKey)key).f__GroupId && f__EventId == ((PrimaryKey)key).f__EventId;
			}
			/// <summary>
			/// Hashes are combined left to right with AddHash, in the same field order as Keys().
			/// </summary>
			protected override int KeysHash()
			{
				return ObKey.AddHash(ObKey.AddHash(ObKey.AddHash(ObKey.AddHash(f__Application.GetHashCode() , f__TemplateId.GetHashCode()) , f__ModuleId.GetHashCode()) , f__GroupId.GetHashCode()) , f__EventId.GetHashCode());
			}
			public override object[] Keys()
			{
				return new object[]{f__Application,f__TemplateId,f__ModuleId,f__GroupId,f__EventId};
			}
		}
		/// <summary>
		/// Foreign key to NotifTemplate, ordered Application, EventId, ModuleId, TemplateId to
		/// match the LinkFields of NotifTemplate_lnk.
		/// </summary>
		public class FK__NotifTemplate_lnk : ObKey
		{ 
			private System.String f__Application;
			private System.Guid f__EventId;
			private System.Guid f__ModuleId;
			private System.Guid f__TemplateId;
			public FK__NotifTemplate_lnk(OdbDataProvider _provider, System.String p__Application, System.Guid p__EventId, System.Guid p__ModuleId, System.Guid p__TemplateId) : base(_provider)
			{
				f__Application = p__Application;
				f__EventId = p__EventId;
				f__ModuleId = p__ModuleId;
				f__TemplateId = p__TemplateId;
			}
			/// <summary>
			/// Expects at least four values in the order Application, EventId, ModuleId,
			/// TemplateId.
			/// </summary>
			public FK__NotifTemplate_lnk(ObKey key) : base(key)
			{
				object[] keyArray = key.Keys();
				f__Application = (System.String) keyArray[0];
				f__EventId = (System.Guid) keyArray[1];
				f__ModuleId = (System.Guid) keyArray[2];
				f__TemplateId = (System.Guid) keyArray[3];
			}
			public FK__NotifTemplate_lnk(OdbDataProvider _provider, DBNull _null) : base(_provider , _null)
			{
			}
			protected override bool KeysEqual(ObKey key)
			{
				return f__Application == ((FK__NotifTemplate_lnk)key).f__Application && f__EventId == ((FK__NotifTemplate_lnk)key).f__EventId && f__ModuleId == ((FK__NotifTemplate_lnk)key).f__ModuleId && f__TemplateId == ((FK__NotifTemplate_lnk)key).f__TemplateId;
			}
			protected override int KeysHash()
			{
				return ObKey.AddHash(ObKey.AddHash(ObKey.AddHash(f__Application.GetHashCode() , f__EventId.GetHashCode()) , f__ModuleId.GetHashCode()) , f__TemplateId.GetHashCode());
			}
			public override object[] Keys()
			{
				return new object[]{f__Application,f__EventId,f__ModuleId,f__TemplateId};
			}
		}
		/// <summary>
		/// Foreign key to Group, ordered Application then GroupId as in the LinkFields of
		/// Group_lnk.
		/// </summary>
		public class FK__Group_lnk : ObKey
		{ 
			private System.String f__Application;
			private System.Guid f__GroupId;
			public FK__Group_lnk(OdbDataProvider _provider, System.String p__Application, System.Guid p__GroupId) : base(_provider)
			{
				f__Application = p__Application;
				f__GroupId = p__GroupId;
			}
			public FK__Group_lnk(ObKey key) : base(key)
			{
				object[] keyArray = key.Keys();
				f__Application = (System.String) keyArray[0];
				f__GroupId = (System.Guid) keyArray[1];
			}
			public FK__Group_lnk(OdbDataProvider _provider, DBNull _null) : base(_provider , _null)
			{
			}
			protected override bool KeysEqual(ObKey key)
			{
				return f__Application == ((FK__Group_lnk)key).f__Application && f__GroupId == ((FK__Group_lnk)key).f__GroupId;
			}
			protected override int KeysHash()
			{
				return ObKey.AddHash(f__Application.GetHashCode() , f__GroupId.GetHashCode());
			}
			public override object[] Keys()
			{
				return new object[]{f__Application,f__GroupId};
			}
		}
		/// <summary>
		/// Backing delegate for PropertyChanged, handed to OdbClassHelper.PropertyChanged when a
		/// setter fires.
		/// </summary>
		private PropertyChangedEventHandler propertyChangedHandler;
		public event PropertyChangedEventHandler PropertyChanged
		{
			// The Synchronized option locks the accessor, so concurrent subscribe and unsubscribe
			// calls on one instance are serialized.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				propertyChangedHandler += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				propertyChangedHandler -= value;
			}

		}
		/// <summary>
		/// Called by every key setter after the field changes, so handlers see the new value.
		/// </summary>
		public virtual void FirePropertyChanged(string propertyName)
		{
			OdbClassHelper.PropertyChanged(propertyChangedHandler , this , propertyName);
		}
	}
}
