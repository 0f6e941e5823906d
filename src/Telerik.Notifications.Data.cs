/*
 * Maps a newsletter setting row onto an object managed by the Nolics OR mapper, along with empty
 * query classes. The row is keyed by a setting name of up to 20 characters and carries an active
 * flag. The mapper fills the object through LoadDSData, which reads a current and an original
 * value for each column, and the property setters check each assignment before raising
 * PropertyChanged. Create and a committed Leave copy the current values into the originals, and a
 * Leave with undo copies them back. BeginCommit checks the name length before the row is written,
 * and SaveDSData hands both copies to the serializer.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters;
using System.Runtime.CompilerServices;
using Nolics.ORMapper.Base;
using Telerik.Notifications.Data;

namespace Telerik.Notifications.Data {
	/// <summary>
	/// Query for Class NewsLetterSetting
	/// </summary>
	public class NewsLetterSettings : Query<NewsLetterSetting> {
	}
}
namespace Telerik.Notifications.Data {
	[DataSource, NObject(TableName="sf_Notif_NewsLetterSetting")]
	/// <summary>
	/// NewsLetterSetting
	/// </summary>
	public class NewsLetterSetting : Telerik.Newsletters.INewsLetterSetting,
		IOdbClass, IOdbView, INotifyPropertyChanged {
		#region "Odb Variables"
		/// <summary>
		/// Provider, cache, transaction and state are changed only through the ref arguments passed
		/// to OdbClassHelper in Create, Attach, LoadDSData, Join and Leave; no code here assigns
		/// them directly.
		/// </summary>
		OdbDataProvider			nn_provider = null;
		ObDataCache				nn_cache = null;
		Transaction				nn_transaction = null;
		OdbObjectStates			nn_state = OdbObjectStates.None;
		#endregion

		/// <summary>
		/// Primary Key Class for NewsLetterSetting
		/// </summary>
		public class PrimaryKey:ObKey {
			string		f__SettingName;
			public PrimaryKey( OdbDataProvider _provider, string p__SettingName ): base(_provider) {
				this.f__SettingName = p__SettingName;
			}
			/// <summary>
			/// Takes the setting name from element 0 of the other key's Keys(), so that key must
			/// hold a string (or null) at index 0.
			/// </summary>
			public PrimaryKey( ObKey key ): base(key) {
				object[]		r;
				r = key.Keys();
				this.f__SettingName = (string)r[0];
			}

			/// <summary>
			/// Used by GetPrimaryKey when the setting name is null; f__SettingName is left unset
			/// here.
			/// </summary>
			public PrimaryKey( OdbDataProvider _provider, System.DBNull _null ): base(_provider, _null) {
			}

			/// <summary>
			/// String == compares ordinally and case-sensitively, so "Daily" and "daily" are
			/// different keys.
			/// </summary>
			protected override  bool KeysEqual(ObKey key) {
				return this.f__SettingName == ((PrimaryKey)key).f__SettingName;
			}
			protected override  int KeysHash() {
				// The hash comes from the same string that KeysEqual compares, so equal keys hash
				// alike.
				return this.f__SettingName.GetHashCode();
			}
			public override  object[] Keys() {
				object[]		r;
				r = new Object[1];
				r[0] = this.f__SettingName;
				return r;
			}
		}

		public NewsLetterSetting(): base() {
			OdbClassHelper.ContructClass(this);
		}
		OdbDataProvider IOdbView.Provider {
			get {
				return nn_provider;
			}
		}
		ObDataCache IOdbView.Cache {
			get {
				return nn_cache;
			}
		}
		OdbObjectStates IOdbClass.CurrentState {
			get {
				return nn_state;
			}
		}
		Transaction IOdbClass.CurrentTransaction {
			get {
				return nn_transaction;
			}
		}
		#region "SettingName"
		string _fld__SettingName;
		/// <summary>
		/// Holds the value as of the last load or commit; nn_undo restores _fld__SettingName from
		/// it.
		/// </summary>
		string _org__SettingName;
		[ NControlProperty(NControlPropertyTypes.PrimaryKey), 
			StringValue(Length=20)]
		public virtual string SettingName {
			get {
				return _fld__SettingName;
			}

			set {
				// Called before the field changes, so the helper sees both the old and the new
				// value.
				OdbClassHelper.CheckCPAssign(this, "SettingName", _fld__SettingName, value);
				_fld__SettingName = value;
				// Raised after the store, so handlers read the new value.
				FirePropertyChanged("SettingName");
			}
		}
		#endregion
		#region "Active_FL"
		bool _fld__Active_FL;
		bool _org__Active_FL;
		[BooleanValue()]
		public virtual bool Active_FL {
			get {
				return _fld__Active_FL;
			}

			set {
				OdbClassHelper.CheckAssign(this, "Active_FL", _fld__Active_FL, value);
				_fld__Active_FL = value;
				FirePropertyChanged("Active_FL");
			}
		}
		#endregion

		#region "Property Changes"
		public event PropertyChangedEventHandler PropertyChanged;
		public virtual void FirePropertyChanged( string propertyName ) {
			OdbClassHelper.PropertyChanged(PropertyChanged, this, propertyName);
		}
		#endregion
		#region "Primary Keys"
		ObKey IOdbClass.GetPrimaryKey() {
			// A null name gives a key built from DBNull rather than a key holding a null string.
			if (_fld__SettingName == null) {
				return new NewsLetterSetting.PrimaryKey(nn_provider, System.DBNull.Value);
			}

			return new NewsLetterSetting.PrimaryKey(nn_provider, this._fld__SettingName);
		}
		#endregion

		#region "Load and Save DataSource"
		IOdbView IOdbView.LoadDSData(OdbSerializationLoad serInfo) {
			// The order matters: the load begins, the fields are filled, and then EndLoadClass
			// sets state, transaction, provider and cache and supplies the returned view.
			OdbClassHelper.BeginLoadClass(this, serInfo);
			nn_LoadDSData(serInfo);
			return(OdbClassHelper.EndLoadClass(this, serInfo, ref nn_state,
				ref nn_transaction, ref nn_provider, ref nn_cache));
		}
		protected virtual void nn_LoadDSData(OdbSerializationLoad serInfo) {
			// The false reads become the current fields and the true reads become the originals.
			this._fld__SettingName = (string)serInfo.GetValue("SettingName",false);
			this._org__SettingName = (string)serInfo.GetValue("SettingName",true);
			// ValueFromDS turns the stored column value into a bool.
			this._fld__Active_FL = BooleanValueAttribute.ValueFromDS(serInfo.GetValue("Active_FL",false));
			this._org__Active_FL = BooleanValueAttribute.ValueFromDS(serInfo.GetValue("Active_FL",true));
		}

		void IOdbView.LoadedDSData(GroupLoader loader) {
			nn_LoadedDSData( loader );
		}
		protected virtual void nn_LoadedDSData(GroupLoader loader) {
		}

		void IOdbView.SaveDSData(OdbSerializationSave serInfo) {
			OdbClassHelper.SaveClass(this, serInfo);
			nn_SaveDSData(serInfo);
		}
		protected virtual void nn_SaveDSData(OdbSerializationSave serInfo) {
			// Both the current and the original value are handed over for each column.
			serInfo.SetValue("SettingName", this, this._fld__SettingName, this._org__SettingName, typeof(string));
			serInfo.SetValue("Active_FL", this, BooleanValueAttribute.SaveAsBool(this._fld__Active_FL), BooleanValueAttribute.SaveAsBool(this._org__Active_FL), typeof(bool));
		}

		#endregion
		#region "Life Cycle"
		public virtual void Create( Transaction tran,  OdbDataProvider provider,
			ObDataCache cache ) {
			// Marking the values committed first means a later undo returns to the values set
			// before Create.
			this.nn_committed();
			OdbClassHelper.CreateClass(this, tran, provider, cache, ref nn_state,
				ref nn_provider, ref nn_cache);
		}
		void IOdbClass.Undelete() {
			OdbClassHelper.UndeleteClass(this, ref nn_state);
		}
		void IOdbView.Attach( OdbDataProvider provider, ObDataCache cache ) {
			OdbClassHelper.AttachProvider(this, provider, cache, ref nn_state,
				ref nn_provider, ref nn_cache);
		}
		public virtual void Delete() {
			nn_DeleteObject();
			OdbClassHelper.DeleteClass(this, ref nn_state);
		}
		#region " Delete object"
		/// <summary>
		/// Does nothing here; Delete calls it before DeleteClass changes the state.
		/// </summary>
		protected virtual void nn_DeleteObject() {
		}
		#endregion
		#endregion
		#region "Transaction"
		void IOdbClass.BeginCommit() {
			OdbClassHelper.VerifyClass(this);
			nn_verifyData();
		}
		#region "Begin Commit"
		protected virtual void nn_verifyData() {
			// A null name passes this check. A 21-character name throws
			// LengthException("SettingName", 20), which matches StringValue(Length=20).
			if (this.SettingName != null && this.SettingName.Length > 20) {
				throw new LengthException("SettingName", 20);
			}
		}
		#endregion

		void IOdbClass.Join( Transaction tran ) {
			OdbClassHelper.JoinTransaction(this, tran, ref nn_transaction, ref nn_state);
		}
		void IOdbClass.Leave( Transaction tran, bool undo ) {
			OdbClassHelper.LeaveTransaction(this, tran, undo, ref nn_transaction, ref nn_state);
			// Undo rolls the fields back to the originals; otherwise the current values become the
			// new originals.
			if (undo) {
				nn_undo();
			} else {
				nn_committed();
			}
		}
		protected virtual void nn_undo() {
			_fld__SettingName = _org__SettingName;
			_fld__Active_FL = _org__Active_FL;
		}
		protected virtual void nn_committed() {
			_org__SettingName = _fld__SettingName;
			_org__Active_FL = _fld__Active_FL;
		}
		#endregion
		#region "Foreign Keys"
		Nolics.ORMapper.Base.ObKey IOdbClass.GetForeignKey( int index ) {
			return nn_GetForeignKey( index );
		}
		Nolics.ORMapper.Base.ObKey IOdbClass.GetForeignKey( Type keyType ) {
			return nn_GetForeignKey( keyType );
		}
		/// <summary>
		/// The class has no foreign keys, so null is returned for any index or key type.
		/// </summary>
		protected virtual Nolics.ORMapper.Base.ObKey nn_GetForeignKey( int index ) {
			return null;
		}
		protected virtual Nolics.ORMapper.Base.ObKey nn_GetForeignKey( Type keyType ) {
			return null;
		}
		#endregion
	}
}


namespace Telerik.Notifications.Data {
	/// <summary>
	/// Query for Class NotifTemplate
	/// </summary>
	public class NotifTemplates : Query<NotifTemplate> {
	}
}
