/*
 * Maps one row of the sf_Notif_SMTPSetting table to an object whose primary key is the pair
 * Application and SmtpSettingId. Each column keeps two copies: a current value (_fld__) that
 * property setters change, and an original value (_org__) holding the last loaded or committed
 * state. Loading fills both copies from the serializer and saving hands both back to it. Leaving a
 * transaction either rolls current values back to the originals or accepts them as the new
 * originals, while OdbClassHelper drives state, provider, cache and transaction bookkeeping
 * through ref parameters. A nested PrimaryKey type compares and hashes the two key parts, and an
 * empty Events query type over Event follows the class.
 */
#pragma warning disable 1591            // Ignore "Missing XML Comment" warning

namespace Telerik.Notifications.Data {

	using System;
	using System.Runtime.CompilerServices;

	using Nolics.ORMapper.Base;

	[NObject(TableName="sf_Notif_SMTPSetting")]
	[DataSource()]
	public class SMTPSetting : Telerik.Newsletters.ISMTPSetting, IOdbClass, IOdbView, System.ComponentModel.INotifyPropertyChanged {

		/// <summary>
		/// These four fields are written only by the OdbClassHelper calls that take them by ref
		/// (load, create, attach, undelete, delete, join, leave); the explicit interface getters
		/// just expose them.
		/// </summary>
		private OdbDataProvider nn_provider = null;
		private ObDataCache nn_cache = null;
		private Transaction nn_transaction = null;
		private OdbObjectStates nn_state;

		/// <summary> Public Default Contructor</summary>
		public SMTPSetting() {
			// All construction-time setup is delegated to the helper; the class sets no column
			// values here, so every column starts at its type default.
			OdbClassHelper.ContructClass(this);
		}


		/// <summary> Data provider  </summary>
		OdbDataProvider IOdbView.Provider {
			get { return nn_provider; }
		}

		/// <summary>   Database data cache</summary>
		ObDataCache IOdbView.Cache {
			get { return nn_cache; }
		}

		OdbObjectStates IOdbClass.CurrentState {
			get { return nn_state; }
		}

		Transaction IOdbClass.CurrentTransaction {
			get { return nn_transaction; }
		}

		/// <summary>
		/// Every column follows the same pair pattern: _fld__ is read and written by the property,
		/// and _org__ changes only through loading, nn_committed or nn_undo.
		/// </summary>
		private  String _fld__Application;
		private  String _org__Application;
		/// <summary> Key element, column Application </summary>
		[NControlProperty(NControlPropertyTypes.BrowseControlColumn)]
		[StringValue(Length=50)]
		virtual public  String Application {
			get {
				return _fld__Application;
			}

			set {
				// The assignment check runs before the field changes, so if it throws, the old
				// value stays and no change event fires; the two key columns use CheckCPAssign
				// while the others use CheckAssign.
				OdbClassHelper.CheckCPAssign(this, "Application", _fld__Application, value);
				_fld__Application = value;
				// The setter does not compare old and new values itself before raising the event.
				FirePropertyChanged("Application");
			}
		}

		private Guid _fld__SmtpSettingId;
		private Guid _org__SmtpSettingId;
		/// <summary> Key element, column SmtpSettingId </summary>
		[GuidValue(AutoGenGUID=true)]
		[NControlProperty(NControlPropertyTypes.BrowseControlColumn, Ordinal=1)]
		virtual public Guid SmtpSettingId {
			get {
				return _fld__SmtpSettingId;
			}

			set {
				OdbClassHelper.CheckCPAssign(this, "SmtpSettingId", _fld__SmtpSettingId, value);
				_fld__SmtpSettingId = value;
				FirePropertyChanged("SmtpSettingId");
			}
		}

		private  String _fld__SettingName;
		private  String _org__SettingName;
		/// <summary> Column SettingName </summary>
		[StringValue(Length=100)]
		virtual public  String SettingName {
			get {
				return _fld__SettingName;
			}

			set {
				// Non-key columns go through CheckAssign instead of the key-column check used by
				// Application and SmtpSettingId.
				OdbClassHelper.CheckAssign(this, "SettingName", _fld__SettingName, value);
				_fld__SettingName = value;
				FirePropertyChanged("SettingName");
			}
		}

		private  String _fld__Host;
		private  String _org__Host;
		/// <summary> Column Host </summary>
		[StringValue(Length=100)]
		virtual public  String Host {
			get {
				return _fld__Host;
			}

			set {
				OdbClassHelper.CheckAssign(this, "Host", _fld__Host, value);
				_fld__Host = value;
				FirePropertyChanged("Host");
			}
		}

		private  String _fld__Username;
		private  String _org__Username;
		/// <summary> Column Username </summary>
		[StringValue(Length=100)]
		virtual public  String Username {
			get {
				return _fld__Username;
			}

			set {
				OdbClassHelper.CheckAssign(this, "Username", _fld__Username, value);
				_fld__Username = value;
				FirePropertyChanged("Username");
			}
		}

		private  String _fld__Password;
		private  String _org__Password;
		/// <summary> Column Password </summary>
		[StringValue(Length=100)]
		virtual public  String Password {
			get {
				return _fld__Password;
			}

			set {
				OdbClassHelper.CheckAssign(this, "Password", _fld__Password, value);
				_fld__Password = value;
				FirePropertyChanged("Password");
			}
		}

		private DateTime _fld__TestDate;
		private DateTime _org__TestDate;
		/// <summary> Column TestDate </summary>
		[DateValue()]
		virtual public DateTime TestDate {
			// An unloaded, unset TestDate is DateTime's default value; load and save convert it
			// through DateValueAttribute rather than a direct cast.
			get {
				return _fld__TestDate;
			}

			set {
				OdbClassHelper.CheckAssign(this, "TestDate", _fld__TestDate, value);
				_fld__TestDate = value;
				FirePropertyChanged("TestDate");
			}
		}

		private  Boolean _fld__status;
		private  Boolean _org__status;
		/// <summary> Column status </summary>
		[BooleanValue()]
		virtual public  Boolean status {
			get {
				return _fld__status;
			}

			set {
				OdbClassHelper.CheckAssign(this, "status", _fld__status, value);
				_fld__status = value;
				FirePropertyChanged("status");
			}
		}

		private  Boolean _fld__SSL;
		private  Boolean _org__SSL;
		/// <summary> Column SSL </summary>
		[BooleanValue()]
		virtual public  Boolean SSL {
			get {
				return _fld__SSL;
			}

			set {
				OdbClassHelper.CheckAssign(this, "SSL", _fld__SSL, value);
				_fld__SSL = value;
				FirePropertyChanged("SSL");
			}
		}

		private  Boolean _fld__Active;
		private  Boolean _org__Active;
		/// <summary> Column Active </summary>
		[BooleanValue()]
		virtual public  Boolean Active {
			get {
				return _fld__Active;
			}

			set {
				OdbClassHelper.CheckAssign(this, "Active", _fld__Active, value);
				_fld__Active = value;
				FirePropertyChanged("Active");
			}
		}

		private  Int32 _fld__Port;
		private  Int32 _org__Port;
		/// <summary> Column Port </summary>
		[IntegerValue()]
		virtual public  Int32 Port {
			get {
				return _fld__Port;
			}

			set {
				OdbClassHelper.CheckAssign(this, "Port", _fld__Port, value);
				_fld__Port = value;
				FirePropertyChanged("Port");
			}
		}

		#region INotifyPropertyChanged event Implementation
		/// <summary>
		/// Handlers are kept in propertyChangedHandler, which FirePropertyChanged passes to the helper.
		/// </summary>
		private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;

		/// <summary>This event raised each time property value is changed.</summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance, so concurrent add and remove calls cannot lose
			// a handler when the delegate is combined or removed.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				propertyChangedHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				propertyChangedHandler -= value;
			}
		}

		/// <summary>Method will call OnPropertyChanged when invoked.</summary>
		/// <param name="propertyName">Name of Property</param>
		///
		virtual public void FirePropertyChanged(System.String propertyName)
		{
			// The current delegate is passed as it is, and it is null while no handler is
			// subscribed.
			OdbClassHelper.PropertyChanged(propertyChangedHandler, this, propertyName);
		}
		#endregion //INotifyPropertyChanged event Implementation

		ObKey IOdbClass.GetPrimaryKey() {
			// A key part counts as missing only when Application is null or the GUID is empty; an
			// empty string Application still yields a full key. For example, an object built with
			// new SMTPSetting() and not yet created has an empty GUID and so gets the DBNull key.
			if (this._fld__Application == null || this._fld__SmtpSettingId == default(System.Guid))
				return new PrimaryKey(nn_provider, System.DBNull.Value);
			return new PrimaryKey(nn_provider, this._fld__Application, this._fld__SmtpSettingId);
		}

		IOdbView IOdbView.LoadDSData(OdbSerializationLoad serInfo) {
			OdbClassHelper.BeginLoadClass(this, serInfo);
			// Fields
			this.nn_LoadDSData(serInfo);
			// The IOdbView returned is whatever EndLoadClass yields, not necessarily this, and the
			// ref arguments let the helper set state, transaction, provider and cache after the
			// fields are read.
			return OdbClassHelper.EndLoadClass(this, serInfo, ref this.nn_state, ref this.nn_transaction, ref this.nn_provider, ref this.nn_cache);
		}

		/// <summary>
		/// Each column is read twice: the false flag fills the current field and the true flag
		/// fills the original field, so a freshly loaded object starts with both copies set from
		/// the data source.
		/// </summary>
		protected  virtual void nn_LoadDSData(OdbSerializationLoad serInfo) {
			// Fields
			this._fld__Application = (System.String)serInfo.GetValue("Application", false);
			this._org__Application = (System.String)serInfo.GetValue("Application", true);
			// Non-string columns pass through their attribute's ValueFromDS conversion, while
			// strings are cast directly.
			this._fld__SmtpSettingId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("SmtpSettingId", false));
			this._org__SmtpSettingId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("SmtpSettingId", true));
			this._fld__SettingName = (System.String)serInfo.GetValue("SettingName", false);
			this._org__SettingName = (System.String)serInfo.GetValue("SettingName", true);
			this._fld__Host = (System.String)serInfo.GetValue("Host", false);
			this._org__Host = (System.String)serInfo.GetValue("Host", true);
			this._fld__Username = (System.String)serInfo.GetValue("Username", false);
			this._org__Username = (System.String)serInfo.GetValue("Username", true);
			this._fld__Password = (System.String)serInfo.GetValue("Password", false);
			this._org__Password = (System.String)serInfo.GetValue("Password", true);
			this._fld__TestDate = DateValueAttribute.ValueFromDS(serInfo.GetValue("TestDate", false));
			this._org__TestDate = DateValueAttribute.ValueFromDS(serInfo.GetValue("TestDate", true));
			this._fld__status = BooleanValueAttribute.ValueFromDS(serInfo.GetValue("status", false));
			this._org__status = BooleanValueAttribute.ValueFromDS(serInfo.GetValue("status", true));
			this._fld__SSL = BooleanValueAttribute.ValueFromDS(serInfo.GetValue("SSL", false));
			this._org__SSL = BooleanValueAttribute.ValueFromDS(serInfo.GetValue("SSL", true));
			this._fld__Active = BooleanValueAttribute.ValueFromDS(serInfo.GetValue("Active", false));
			this._org__Active = BooleanValueAttribute.ValueFromDS(serInfo.GetValue("Active", true));
			this._fld__Port = IntegerValueAttribute.ValueFromDS(serInfo.GetValue("Port", false));
			this._org__Port = IntegerValueAttribute.ValueFromDS(serInfo.GetValue("Port", true));
		}

		void IOdbView.LoadedDSData(GroupLoader loader) {
			this.nn_LoadedDSData(loader);
		}

		/// <summary>
		/// Empty hook, called after group loading, that a subclass can override.
		/// </summary>
		protected  virtual void nn_LoadedDSData(GroupLoader loader) {
			
		}

		void IOdbView.SaveDSData(OdbSerializationSave serInfo) {
			// The helper's class-level save runs before any column value is written.
			OdbClassHelper.SaveClass(this, serInfo);
			// Fields
			this.nn_SaveDSData(serInfo);
		}

		protected  virtual void nn_SaveDSData(OdbSerializationSave serInfo) {
			// Fields
			serInfo.SetValue("Application", this, this._fld__Application, this._org__Application, typeof(string));
			serInfo.SetValue("SmtpSettingId", this, GuidValueAttribute.ValueToDS(this._fld__SmtpSettingId), GuidValueAttribute.ValueToDS(this._org__SmtpSettingId), typeof(System.Guid));
			serInfo.SetValue("SettingName", this, this._fld__SettingName, this._org__SettingName, typeof(string));
			serInfo.SetValue("Host", this, this._fld__Host, this._org__Host, typeof(string));
			serInfo.SetValue("Username", this, this._fld__Username, this._org__Username, typeof(string));
			serInfo.SetValue("Password", this, this._fld__Password, this._org__Password, typeof(string));
			serInfo.SetValue("TestDate", this, DateValueAttribute.ValueToDS(this._fld__TestDate), DateValueAttribute.ValueToDS(this._org__TestDate), typeof(System.DateTime));
			// Booleans are converted with SaveAsBool, while the other typed columns use ValueToDS.
			serInfo.SetValue("status", this, BooleanValueAttribute.SaveAsBool(this._fld__status), BooleanValueAttribute.SaveAsBool(this._org__status), typeof(System.Boolean));
			serInfo.SetValue("SSL", this, BooleanValueAttribute.SaveAsBool(this._fld__SSL), BooleanValueAttribute.SaveAsBool(this._org__SSL), typeof(System.Boolean));
			serInfo.SetValue("Active", this, BooleanValueAttribute.SaveAsBool(this._fld__Active), BooleanValueAttribute.SaveAsBool(this._org__Active), typeof(System.Boolean));
			serInfo.SetValue("Port", this, IntegerValueAttribute.ValueToDS(this._fld__Port), IntegerValueAttribute.ValueToDS(this._org__Port), typeof(System.Int32));
		}

		/// <summary>
		/// Creates a new 'SMTPSetting' object in the data store.
		/// </summary>
		/// <param name="tran">The transaction for this operation.</param>
		/// <param name="provider">The data provider to use.</param>
		/// <param name="cache">The data cache to use.</param>
		virtual public void Create(Transaction tran, OdbDataProvider provider, ObDataCache cache) {
			// NOLICS: Initialize GUID
			if (this._fld__SmtpSettingId == default(System.Guid)) {
				// A GUID set by the caller before Create is kept; only Guid.Empty is replaced.
				this._fld__SmtpSettingId = System.Guid.NewGuid();
			}
			// Snapshotting before registration makes the originals equal the values being created,
			// including the new GUID, so a later undo returns to these values rather than to empty
			// ones.
			this.nn_committed();
			OdbClassHelper.CreateClass(this, tran, provider, cache, ref this.nn_state, ref this.nn_provider, ref this.nn_cache);
		}

		void IOdbClass.Undelete() {
			OdbClassHelper.UndeleteClass(this, ref this.nn_state);
		}

		void IOdbView.Attach(OdbDataProvider provider, ObDataCache cache) {
			OdbClassHelper.AttachProvider(this, provider, cache, ref this.nn_state, ref this.nn_provider, ref this.nn_cache);
		}

		/// <summary>
		/// Delete the 'SMTPSetting' object from the data store.
		/// </summary>
		virtual public void Delete() {
			// The overridable hook runs before the helper changes the object's state to deleted.
			this.nn_DeleteObject();
			OdbClassHelper.DeleteClass(this, ref this.nn_state);
		}

		protected  virtual void nn_DeleteObject() {
		}

		void IOdbClass.BeginCommit() {
			// Helper verification runs first, then the per-column length checks.
			OdbClassHelper.VerifyClass(this);
			// NOLICS: Verify column length
			this.nn_verifyData();
		}

		protected  virtual void nn_verifyData() {
			// Limits match the StringValue lengths on the properties: a 101-character Host throws
			// LengthException("Host", 100), a 100-character one passes, and a null value is
			// skipped; non-string columns are not checked.
			if (this.Application != null && this.Application.Length > 50) { throw new LengthException("Application", 50);}
			if (this.SettingName != null && this.SettingName.Length > 100) { throw new LengthException("SettingName", 100);}
			if (this.Host != null && this.Host.Length > 100) { throw new LengthException("Host", 100);}
			if (this.Username != null && this.Username.Length > 100) { throw new LengthException("Username", 100);}
			if (this.Password != null && this.Password.Length > 100) { throw new LengthException("Password", 100);}
		}

		void IOdbClass.Join(Transaction tran) {
			OdbClassHelper.JoinTransaction(this, tran, ref this.nn_transaction, ref this.nn_state);
		}

		void IOdbClass.Leave(Transaction tran, bool undo) {
			// The helper updates transaction and state first, and only then are the column values
			// rolled back or accepted.
			OdbClassHelper.LeaveTransaction(this, tran, undo, ref this.nn_transaction, ref this.nn_state);
			if (undo)
				this.nn_undo();
			else
				this.nn_committed();
		}

		/// <summary>
		/// Copies go straight to the fields, bypassing setters, so rollback raises no
		/// PropertyChanged events and runs no assignment checks; the key columns are restored too.
		/// </summary>
		protected  virtual void nn_undo() {
			this._fld__Application = this._org__Application;
			this._fld__SmtpSettingId = this._org__SmtpSettingId;
			this._fld__SettingName = this._org__SettingName;
			this._fld__Host = this._org__Host;
			this._fld__Username = this._org__Username;
			this._fld__Password = this._org__Password;
			this._fld__TestDate = this._org__TestDate;
			this._fld__status = this._org__status;
			this._fld__SSL = this._org__SSL;
			this._fld__Active = this._org__Active;
			this._fld__Port = this._org__Port;
		}

		/// <summary>
		/// After this, every original equals its current value, so a later undo only reverts
		/// changes made after this point.
		/// </summary>
		protected  virtual void nn_committed() {
			this._org__Application = this._fld__Application;
			this._org__SmtpSettingId = this._fld__SmtpSettingId;
			this._org__SettingName = this._fld__SettingName;
			this._org__Host = this._fld__Host;
			this._org__Username = this._fld__Username;
			this._org__Password = this._fld__Password;
			this._org__TestDate = this._fld__TestDate;
			this._org__status = this._fld__status;
			this._org__SSL = this._fld__SSL;
			this._org__Active = this._fld__Active;
			this._org__Port = this._fld__Port;
		}

		ObKey IOdbClass.GetForeignKey(int index) {
			return this.nn_GetForeignKey(index);
		}

		ObKey IOdbClass.GetForeignKey(System.Type keyType){
			return this.nn_GetForeignKey(keyType);
		}

		/// <summary>
		/// The class declares no foreign keys: both overloads return null for any argument.
		/// </summary>
		protected virtual ObKey nn_GetForeignKey(int index){
			return null;
		}

		protected virtual ObKey nn_GetForeignKey(System.Type keyType){
			return null;
		}

		#region Class PrimaryKey
		/// <summary>
		/// Key of two parts in a fixed order: Application first, then SmtpSettingId.
		/// </summary>
		public class PrimaryKey : ObKey 	{

			private System.String f__Application;
			private System.Guid f__SmtpSettingId;

			public PrimaryKey(OdbDataProvider _provider, System.String p__Application, System.Guid p__SmtpSettingId) : base(_provider) {
				this.f__Application = p__Application;
				this.f__SmtpSettingId = p__SmtpSettingId;
			}

			public PrimaryKey(ObKey key) : base(key) {
				// The source key's Keys() must hold a string at index 0 and a Guid at index 1, the
				// same order this class's Keys() produces; otherwise the cast or index fails.
				object[] k = key.Keys();
				this.f__Application = (System.String)k[0];
				this.f__SmtpSettingId = (System.Guid)k[1];
			}

			/// <summary>
			/// Builds the null key used when GetPrimaryKey finds a key part missing; both fields
			/// keep their defaults.
			/// </summary>
			public PrimaryKey(OdbDataProvider _provider, System.DBNull _null) : base(_provider, _null) {
			}

			protected override bool KeysEqual(ObKey key) {
				// The argument is cast to PrimaryKey, and the string == comparison is by value, so
				// two keys with equal text and the same GUID are equal.
				return this.f__Application == ((PrimaryKey)key).f__Application && this.f__SmtpSettingId == ((PrimaryKey)key).f__SmtpSettingId;
			}

			protected override int KeysHash() {
				// Combines the hashes of both parts with the base AddHash, so keys that are equal
				// under KeysEqual get the same hash.
				return AddHash(((this.f__Application).GetHashCode()), ((this.f__SmtpSettingId).GetHashCode()));
			}

			public override object[] Keys() {
				// Index order must match what the ObKey copy constructor reads back.
				object[] keys = new object[2];
				keys[0] = this.f__Application;
				keys[1] = this.f__SmtpSettingId;
				return keys;
			}
		}
		#endregion //Class PrimaryKey
	} // End class SMTPSetting


	#region Org collection 'Events'
	/// <summary>
	/// Declares a query type over Event and adds no members of its own.
	/// </summary>
	public class Events  : Nolics.ORMapper.Base.Query<Event> {}
	#endregion //Org collection: 'Events'
}
#pragma warning restore 1591    
