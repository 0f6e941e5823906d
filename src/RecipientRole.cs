using System;
using System.Text;
using Nolics.ORMapper.Base;

namespace Telerik.Notifications.Data
{
	#region Class RecipientRole

	/// <summary>
	/// A persistent class.
	/// </summary>
	[DataSource]
	[NObject(TableName="sf_Notif_RecipientRole")]
	public class RecipientRole : IRecipientRole , IOdbClass , IOdbView , System.ComponentModel.INotifyPropertyChanged
	{
		// implement internal functions
		private OdbDataProvider nn_provider;
		private ObDataCache nn_cache;
		private Transaction nn_transaction;
		private OdbObjectStates nn_state;
		
		#region + public INotifTemplate Template

        public INotifTemplate Template
        {
            get
            {
                return this.NotifTemplate_lnk;
            }
        }

		#endregion // + public INotifTemplate Template
	
		public RecipientRole()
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


//#region Values Application

		private string _fld__Application;
		private string _org__Application;
		/// <summary>
		/// Persistent property Application.
		/// </summary>
		/// 
		[StringValue(Length = 50)]
		[NControlProperty(NControlPropertyTypes.PrimaryKey)]
		public virtual string Application
		{
			get
			{
				return _fld__Application;
			}
			set
			{
				OdbClassHelper.CheckCPAssign(this, "Application", _fld__Application, value);
				_fld__Application = value;
				FirePropertyChanged("Application");
				_fld__NotifTemplate_lnk.Unresolve();
				OdbClassHelper.UpdateFK(this, typeof(FK__NotifTemplate_lnk));
			}
		}

//#endregion Values Application

//#region Values TemplateId

		private Guid _fld__TemplateId;
		private Guid _org__TemplateId;
		/// <summary>
		/// Persistent property TemplateId.
		/// </summary>
		/// 
		[GuidValue]
		[NControlProperty(NControlPropertyTypes.PrimaryKey, Ordinal = 1)]
		public virtual Guid TemplateId
		{
			get
			{
				return _fld__TemplateId;
			}
			set
			{
				OdbClassHelper.CheckCPAssign(this, "TemplateId", _fld__TemplateId, value);
				_fld__TemplateId = value;
				FirePropertyChanged("TemplateId");
				_fld__NotifTemplate_lnk.Unresolve();
				OdbClassHelper.UpdateFK(this, typeof(FK__NotifTemplate_lnk));
			}
		}

//#endregion Values TemplateId

//#region Values EventId

		private Guid _fld__EventId;
		private Guid _org__EventId;
		/// <summary>
		/// Persistent property EventId.
		/// </summary>
		/// 
		[GuidValue]
		[NControlProperty(NControlPropertyTypes.PrimaryKey, Ordinal = 2)]
		public virtual Guid EventId
		{
			get
			{
				return _fld__EventId;
			}
			set
			{
				OdbClassHelper.CheckCPAssign(this, "EventId", _fld__EventId, value);
				_fld__EventId = value;
				FirePropertyChanged("EventId");
				_fld__NotifTemplate_lnk.Unresolve();
				OdbClassHelper.UpdateFK(this, typeof(FK__NotifTemplate_lnk));
			}
		}

//#endregion Values EventId

//#region Values ModuleId

		private Guid _fld__ModuleId;
		private Guid _org__ModuleId;
		/// <summary>
		/// Persistent property ModuleId.
		/// </summary>
		/// 
		[GuidValue]
		[NControlProperty(NControlPropertyTypes.PrimaryKey, Ordinal = 3)]
		public virtual Guid ModuleId
		{
			get
			{
				return _fld__ModuleId;
			}
			set
			{
				OdbClassHelper.CheckCPAssign(this, "ModuleId", _fld__ModuleId, value);
				_fld__ModuleId = value;
				FirePropertyChanged("ModuleId");
				_fld__NotifTemplate_lnk.Unresolve();
				OdbClassHelper.UpdateFK(this, typeof(FK__NotifTemplate_lnk));
			}
		}

//#endregion Values ModuleId

//#region Values RoleName

		private string _fld__RoleName;
		private string _org__RoleName;
		/// <summary>
		/// Persistent property RoleName.
		/// </summary>
		/// 
		[StringValue(Length = 50)]
		[NControlProperty(NControlPropertyTypes.PrimaryKey, Ordinal = 4)]
		public virtual string RoleName
		{
			get
			{
				return _fld__RoleName;
			}
			set
			{
				OdbClassHelper.CheckCPAssign(this, "RoleName", _fld__RoleName, value);
				_fld__RoleName = value;
				FirePropertyChanged("RoleName");
			}
		}

//#endregion Values RoleName

//#region Links NotifTemplate_lnk

		private LinkToValue<NotifTemplate> _fld__NotifTemplate_lnk;
		/// <summary>
		/// Persistent property NotifTemplate_lnk.
		/// </summary>
		/// 
		[LinkTo(LinkFields = "Application,EventId,ModuleId,TemplateId", Indexed = true, Constraint = ConstraintModes.Regular)]
		public virtual NotifTemplate NotifTemplate_lnk
		{
			get
			{
				if (Application == null || EventId == Guid.Empty || ModuleId == Guid.Empty || TemplateId == Guid.Empty)
				{
					_fld__NotifTemplate_lnk.ResolveNull();
				}
				else
				{
					_fld__NotifTemplate_lnk.Resolve(new NotifTemplate.PrimaryKey(((IOdbView)this).Provider, Application, EventId, ModuleId, TemplateId), this);
				}
				return _fld__NotifTemplate_lnk.Value;
			}
			set
			{
				OdbClassHelper.CheckLinkAssign(this, "NotifTemplate_lnk", _fld__NotifTemplate_lnk, value);
				if (value == null)
				{
					Application = null;
					EventId = Guid.Empty;
					ModuleId = Guid.Empty;
					TemplateId = Guid.Empty;
				}
				else
				{
					Object[] key = ((IOdbClass)value).GetPrimaryKey().Keys();
					Application = (string)key[0];
					EventId = (Guid)key[1];
					ModuleId = (Guid)key[2];
					TemplateId = (Guid)key[3];
				}
			}
		}

//#endregion Links NotifTemplate_lnk


//#region System.ComponentModel.INotifyPropertyChanged

		private System.ComponentModel.PropertyChangedEventHandler			propertyChanged;

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				lock(this)
				{
					propertyChanged += value;
				}
			}
			remove
			{
				lock(this)
				{
					propertyChanged -= value;
				}
			}
		}

		public virtual void								FirePropertyChanged(string propertyName)
		{
			OdbClassHelper.PropertyChanged(propertyChanged, this, propertyName);
		}

//#endregion System.ComponentModel.INotifyPropertyChanged


//#region Primary Key
		public class PrimaryKey : ObKey
		{
			private string f__Application;
			private Guid f__TemplateId;
			private Guid f__EventId;
			private Guid f__ModuleId;
			private string f__RoleName;
			public PrimaryKey(OdbDataProvider _provider, string p__Application, Guid p__TemplateId, Guid p__EventId, Guid p__ModuleId, string p__RoleName)
			: base(_provider)
			{
				f__Application = p__Application;
				f__TemplateId = p__TemplateId;
				f__EventId = p__EventId;
				f__ModuleId = p__ModuleId;
				f__RoleName = p__RoleName;
			}

			public PrimaryKey(ObKey key)
			: base(key)
			{
				Object[] keys = key.Keys();
				f__Application = (string)keys[0];
				f__TemplateId = (Guid)keys[1];
				f__EventId = (Guid)keys[2];
				f__ModuleId = (Guid)keys[3];
				f__RoleName = (string)keys[4];
			}

			public PrimaryKey(OdbDataProvider _provider, DBNull _null)
			: base(_provider, _null)
			{
			}

			protected override bool KeysEqual(ObKey key)
			{
				return (f__Application == ((PrimaryKey)key).f__Application
					&& f__TemplateId == ((PrimaryKey)key).f__TemplateId
					&& f__EventId == ((PrimaryKey)key).f__EventId
					&& f__ModuleId == ((PrimaryKey)key).f__ModuleId
					&& f__RoleName == ((PrimaryKey)key).f__RoleName);
			}

			protected override int KeysHash()
			{
				return (AddHash(
					AddHash(
						AddHash(
							AddHash(
								f__Application.GetHashCode(),
								f__TemplateId.GetHashCode()
							), 
							f__EventId.GetHashCode()
						),
						f__ModuleId.GetHashCode()
					),
					f__RoleName.GetHashCode()
				));
			}

			public override object[] Keys()
			{
				Object[] keys = new Object[5];
				keys[0]=f__Application;
				keys[1]=f__TemplateId;
				keys[2]=f__EventId;
				keys[3]=f__ModuleId;
				keys[4]=f__RoleName;
				return keys;
			}

		}

//#endregion Primary Key

		ObKey IOdbClass.GetPrimaryKey()
		{
			if(Application == null || TemplateId == Guid.Empty || EventId == Guid.Empty || ModuleId == Guid.Empty || RoleName == null)
			{
				return new PrimaryKey(nn_provider, DBNull.Value);
			}
			else
			{
				return new PrimaryKey(nn_provider, Application, TemplateId, EventId, ModuleId, RoleName);
			}
		}

		IOdbView IOdbView.LoadDSData(OdbSerializationLoad serInfo)
		{
			OdbClassHelper.BeginLoadClass(this, serInfo);
			this.nn_LoadDSData(serInfo);
			return OdbClassHelper.EndLoadClass(this, serInfo, ref this.nn_state, ref this.nn_transaction, ref this.nn_provider, ref this.nn_cache);
		}
		
		protected virtual void nn_LoadDSData(OdbSerializationLoad serInfo)
		{
			_fld__Application = (string)serInfo.GetValue("Application", false);
			_org__Application = (string)serInfo.GetValue("Application", true);
			_fld__TemplateId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("TemplateId", false));
			_org__TemplateId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("TemplateId", true));
			_fld__EventId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("EventId", false));
			_org__EventId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("EventId", true));
			_fld__ModuleId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("ModuleId", false));
			_org__ModuleId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("ModuleId", true));
			_fld__RoleName = (string)serInfo.GetValue("RoleName", false);
			_org__RoleName = (string)serInfo.GetValue("RoleName", true);
			_fld__NotifTemplate_lnk.Unresolve();
		}

		void IOdbView.LoadedDSData(GroupLoader loader)
		{
			nn_LoadedDSData(loader);
		}

		protected virtual void nn_LoadedDSData(GroupLoader loader)
		{
			if(LinkToAttribute.LoadedInGroup(loader, null))
			{
				LinkToAttribute.PreloadLink(NotifTemplate_lnk);
			}
		}

		void IOdbView.SaveDSData(OdbSerializationSave serInfo)
		{
			OdbClassHelper.SaveClass(this, serInfo);
			nn_SaveDSData(serInfo);
		}

		protected virtual void nn_SaveDSData(OdbSerializationSave serInfo)
		{
			serInfo.SetValue("Application", this, _fld__Application, _org__Application, typeof(string));
			serInfo.SetValue("TemplateId", this, GuidValueAttribute.ValueToDS(_fld__TemplateId), GuidValueAttribute.ValueToDS(_org__TemplateId), typeof(Guid));
			serInfo.SetValue("EventId", this, GuidValueAttribute.ValueToDS(_fld__EventId), GuidValueAttribute.ValueToDS(_org__EventId), typeof(Guid));
			serInfo.SetValue("ModuleId", this, GuidValueAttribute.ValueToDS(_fld__ModuleId), GuidValueAttribute.ValueToDS(_org__ModuleId), typeof(Guid));
			serInfo.SetValue("RoleName", this, _fld__RoleName, _org__RoleName, typeof(string));
		}

		public virtual void Create(Transaction tran, OdbDataProvider provider, ObDataCache cache)
		{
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
			nn_DeleteObject();
			OdbClassHelper.DeleteClass(this, ref this.nn_state);
		}

		protected virtual void nn_DeleteObject()
		{
		}

		void IOdbClass.BeginCommit()
		{
			OdbClassHelper.VerifyClass(this);
			nn_verifyData();
		}

		protected virtual void nn_verifyData()
		{
			if((Application != null && Application.Length > 50))
			{
				throw new LengthException("Application", 50);
			}
			if((RoleName != null && RoleName.Length > 50))
			{
				throw new LengthException("RoleName", 50);
			}
		}

		void IOdbClass.Join(Transaction tran)
		{
			OdbClassHelper.JoinTransaction(this, tran, ref this.nn_transaction, ref this.nn_state);
		}

		void IOdbClass.Leave(Transaction tran, bool undo)
		{
			OdbClassHelper.LeaveTransaction(this, tran, undo, ref this.nn_transaction, ref this.nn_state);
			if (undo) nn_undo(); else nn_committed();
		}

		protected virtual void nn_undo()
		{
			_fld__Application = _org__Application;
			_fld__TemplateId = _org__TemplateId;
			_fld__EventId = _org__EventId;
			_fld__ModuleId = _org__ModuleId;
			_fld__RoleName = _org__RoleName;
			_fld__NotifTemplate_lnk.Unresolve();
		}

		protected virtual void nn_committed()
		{
			_org__Application = _fld__Application;
			_org__TemplateId = _fld__TemplateId;
			_org__EventId = _fld__EventId;
			_org__ModuleId = _fld__ModuleId;
			_org__RoleName = _fld__RoleName;
		}
		
		ObKey IOdbClass.GetForeignKey(int index)
		{
			return nn_GetForeignKey(index);
		}

		ObKey IOdbClass.GetForeignKey(Type keyType)
		{
			return nn_GetForeignKey(keyType);
		}

		protected virtual ObKey nn_GetForeignKey(int index)
		{
			if(index == 0)
			{
				if(Application == null || EventId == Guid.Empty || ModuleId == Guid.Empty || TemplateId == Guid.Empty)
				{
					return new FK__NotifTemplate_lnk(((IOdbView)this).Provider, DBNull.Value);
				}
				else
				{
					return new FK__NotifTemplate_lnk(((IOdbView)this).Provider, Application, EventId, ModuleId, TemplateId);
				}
			}
			return null;
		}

		protected virtual ObKey nn_GetForeignKey(Type keyType)
		{
			if(keyType == typeof(FK__NotifTemplate_lnk))
			{
				if(Application == null || EventId == Guid.Empty || ModuleId == Guid.Empty || TemplateId == Guid.Empty)
				{
					return new FK__NotifTemplate_lnk(((IOdbView)this).Provider, DBNull.Value);
				}
				else
				{
					return new FK__NotifTemplate_lnk(((IOdbView)this).Provider, Application, EventId, ModuleId, TemplateId);
				}
			}
			return null;
		}

		public class FK__NotifTemplate_lnk : ObKey
		{
			private string f__Application;
			private Guid f__EventId;
			private Guid f__ModuleId;
			private Guid f__TemplateId;
			public FK__NotifTemplate_lnk(OdbDataProvider _provider, string p__Application, Guid p__EventId, Guid p__ModuleId, Guid p__TemplateId)
			: base(_provider)
			{
				f__Application = p__Application;
				f__EventId = p__EventId;
				f__ModuleId = p__ModuleId;
				f__TemplateId = p__TemplateId;
			}

			public FK__NotifTemplate_lnk(ObKey key)
			: base(key)
			{
				Object[] keys = key.Keys();
				f__Application = (string)keys[0];
				f__EventId = (Guid)keys[1];
				f__ModuleId = (Guid)keys[2];
				f__TemplateId = (Guid)keys[3];
			}

			public FK__NotifTemplate_lnk(OdbDataProvider _provider, DBNull _null)
			: base(_provider, _null)
			{
			}

			protected override bool KeysEqual(ObKey key)
			{
				return (f__Application == ((FK__NotifTemplate_lnk)key).f__Application
					&& f__EventId == ((FK__NotifTemplate_lnk)key).f__EventId
					&& f__ModuleId == ((FK__NotifTemplate_lnk)key).f__ModuleId
					&& f__TemplateId == ((FK__NotifTemplate_lnk)key).f__TemplateId);
			}

			protected override int KeysHash()
			{
				return (AddHash(
					AddHash(
						AddHash(
							f__Application.GetHashCode(),
							f__EventId.GetHashCode()
						),
						f__ModuleId.GetHashCode()
					),
					f__TemplateId.GetHashCode()
				));
			}

			public override object[] Keys()
			{
				Object[] keys = new Object[4];
				keys[0]=f__Application;
				keys[1]=f__EventId;
				keys[2]=f__ModuleId;
				keys[3]=f__TemplateId;
				return keys;
			}

		}
	}

	#endregion // Class RecipientRole
}

namespace Telerik.Notifications.Data.Resources
{
	using System;
	using System.CodeDom.Compiler;


	/// <summary>
	///    A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	// This class was auto-generated by the StronglyTypedResourceBuilder
	// class via a tool like ResGen or Visual Studio.
	// To add or remove a member, edit your .ResX file then rerun ResGen
	// with the /str option, or rebuild your VS project.
	[GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute(), System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Messages
	{
		
		private static System.Resources.ResourceManager resourceMan;
		
		private static System.Globalization.CultureInfo resourceCulture;
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Messages()
		{
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Telerik.Notifications.Data.Resources.Messages", typeof(Messages).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}
		
		internal static string DefaultProviderDescription
		{
			get
			{
				return ResourceManager.GetString("DefaultProviderDescription", resourceCulture);
			}
		}
		
		internal static string ItemBelongsToOtherProvider
		{
			get
			{
				return ResourceManager.GetString("ItemBelongsToOtherProvider", resourceCulture);
			}
		}
		
		internal static string NotSupportedType
		{
			get
			{
				return ResourceManager.GetString("NotSupportedType", resourceCulture);
			}
		}
	}
}
