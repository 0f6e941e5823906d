/*
 * Maps one row of sf_Notif_Variable: a string Value identified by the pair Application and Name.
 * Each column keeps two copies, the current value and the original one, which is the value as
 * loaded, created or last committed. The mapper fills both copies through LoadDSData and reads
 * both back through SaveDSData. A transaction calls BeginCommit to check lengths and then Leave.
 * On undo, Leave copies the originals back into the current fields; on commit, it makes the
 * current values the new originals.
 */
using System;
using System.ComponentModel;
using Nolics.ORMapper.Base;

namespace Telerik.Notifications.Data.Mailing {
	/// <summary>
	/// A named value of one application. Maps to table sf_Notif_Variable with Application and Name
	/// as the primary key columns.
	/// </summary>
	[DataSource, NObject(TableName="sf_Notif_Variable")]
	public class Variable : IOdbClass, IOdbView, INotifyPropertyChanged {
		#region "Odb Variables"
		/// <summary>
		/// These four are set only through the ref arguments of OdbClassHelper calls (load, create,
		/// attach, join and leave), never directly by this class.
		/// </summary>
		OdbDataProvider			nn_provider = null;
		ObDataCache				nn_cache = null;
		Transaction				nn_transaction = null;
		OdbObjectStates			nn_state = OdbObjectStates.None;
		#endregion

		/// <summary>
		/// Primary Key Class for Variable
		/// </summary>
		public class PrimaryKey:ObKey {
			string		f__Application;
			string		f__Name;
			public PrimaryKey( OdbDataProvider _provider, string p__Application, string p__Name ): base(_provider) {
				this.f__Application = p__Application;
				this.f__Name = p__Name;
			}
			/// <summary>
			/// Expects key.Keys() to give two strings in the order Application, Name, the same
			/// order that Keys() below returns.
			/// </summary>
			public PrimaryKey( ObKey key ): base(key) {
				object[]		r;
				r = key.Keys();
				this.f__Application = (string)r[0];
				this.f__Name = (string)r[1];
			}

			public PrimaryKey( OdbDataProvider _provider, System.DBNull _null ): base(_provider, _null) {
			}

			protected override  bool KeysEqual(ObKey key) {
				return this.f__Application == ((PrimaryKey)key).f__Application && this.f__Name == ((PrimaryKey)key).f__Name;
			}
			/// <summary>
			/// Calls GetHashCode on both fields, so both must be non-null; GetPrimaryKey builds the
			/// DBNull key instead whenever either one is null.
			/// </summary>
			protected override  int KeysHash() {
				return AddHash(this.f__Application.GetHashCode(), this.f__Name.GetHashCode());
			}
			public override  object[] Keys() {
				return new object[] { this.f__Application, this.f__Name };
			}
		}

		public Variable(): base() {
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
		#region "Application"
		string _fld__Application;
		/// <summary>
		/// The _org__ fields hold the value before the current changes; nn_undo restores them and
		/// nn_committed overwrites them.
		/// </summary>
		string _org__Application;
		[ NControlProperty(NControlPropertyTypes.PrimaryKey), 
			StringValue(Length=50)]
		public virtual string Application {
			get {
				return _fld__Application;
			}

			set {
				// The two key columns are checked with CheckCPAssign and Value with CheckAssign,
				// always before the field changes, so the check sees both the old value and the
				// new one.
				OdbClassHelper.CheckCPAssign(this, "Application", _fld__Application, value);
				_fld__Application = value;
				FirePropertyChanged("Application");
			}
		}
		#endregion
		#region "Name"
		string _fld__Name;
		string _org__Name;
		[ NControlProperty(NControlPropertyTypes.PrimaryKey, Ordinal=1), 
			StringValue(Length=50)]
		public virtual string Name {
			get {
				return _fld__Name;
			}

			set {
				OdbClassHelper.CheckCPAssign(this, "Name", _fld__Name, value);
				_fld__Name = value;
				FirePropertyChanged("Name");
			}
		}
		#endregion
		#region "Value"
		string _fld__Value;
		string _org__Value;
		[StringValue()]
		public virtual string Value {
			get {
				return _fld__Value;
			}

			set {
				OdbClassHelper.CheckAssign(this, "Value", _fld__Value, value);
				_fld__Value = value;
				FirePropertyChanged("Value");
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
			// With Application "app" and Name still null, the result is the null key, not a
			// half-filled one.
			if (_fld__Application == null || _fld__Name == null) {
				return new Variable.PrimaryKey(nn_provider, System.DBNull.Value);
			}

			return new Variable.PrimaryKey(nn_provider, this._fld__Application, this._fld__Name);
		}
		#endregion

		#region "Load and Save DataSource"
		IOdbView IOdbView.LoadDSData(OdbSerializationLoad serInfo) {
			OdbClassHelper.BeginLoadClass(this, serInfo);
			nn_LoadDSData(serInfo);
			// EndLoadClass sets state, transaction, provider and cache through the refs after the
			// fields are read, and its return value is the object the loader keeps.
			return(OdbClassHelper.EndLoadClass(this, serInfo, ref nn_state,
				ref nn_transaction, ref nn_provider, ref nn_cache));
		}
		protected virtual void nn_LoadDSData(OdbSerializationLoad serInfo) {
			this._fld__Application = (string)serInfo.GetValue("Application",false);
			// The second argument set to true asks for the original value, which goes into the
			// _org__ copy.
			this._org__Application = (string)serInfo.GetValue("Application",true);
			this._fld__Name = (string)serInfo.GetValue("Name",false);
			this._org__Name = (string)serInfo.GetValue("Name",true);
			this._fld__Value = (string)serInfo.GetValue("Value",false);
			this._org__Value = (string)serInfo.GetValue("Value",true);
		}

		void IOdbView.LoadedDSData(GroupLoader loader) {
			nn_LoadedDSData( loader );
		}
		/// <summary>
		/// Empty hook: this class has no links to resolve once a group of rows is loaded.
		/// </summary>
		protected virtual void nn_LoadedDSData(GroupLoader loader) {
		}

		void IOdbView.SaveDSData(OdbSerializationSave serInfo) {
			OdbClassHelper.SaveClass(this, serInfo);
			nn_SaveDSData(serInfo);
		}
		protected virtual void nn_SaveDSData(OdbSerializationSave serInfo) {
			// Both copies are handed over, so the mapper sees each column's value before and after
			// the changes.
			serInfo.SetValue("Application", this, this._fld__Application, this._org__Application, typeof(string));
			serInfo.SetValue("Name", this, this._fld__Name, this._org__Name, typeof(string));
			serInfo.SetValue("Value", this, this._fld__Value, this._org__Value, typeof(string));
		}

		#endregion
		#region "Life Cycle"
		public virtual void Create( Transaction tran,  OdbDataProvider provider,
			ObDataCache cache ) {
			// Takes a snapshot of the current values before registration, so an undo after Create
			// returns to the values held at creation instead of to nulls.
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
			OdbClassHelper.DeleteClass(this, ref nn_state);
		}
		#endregion
		#region "Transaction"
		void IOdbClass.BeginCommit() {
			OdbClassHelper.VerifyClass(this);
			nn_verifyData();
		}
		protected virtual void nn_verifyData() {
			// Mirrors StringValue(Length=50) on the key columns: a 51-character Name throws
			// LengthException("Name", 50), and null passes. Value has no limit and no check.
			if (this.Application != null && this.Application.Length > 50) {
				throw new LengthException("Application", 50);
			}
			if (this.Name != null && this.Name.Length > 50) {
				throw new LengthException("Name", 50);
			}
		}

		void IOdbClass.Join( Transaction tran ) {
			OdbClassHelper.JoinTransaction(this, tran, ref nn_transaction, ref nn_state);
		}
		void IOdbClass.Leave( Transaction tran, bool undo ) {
			// The helper updates transaction and state first; only then are the field copies
			// synced in the direction chosen by undo.
			OdbClassHelper.LeaveTransaction(this, tran, undo, ref nn_transaction, ref nn_state);
			if (undo) {
				nn_undo();
			} else {
				nn_committed();
			}
		}
		protected virtual void nn_undo() {
			_fld__Application = _org__Application;
			_fld__Name = _org__Name;
			_fld__Value = _org__Value;
		}
		protected virtual void nn_committed() {
			_org__Application = _fld__Application;
			_org__Name = _fld__Name;
			_org__Value = _fld__Value;
		}
		#endregion
		#region "Foreign Keys"
		/// <summary>
		/// Variable links to no other entity, so both overloads give null.
		/// </summary>
		ObKey IOdbClass.GetForeignKey( int index ) {
			return null;
		}
		ObKey IOdbClass.GetForeignKey( Type keyType ) {
			return null;
		}
		#endregion
	}
}
