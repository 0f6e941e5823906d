/*
 * Maps one row of the sf_Notif_TmpNewsletter table to an object whose persisted values live in
 * pairs of fields: a current `_fld__` value and an original `_org__` value. Property setters pass
 * each new value to an `OdbClassHelper` check, store it and raise `PropertyChanged`. `LoadDSData`
 * fills both halves of every pair from the serialization source, and `SaveDSData` hands both
 * halves back. During transactions, `Leave` either rolls the current values back to the originals
 * or adopts the current values as the new originals. `BeginCommit` enforces the string length
 * limits, and the nested `PrimaryKey` wraps the single `NewsletterId` `Guid` that identifies the
 * row.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

using Nolics.ORMapper.Base;
using System.ComponentModel;

namespace Telerik.Notifications.Data
{
	#region TempNewsletter
	/// <summary>
	/// Table-mapped entity; the interface implementations below route every lifecycle step through
	/// `OdbClassHelper` first and then call a protected virtual `nn_` hook, so subclasses can
	/// extend loading, saving, deleting, validation and undo.
	/// </summary>
	[DataSourceAttribute()]
	[NObjectAttribute(
		TableName="sf_Notif_TmpNewsletter")]
	public class TempNewsletter : Telerik.Newsletters.ITempNewsletter, IOdbClass, IOdbView, INotifyPropertyChanged
	{
		#region Fields
		/// <summary>
		/// Provider, cache, transaction and state are written only by the helper calls that receive
		/// them by ref (load, create, attach, join, leave, delete, undelete). They are exposed
		/// read-only through the explicit interface properties.
		/// </summary>
		private OdbDataProvider nn_provider;
		private ObDataCache nn_cache;
		private Transaction nn_transaction;
		private OdbObjectStates nn_state;


	#region NewsletterId
	
	/// <summary>
	/// Current value; `_org__NewsletterId` holds the value last loaded or committed, and the same
	/// `_fld__`/`_org__` pairing is repeated for every property below.
	/// </summary>
	private Guid _fld__NewsletterId;
	private Guid _org__NewsletterId;
	
	/// <summary>
	/// The only property marked LOCKED and checked with `CheckCPAssign` instead of `CheckAssign`;
	/// its value also becomes the primary key returned by `GetPrimaryKey`.
	/// </summary>
	[NControlProperty(NControlPropertyTypes.LOCKED)]
	[GuidValueAttribute]
	public virtual Guid NewsletterId { get {
		return _fld__NewsletterId; } set {
		// The helper check runs before the field changes, so if it throws, neither the value nor
		// the change notification is applied.
		OdbClassHelper.CheckCPAssign( this,"NewsletterId", _fld__NewsletterId, value ); _fld__NewsletterId = value; FirePropertyChanged("NewsletterId"); } }
		
	#endregion

	#region ActualNewsletterId
	
	private Guid _fld__ActualNewsletterId;
	private Guid _org__ActualNewsletterId;
	
	[GuidValueAttribute]
	public virtual Guid ActualNewsletterId { get {
		return _fld__ActualNewsletterId; } set {
		OdbClassHelper.CheckAssign( this,"ActualNewsletterId", _fld__ActualNewsletterId, value ); _fld__ActualNewsletterId = value; FirePropertyChanged("ActualNewsletterId"); } }
		
	#endregion

	#region UserId
	
	private Guid _fld__UserId;
	private Guid _org__UserId;
	
	[GuidValueAttribute]
	public virtual Guid UserId { get {
		return _fld__UserId; } set {
		OdbClassHelper.CheckAssign( this,"UserId", _fld__UserId, value ); _fld__UserId = value; FirePropertyChanged("UserId"); } }
		
	#endregion

	#region Subject
	
	private string _fld__Subject;
	private string _org__Subject;
	
	/// <summary>
	/// Length 100 here matches the limit enforced in `nn_verifyData`; the two must be changed
	/// together.
	/// </summary>
	[StringValueAttribute(Length=100)]
	public virtual string Subject { get {
		return _fld__Subject; } set {
		OdbClassHelper.CheckAssign( this,"Subject", _fld__Subject, value ); _fld__Subject = value; FirePropertyChanged("Subject"); } }
		
	#endregion

	#region SenderMail
	
	private string _fld__SenderMail;
	private string _org__SenderMail;
	
	/// <summary>
	/// Length 50 matches the `SenderMail` check in `nn_verifyData`.
	/// </summary>
	[StringValueAttribute(Length=50)]
	public virtual string SenderMail { get {
		return _fld__SenderMail; } set {
		OdbClassHelper.CheckAssign( this,"SenderMail", _fld__SenderMail, value ); _fld__SenderMail = value; FirePropertyChanged("SenderMail"); } }
		
	#endregion

	#region SenderName
	
	private string _fld__SenderName;
	private string _org__SenderName;
	
	/// <summary>
	/// Length 50 matches the `SenderName` check in `nn_verifyData`.
	/// </summary>
	[StringValueAttribute(Length=50)]
	public virtual string SenderName { get {
		return _fld__SenderName; } set {
		OdbClassHelper.CheckAssign( this,"SenderName", _fld__SenderName, value ); _fld__SenderName = value; FirePropertyChanged("SenderName"); } }
		
	#endregion

	#region Content
	
	private string _fld__Content;
	private string _org__Content;
	
	/// <summary>
	/// No length is given, and `nn_verifyData` applies no limit to this or the other unbounded
	/// string columns.
	/// </summary>
	[StringValueAttribute]
	public virtual string Content { get {
		return _fld__Content; } set {
		OdbClassHelper.CheckAssign( this,"Content", _fld__Content, value ); _fld__Content = value; FirePropertyChanged("Content"); } }
		
	#endregion

	#region Status
	
	private string _fld__Status;
	private string _org__Status;
	
	[StringValueAttribute]
	public virtual string Status { get {
		return _fld__Status; } set {
		OdbClassHelper.CheckAssign( this,"Status", _fld__Status, value ); _fld__Status = value; FirePropertyChanged("Status"); } }
		
	#endregion

	#region IsDraft
	
	private bool _fld__IsDraft;
	private bool _org__IsDraft;
	
	[BooleanValueAttribute]
	public virtual bool IsDraft { get {
		return _fld__IsDraft; } set {
		OdbClassHelper.CheckAssign( this,"IsDraft", _fld__IsDraft, value ); _fld__IsDraft = value; FirePropertyChanged("IsDraft"); } }
		
	#endregion

	#region IsBeingSend
	
	private bool _fld__IsBeingSend;
	private bool _org__IsBeingSend;
	
	[BooleanValueAttribute]
	public virtual bool IsBeingSend { get {
		return _fld__IsBeingSend; } set {
		OdbClassHelper.CheckAssign( this,"IsBeingSend", _fld__IsBeingSend, value ); _fld__IsBeingSend = value; FirePropertyChanged("IsBeingSend"); } }
		
	#endregion

	#region DateCreated
	
	private DateTime _fld__DateCreated;
	private DateTime _org__DateCreated;
	
	/// <summary>
	/// Both date columns go through the UTC date attribute's converters on load and save, not plain
	/// casts.
	/// </summary>
	[Telerik.DataAccess.CustomTypes.UtcDateTimeValueAttribute]
	public virtual DateTime DateCreated { get {
		return _fld__DateCreated; } set {
		OdbClassHelper.CheckAssign( this,"DateCreated", _fld__DateCreated, value ); _fld__DateCreated = value; FirePropertyChanged("DateCreated"); } }
		
	#endregion

	#region SendDate
	
	private DateTime _fld__SendDate;
	private DateTime _org__SendDate;
	
	[Telerik.DataAccess.CustomTypes.UtcDateTimeValueAttribute]
	public virtual DateTime SendDate { get {
		return _fld__SendDate; } set {
		OdbClassHelper.CheckAssign( this,"SendDate", _fld__SendDate, value ); _fld__SendDate = value; FirePropertyChanged("SendDate"); } }
		
	#endregion

	#region FailedMessage
	
	private string _fld__FailedMessage;
	private string _org__FailedMessage;
	
	[StringValueAttribute]
	public virtual string FailedMessage { get {
		return _fld__FailedMessage; } set {
		OdbClassHelper.CheckAssign( this,"FailedMessage", _fld__FailedMessage, value ); _fld__FailedMessage = value; FirePropertyChanged("FailedMessage"); } }
		
	#endregion

	#region PausedEmailList
	
	private string _fld__PausedEmailList;
	private string _org__PausedEmailList;
	
	[StringValueAttribute]
	public virtual string PausedEmailList { get {
		return _fld__PausedEmailList; } set {
		OdbClassHelper.CheckAssign( this,"PausedEmailList", _fld__PausedEmailList, value ); _fld__PausedEmailList = value; FirePropertyChanged("PausedEmailList"); } }
		
	#endregion

	#region TestEmails
	
	private string _fld__TestEmails;
	private string _org__TestEmails;
	
	[StringValueAttribute]
	public virtual string TestEmails { get {
		return _fld__TestEmails; } set {
		OdbClassHelper.CheckAssign( this,"TestEmails", _fld__TestEmails, value ); _fld__TestEmails = value; FirePropertyChanged("TestEmails"); } }
		
	#endregion

	#region GroupsIds
	
	private string _fld__GroupsIds;
	private string _org__GroupsIds;
	
	[StringValueAttribute]
	public virtual string GroupsIds { get {
		return _fld__GroupsIds; } set {
		OdbClassHelper.CheckAssign( this,"GroupsIds", _fld__GroupsIds, value ); _fld__GroupsIds = value; FirePropertyChanged("GroupsIds"); } }
		
	#endregion

		#endregion
		#region Constructor
		/// <summary>
		/// Every instance, including one built by the mapper before loading, is first passed to
		/// `ContructClass`.
		/// </summary>
		public TempNewsletter() 
		{
			OdbClassHelper.ContructClass(this);
		}
		#endregion
		#region IO Property-Mappings

		/// <summary>
		/// Explicit implementations keep the persistence state off the public surface of the class.
		/// </summary>
		OdbDataProvider IOdbView.Provider { get { return nn_provider; } }
		ObDataCache IOdbView.Cache { get { return nn_cache; } }
		OdbObjectStates IOdbClass.CurrentState { get { return nn_state; } }
		Transaction IOdbClass.CurrentTransaction { get { return nn_transaction; } }

		#endregion
		#region PropertyChanged
		/// <summary>
		/// Backing delegate for the custom event; it is handed to `OdbClassHelper.PropertyChanged`
		/// and never invoked directly here.
		/// </summary>
		private PropertyChangedEventHandler propertyChangedHandler;
		public event PropertyChangedEventHandler PropertyChanged 
		{
			// Synchronized accessors lock on the instance, so concurrent subscribe and unsubscribe
			// calls do not lose handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { propertyChangedHandler += value; } 
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { propertyChangedHandler -= value; }
		}

		/// <summary>
		/// Called by every property setter after the field is stored; the direct field writes in
		/// load, undo and commit do not call it.
		/// </summary>
		public virtual void FirePropertyChanged(string propertyName) 
		{
			OdbClassHelper.PropertyChanged(propertyChangedHandler,this, propertyName);
		}
		#endregion

		#region IOdbClass implementation
		/// <summary>
		/// Builds the identity from the current value, not the original. For example, with
		/// `NewsletterId` equal to `Guid.Empty` the key carries `DBNull.Value`; with any other
		/// `Guid` it carries that `Guid`.
		/// </summary>
		ObKey IOdbClass.GetPrimaryKey()
		{
			if(_fld__NewsletterId == default(Guid))
				return new PrimaryKey (nn_provider,DBNull.Value);
			else
				return new PrimaryKey (nn_provider,_fld__NewsletterId);
		}

		#region IOdbView implementation

		/// <summary>
		/// The load sequence is fixed: begin, copy the column values, then end. `EndLoadClass`
		/// receives the four state fields by ref, and its result is what this method returns.
		/// </summary>
		IOdbView IOdbView.LoadDSData( OdbSerializationLoad serInfo )
		{
			OdbClassHelper.BeginLoadClass(this, serInfo);
			nn_LoadDSData(serInfo);
			return OdbClassHelper.EndLoadClass(this, serInfo, ref nn_state, ref nn_transaction, ref nn_provider, ref nn_cache);
		}

		/// <summary>
		/// Each column is read twice, with false for the current value and true for the original,
		/// so loaded objects start with both halves of every pair set from the source.
		/// </summary>
		protected virtual void nn_LoadDSData( OdbSerializationLoad serInfo )
		{	
			
			// Guid, bool and date columns go through their attribute's `ValueFromDS` converters,
			// while string columns are cast directly.
			_fld__NewsletterId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("NewsletterId",false));
			_org__NewsletterId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("NewsletterId",true));

			_fld__ActualNewsletterId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("ActualNewsletterId",false));
			_org__ActualNewsletterId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("ActualNewsletterId",true));

			_fld__UserId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("UserId",false));
			_org__UserId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("UserId",true));

			_fld__Subject = (string)serInfo.GetValue("Subject",false);
			_org__Subject = (string)serInfo.GetValue("Subject",true);

			_fld__SenderMail = (string)serInfo.GetValue("SenderMail",false);
			_org__SenderMail = (string)serInfo.GetValue("SenderMail",true);

			_fld__SenderName = (string)serInfo.GetValue("SenderName",false);
			_org__SenderName = (string)serInfo.GetValue("SenderName",true);

			_fld__Content = (string)serInfo.GetValue("Content",false);
			_org__Content = (string)serInfo.GetValue("Content",true);

			_fld__Status = (string)serInfo.GetValue("Status",false);
			_org__Status = (string)serInfo.GetValue("Status",true);

			_fld__IsDraft = BooleanValueAttribute.ValueFromDS(serInfo.GetValue("IsDraft",false));
			_org__IsDraft = BooleanValueAttribute.ValueFromDS(serInfo.GetValue("IsDraft",true));

			_fld__IsBeingSend = BooleanValueAttribute.ValueFromDS(serInfo.GetValue("IsBeingSend",false));
			_org__IsBeingSend = BooleanValueAttribute.ValueFromDS(serInfo.GetValue("IsBeingSend",true));

            _fld__DateCreated = Telerik.DataAccess.CustomTypes.UtcDateTimeValueAttribute.ValueFromDS(serInfo.GetValue("DateCreated", false));
            _org__DateCreated = Telerik.DataAccess.CustomTypes.UtcDateTimeValueAttribute.ValueFromDS(serInfo.GetValue("DateCreated", true));

            _fld__SendDate = Telerik.DataAccess.CustomTypes.UtcDateTimeValueAttribute.ValueFromDS(serInfo.GetValue("SendDate", false));
            _org__SendDate = Telerik.DataAccess.CustomTypes.UtcDateTimeValueAttribute.ValueFromDS(serInfo.GetValue("SendDate", true));

			_fld__FailedMessage = (string)serInfo.GetValue("FailedMessage",false);
			_org__FailedMessage = (string)serInfo.GetValue("FailedMessage",true);

			_fld__PausedEmailList = (string)serInfo.GetValue("PausedEmailList",false);
			_org__PausedEmailList = (string)serInfo.GetValue("PausedEmailList",true);

			_fld__TestEmails = (string)serInfo.GetValue("TestEmails",false);
			_org__TestEmails = (string)serInfo.GetValue("TestEmails",true);

			_fld__GroupsIds = (string)serInfo.GetValue("GroupsIds",false);
			_org__GroupsIds = (string)serInfo.GetValue("GroupsIds",true);
		}

		/// <summary>
		/// Post-load step that forwards the group loader to an overridable hook, which is empty
		/// here.
		/// </summary>
		void IOdbView.LoadedDSData(GroupLoader loader) 
		{
			nn_LoadedDSData(loader);
		}
		protected virtual void nn_LoadedDSData(GroupLoader loader) 
		{

		}

		/// <summary>
		/// The helper runs before the column values are written, in the reverse order of loading.
		/// </summary>
		void IOdbView.SaveDSData( OdbSerializationSave serInfo )
		{
            OdbClassHelper.SaveClass(this, serInfo);
			nn_SaveDSData(serInfo);
		}
		/// <summary>
		/// Every column passes both its current and original value plus its CLR type; adding a
		/// property means adding it here, in `nn_LoadDSData`, `nn_undo` and `nn_committed`.
		/// </summary>
		protected virtual void nn_SaveDSData( OdbSerializationSave serInfo )
		{
			serInfo.SetValue("NewsletterId",this, GuidValueAttribute.ValueToDS(_fld__NewsletterId), GuidValueAttribute.ValueToDS(_org__NewsletterId), typeof(Guid));

			serInfo.SetValue("ActualNewsletterId",this, GuidValueAttribute.ValueToDS(_fld__ActualNewsletterId), GuidValueAttribute.ValueToDS(_org__ActualNewsletterId), typeof(Guid));

			serInfo.SetValue("UserId",this, GuidValueAttribute.ValueToDS(_fld__UserId), GuidValueAttribute.ValueToDS(_org__UserId), typeof(Guid));

			serInfo.SetValue("Subject",this, _fld__Subject, _org__Subject, typeof(string));

			serInfo.SetValue("SenderMail",this, _fld__SenderMail, _org__SenderMail, typeof(string));

			serInfo.SetValue("SenderName",this, _fld__SenderName, _org__SenderName, typeof(string));

			serInfo.SetValue("Content",this, _fld__Content, _org__Content, typeof(string));

			serInfo.SetValue("Status",this, _fld__Status, _org__Status, typeof(string));

			// Booleans are converted with `SaveAsBool` on save but read back with `ValueFromDS` on
			// load.
			serInfo.SetValue("IsDraft",this, BooleanValueAttribute.SaveAsBool(_fld__IsDraft), BooleanValueAttribute.SaveAsBool(_org__IsDraft), typeof(bool));

			serInfo.SetValue("IsBeingSend",this, BooleanValueAttribute.SaveAsBool(_fld__IsBeingSend), BooleanValueAttribute.SaveAsBool(_org__IsBeingSend), typeof(bool));

            serInfo.SetValue("DateCreated", this, Telerik.DataAccess.CustomTypes.UtcDateTimeValueAttribute.ValueToDS(_fld__DateCreated), Telerik.DataAccess.CustomTypes.UtcDateTimeValueAttribute.ValueToDS(_org__DateCreated), typeof(DateTime));

            serInfo.SetValue("SendDate", this, Telerik.DataAccess.CustomTypes.UtcDateTimeValueAttribute.ValueToDS(_fld__SendDate), Telerik.DataAccess.CustomTypes.UtcDateTimeValueAttribute.ValueToDS(_org__SendDate), typeof(DateTime));

			serInfo.SetValue("FailedMessage",this, _fld__FailedMessage, _org__FailedMessage, typeof(string));

			serInfo.SetValue("PausedEmailList",this, _fld__PausedEmailList, _org__PausedEmailList, typeof(string));

			serInfo.SetValue("TestEmails",this, _fld__TestEmails, _org__TestEmails, typeof(string));

			serInfo.SetValue("GroupsIds",this, _fld__GroupsIds, _org__GroupsIds, typeof(string));
		}
		
		/// <summary>
		/// `nn_committed` runs first so the originals equal the values set before creation; an undo
		/// afterwards restores those values rather than older ones.
		/// </summary>
		public virtual void Create(Transaction tran,OdbDataProvider provider, ObDataCache cache)
		{
			nn_committed();
			// call base helper:
			OdbClassHelper.CreateClass( this, tran, provider, cache, ref nn_state, ref nn_provider, ref nn_cache );		
		}

		/// <summary>
		/// Restores the state through the helper only; field values are not touched.
		/// </summary>
		void IOdbClass.Undelete()
		{
			OdbClassHelper.UndeleteClass( this, ref nn_state );		
		}

		/// <summary>
		/// Attaches a provider and cache without creating, updating the state fields by ref.
		/// </summary>
		void IOdbView.Attach(OdbDataProvider provider, ObDataCache cache)
		{
			OdbClassHelper.AttachProvider( this, provider, cache, ref nn_state, ref nn_provider, ref nn_cache );
		}

		/// <summary>
		/// The subclass hook runs before the helper marks the object deleted.
		/// </summary>
		public virtual void Delete()
		{					
			nn_DeleteObject();
			OdbClassHelper.DeleteClass(this,ref nn_state);
		}
		protected virtual void nn_DeleteObject()
		{

		}

		/// <summary>
		/// The helper verification runs first, then the length checks, which throw on the first
		/// violation.
		/// </summary>
		void IOdbClass.BeginCommit()
		{
			OdbClassHelper.VerifyClass( this );
			nn_verifyData();
		}
		
		/// <summary>
		/// Null strings pass. For example, a Subject of 100 characters passes, but one of 101
		/// throws `LengthException("Subject", 100)`; `SenderMail` and `SenderName` fail above 50.
		/// </summary>
		protected virtual void nn_verifyData()
		{
			if(Subject !=null &&  Subject.Length > 100 ) throw new LengthException("Subject",100);

			if(SenderMail !=null &&  SenderMail.Length > 50 ) throw new LengthException("SenderMail",50);

			if(SenderName !=null &&  SenderName.Length > 50 ) throw new LengthException("SenderName",50);
		}

		/// <summary>
		/// The helper records the transaction and state through the ref parameters.
		/// </summary>
		void IOdbClass.Join(Transaction tran)
		{
			OdbClassHelper.JoinTransaction( this, tran, ref nn_transaction, ref nn_state );
		}

		/// <summary>
		/// The helper updates the transaction and state first; then the undo flag chooses the
		/// direction of the field copy.
		/// </summary>
		void IOdbClass.Leave(Transaction tran, bool undo)
		{
			OdbClassHelper.LeaveTransaction( this, tran, undo, ref nn_transaction, ref nn_state );						
			// Example: Subject loaded as "A" and then set to "B". With undo, `nn_undo` restores
			// "A"; without undo, `nn_committed` makes "B" the new original, so a later undo stops
			// at "B".
			if(undo) { nn_undo(); } else { nn_committed(); }
		}

		/// <summary>
		/// Copies every original back to its current field by direct assignment, so no
		/// `CheckAssign` runs and no `PropertyChanged` fires.
		/// </summary>
		protected virtual void nn_undo()
		{

			_fld__NewsletterId = _org__NewsletterId;

			_fld__ActualNewsletterId = _org__ActualNewsletterId;

			_fld__UserId = _org__UserId;

			_fld__Subject = _org__Subject;

			_fld__SenderMail = _org__SenderMail;

			_fld__SenderName = _org__SenderName;

			_fld__Content = _org__Content;

			_fld__Status = _org__Status;

			_fld__IsDraft = _org__IsDraft;

			_fld__IsBeingSend = _org__IsBeingSend;

			_fld__DateCreated = _org__DateCreated;

			_fld__SendDate = _org__SendDate;

			_fld__FailedMessage = _org__FailedMessage;

			_fld__PausedEmailList = _org__PausedEmailList;

			_fld__TestEmails = _org__TestEmails;

			_fld__GroupsIds = _org__GroupsIds;
		}

		/// <summary>
		/// Copies every current value into its original, marking the present state as the baseline
		/// for later undo and for the original values passed on save.
		/// </summary>
		protected virtual void nn_committed() 
		{

			_org__NewsletterId = _fld__NewsletterId;

			_org__ActualNewsletterId = _fld__ActualNewsletterId;

			_org__UserId = _fld__UserId;

			_org__Subject = _fld__Subject;

			_org__SenderMail = _fld__SenderMail;

			_org__SenderName = _fld__SenderName;

			_org__Content = _fld__Content;

			_org__Status = _fld__Status;

			_org__IsDraft = _fld__IsDraft;

			_org__IsBeingSend = _fld__IsBeingSend;

			_org__DateCreated = _fld__DateCreated;

			_org__SendDate = _fld__SendDate;

			_org__FailedMessage = _fld__FailedMessage;

			_org__PausedEmailList = _fld__PausedEmailList;

			_org__TestEmails = _fld__TestEmails;

			_org__GroupsIds = _fld__GroupsIds;
		}

		/// <summary>
		/// Both overloads only delegate to virtual hooks, which return null for any index or type
		/// because this entity declares no foreign keys.
		/// </summary>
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

			return null;
		}
		protected virtual ObKey nn_GetForeignKey(Type keyType)
		{

			return null;
		}

		#endregion
		#endregion
		#region Primary Key Class
		/// <summary>
		/// Key for this entity, holding one `Guid`; equality and hashing use only that value.
		/// </summary>
		public class PrimaryKey : ObKey
		{
			
			/// <summary>
			/// Stays `Guid.Empty` when the `DBNull` constructor is used.
			/// </summary>
			private Guid f__NewsletterId;
			
			public PrimaryKey(OdbDataProvider _provider, Guid p__NewsletterId) : base(_provider)
			{
				this.f__NewsletterId = p__NewsletterId;
			}
			/// <summary>
			/// Copies the first element of another key's `Keys()`, which must be a boxed `Guid`, or
			/// the cast throws.
			/// </summary>
			public PrimaryKey(ObKey key) : base(key)
			{
				object[] ks = key.Keys();
				this.f__NewsletterId = (Guid)ks[0];
			}
			/// <summary>
			/// Used by `GetPrimaryKey` for an unset id; passes `DBNull` to the base class and
			/// leaves the `Guid` field at its default.
			/// </summary>
			public PrimaryKey(OdbDataProvider _provider, DBNull _null) : base(_provider,_null)
			{
			}
			/// <summary>
			/// Casts the other key to `PrimaryKey`, so it only compares keys of this type.
			/// </summary>
			protected override bool KeysEqual(ObKey key)
			{
				return (this.f__NewsletterId == ((PrimaryKey)key).f__NewsletterId);
			}
			/// <summary>
			/// Hashes the same single value that `KeysEqual` compares, so equal keys get equal
			/// hashes.
			/// </summary>
			protected override int KeysHash()
			{
				return (this.f__NewsletterId.GetHashCode());
			}
			/// <summary>
			/// Returns a new one-element array each call, in the form the `ObKey` copy constructor
			/// above reads back.
			/// </summary>
			public override object[] Keys() 
			{
				object[] ks = new object[1];
				ks[0] = this.f__NewsletterId;
				return ks;
			}
		}
		#endregion
	}
	#endregion
}
