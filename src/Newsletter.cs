/*
 * Represents one stored newsletter row, keyed by application name plus a GUID, for an
 * object-relational mapper that calls back into it to load, save, verify, delete and run
 * transactions. Each column property has a current field and an original field. Setters run a
 * helper check, store the value and raise PropertyChanged. Loading fills both copies, saving
 * writes both pairs, committing copies current values over the originals, and undo copies the
 * originals back, so a transaction can roll back edits. VerifyObject sets two hidden flags from
 * the paused list and the failure text, and nn_verifyData enforces column length limits. The
 * Groups relation links GroupNewsletter rows to this newsletter through this object's primary key.
 */
namespace Telerik.Notifications.Data
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using Nolics.ORMapper.Base;
	using Telerik.DataAccess.CustomTypes;
	using Telerik.Newsletters;

	[DataSourceAttribute]
	[NObjectAttribute(TableName = "sf_Notif_Newsletter")]
	public class Newsletter : INewsletter, IOdbEventDelete, IOdbEventVerify, IOdbClass, IOdbView, INotifyPropertyChanged
	{
		#region Virtual callbacks
		/// <summary>
		/// The explicit INewsletter implementation returns the Groups property, so each read
		/// through the interface also runs that getter's auto-refresh against the current primary
		/// key.
		/// </summary>
		System.Collections.IList INewsletter.Groups
		{
			get
			{
				return this.Groups;
			}
		}

		/// <summary>
		/// Walks Groups_static instead of Groups, so it uses the relation as already loaded, with
		/// no refresh. Each linked GroupNewsletter joins this object's transaction before it is
		/// deleted, so the child deletions commit or roll back together with this newsletter.
		/// </summary>
		public void DeleteObject()
		{
			foreach (GroupNewsletter child in this.Groups_static)
			{
				((IOdbClass)this).CurrentTransaction.Join(child);
				child.Delete();
			}
		}

		/// <summary>
		/// Sets the two hidden flag columns from their source text. HasPausedEmails becomes true
		/// when PausedEmailList has any characters, and Failed becomes true when FailedMessage
		/// does. Null and "" both count as absent: a list of "" gives false, and "x@y" gives true.
		/// Nothing is recomputed once the object is in the Deleted state.
		/// </summary>
		public void VerifyObject()
		{
			IOdbClass obj = this;
			if (obj.CurrentState != OdbObjectStates.Deleted)
			{
				this.HasPausedEmails = !string.IsNullOrEmpty(this.PausedEmailList);
				this.Failed = !string.IsNullOrEmpty(this.FailedMessage);
			}
		}
		#endregion

		#region Construct, serialize, and deserialize.
		/// <summary>
		/// These four values are written only by OdbClassHelper calls that take them by ref (load
		/// end, Create, Attach, Undelete, Delete, Join, Leave). The explicit interface properties
		/// below expose them read-only.
		/// </summary>
		private OdbDataProvider nn_provider = null;
		private ObDataCache nn_cache = null;
		private Transaction nn_transaction = null;
		/// <summary>
		/// A newly constructed object starts in the Temp state and moves to other states only
		/// through the helper calls that receive nn_state.
		/// </summary>
		private OdbObjectStates nn_state = OdbObjectStates.Temp;

		public Newsletter()
		{
			// Setup is delegated entirely to the helper, and no field is given a value here, so
			// the key parts start as null and the empty GUID.
			OdbClassHelper.ContructClass(this);
		}

		OdbDataProvider IOdbView.Provider
		{
			get
			{
				return this.nn_provider;
			}
		}

		ObDataCache IOdbView.Cache
		{
			get
			{
				return this.nn_cache;
			}
		}

		OdbObjectStates IOdbClass.CurrentState
		{
			get
			{
				return this.nn_state;
			}
		}

		Transaction IOdbClass.CurrentTransaction
		{
			get
			{
				return this.nn_transaction;
			}
		}
		#endregion

		/// <summary>
		/// Name of application
		/// </summary>
		[NControlPropertyAttribute(NControlPropertyTypes.PrimaryKey)]
		[StringValueAttribute(Length=50)]
		public virtual string Application
		{
			get
			{
				return this._fld__Application;
			}
			set
			{
				// Primary-key columns go through CheckCPAssign, while the other columns use
				// CheckAssign. The field is written and the event raised only after the check
				// returns, so a check that throws leaves the old value in place.
				OdbClassHelper.CheckCPAssign(this, "Application", this._fld__Application, value);
				this._fld__Application = value;
				this.FirePropertyChanged("Application");
			}
		}
		private string _fld__Application;
		/// <summary>
		/// The _org__ twin of each column holds the value as of the last load or commit.
		/// nn_committed refreshes it, nn_undo restores from it, and save sends it along with the
		/// current value.
		/// </summary>
		private string _org__Application;

		/// <summary>
		/// Unique newsletter identified field
		/// </summary>
		[NControlPropertyAttribute(NControlPropertyTypes.PrimaryKey, Ordinal=1)]
		[GuidValueAttribute(AutoGenGUID=true)]
		public virtual System.Guid NewsletterId
		{
			get
			{
				return this._fld__NewsletterId;
			}
			// This is the second key part (Ordinal 1). If it is still the empty GUID when Create
			// runs, Create replaces it with a new GUID.
			set
			{
				OdbClassHelper.CheckCPAssign(this, "NewsletterId", this._fld__NewsletterId, value);
				this._fld__NewsletterId = value;
				this.FirePropertyChanged("NewsletterId");
			}
		}
		private System.Guid _fld__NewsletterId;
		private System.Guid _org__NewsletterId;

		/// <summary>
		/// Sender's user id
		/// </summary>
		[GuidValueAttribute]
		public virtual System.Guid UserId
		{
			get
			{
				return this._fld__UserId;
			}
			set
			{
				// Non-key columns such as this one use CheckAssign rather than the key-specific
				// check.
				OdbClassHelper.CheckAssign(this, "UserId", this._fld__UserId, value);
				this._fld__UserId = value;
				this.FirePropertyChanged("UserId");
			}
		}
		private System.Guid _fld__UserId;
		private System.Guid _org__UserId;

		/// <summary>
		/// Subject of email
		/// </summary>
		[StringValueAttribute(Length=100)]
		public virtual string Subject
		{
			get
			{
				return this._fld__Subject;
			}
			set
			{
				OdbClassHelper.CheckAssign(this, "Subject", this._fld__Subject, value);
				this._fld__Subject = value;
				this.FirePropertyChanged("Subject");
			}
		}
		private string _fld__Subject;
		private string _org__Subject;

		/// <summary>
		/// Status of email, can contain validation message of the newsletter
		/// </summary>
		[StringValueAttribute(Length=100)]
		public virtual string Status
		{
			get
			{
				return this._fld__Status;
			}
			set
			{
				OdbClassHelper.CheckAssign(this, "Status", this._fld__Status, value);
				this._fld__Status = value;
				this.FirePropertyChanged("Status");
			}
		}
		private string _fld__Status;
		private string _org__Status;

		/// <summary>
		/// Email address of the sender
		/// </summary>
		[StringValueAttribute(Length=50)]
		public virtual string SenderMail
		{
			get
			{
				return this._fld__SenderMail;
			}
			set
			{
				OdbClassHelper.CheckAssign(this, "SenderMail", this._fld__SenderMail, value);
				this._fld__SenderMail = value;
				this.FirePropertyChanged("SenderMail");
			}
		}
		private string _fld__SenderMail;
		private string _org__SenderMail;

		/// <summary>
		/// Name of the sender
		/// </summary>
		[StringValueAttribute(Length=50)]
		public virtual string SenderName
		{
			get
			{
				return this._fld__SenderName;
			}
			set
			{
				OdbClassHelper.CheckAssign(this, "SenderName", this._fld__SenderName, value);
				this._fld__SenderName = value;
				this.FirePropertyChanged("SenderName");
			}
		}
		private string _fld__SenderName;
		private string _org__SenderName;

		/// <summary>
		/// Reason of failing, why receivers didn't get e-mail message
		/// </summary>
		[StringValueAttribute(Length=200)]
		public virtual string FailedReason
		{
			get
			{
				return this._fld__FailedReason;
			}
			set
			{
				OdbClassHelper.CheckAssign(this, "FailedReason", this._fld__FailedReason, value);
				this._fld__FailedReason = value;
				this.FirePropertyChanged("FailedReason");
			}
		}
		private string _fld__FailedReason;
		private string _org__FailedReason;

		/// <summary>
		/// Email content
		/// </summary>
		[StringValueAttribute]
		public virtual string Content
		{
			get
			{
				return this._fld__Content;
			}
			set
			{
				OdbClassHelper.CheckAssign(this, "Content", this._fld__Content, value);
				this._fld__Content = value;
				this.FirePropertyChanged("Content");
			}
		}
		private string _fld__Content;
		private string _org__Content;

		/// <summary>
		/// Indicates whether e-mail message is a draft or not.
		/// </summary>
		[BooleanValueAttribute]
		public virtual bool IsDraft
		{
			get
			{
				return this._fld__IsDraft;
			}
			set
			{
				OdbClassHelper.CheckAssign(this, "IsDraft", this._fld__IsDraft, value);
				this._fld__IsDraft = value;
				this.FirePropertyChanged("IsDraft");
			}
		}
		private bool _fld__IsDraft;
		private bool _org__IsDraft;

		/// <summary>
		/// Indicates whether e-mail message is in sending state or not.
		/// </summary>
		[BooleanValueAttribute]
		public virtual bool IsBeingSend
		{
			get
			{
				return this._fld__IsBeingSend;
			}
			set
			{
				OdbClassHelper.CheckAssign(this, "IsBeingSend", this._fld__IsBeingSend, value);
				this._fld__IsBeingSend = value;
				this.FirePropertyChanged("IsBeingSend");
			}
		}
		private bool _fld__IsBeingSend;
		private bool _org__IsBeingSend;

		/// <summary>
		/// DateTime when sender has created a newsletter message
		/// </summary>
		[UtcDateTimeValueAttribute]
		public virtual System.DateTime DateCreated
		{
			get
			{
				return this._fld__DateCreated;
			}
			set
			{
				OdbClassHelper.CheckAssign(this, "DateCreated", this._fld__DateCreated, value);
				this._fld__DateCreated = value;
				this.FirePropertyChanged("DateCreated");
			}
		}
		private System.DateTime _fld__DateCreated;
		private System.DateTime _org__DateCreated;

		/// <summary>
		/// DateTiem when sender has sent a newsletter message
		/// </summary>
		[UtcDateTimeValueAttribute]
		public virtual System.DateTime SendDate
		{
			get
			{
				return this._fld__SendDate;
			}
			set
			{
				OdbClassHelper.CheckAssign(this, "SendDate", this._fld__SendDate, value);
				this._fld__SendDate = value;
				this.FirePropertyChanged("SendDate");
			}
		}
		private System.DateTime _fld__SendDate;
		private System.DateTime _org__SendDate;

		/// <summary>
		/// Detailed failed message about why newsletter is failed
		/// </summary>
		[StringValueAttribute]
		public virtual string FailedMessage
		{
			get
			{
				return this._fld__FailedMessage;
			}
			set
			{
				OdbClassHelper.CheckAssign(this, "FailedMessage", this._fld__FailedMessage, value);
				this._fld__FailedMessage = value;
				this.FirePropertyChanged("FailedMessage");
			}
		}
		private string _fld__FailedMessage;
		private string _org__FailedMessage;

		/// <summary>
		/// Paused email list collected as any users receiving newsletter
		/// </summary>
		[StringValueAttribute]
		public virtual string PausedEmailList
		{
			get
			{
				return this._fld__PausedEmailList;
			}
			set
			{
				OdbClassHelper.CheckAssign(this, "PausedEmailList", this._fld__PausedEmailList, value);
				this._fld__PausedEmailList = value;
				this.FirePropertyChanged("PausedEmailList");
			}
		}
		private string _fld__PausedEmailList;
		private string _org__PausedEmailList;

		/// <summary>
		/// Failed email list collected as any users who failed to receive newsletter
		/// </summary>
		[StringValueAttribute]
		public virtual string FailedEmailList
		{
			get
			{
				return this._fld__FailedEmailList;
			}
			set
			{
				OdbClassHelper.CheckAssign(this, "FailedEmailList", this._fld__FailedEmailList, value);
				this._fld__FailedEmailList = value;
				this.FirePropertyChanged("FailedEmailList");
			}
		}
		private string _fld__FailedEmailList;
		private string _org__FailedEmailList;

		/// <summary>
		/// Test emails
		/// </summary>
		[StringValueAttribute]
		public virtual string TestEmails
		{
			get
			{
				return this._fld__TestEmails;
			}
			set
			{
				OdbClassHelper.CheckAssign(this, "TestEmails", this._fld__TestEmails, value);
				this._fld__TestEmails = value;
				this.FirePropertyChanged("TestEmails");
			}
		}
		private string _fld__TestEmails;
		private string _org__TestEmails;

		/// <summary>
		/// The getter creates the relation lazily on first use and then refreshes it on every read.
		/// The refresh uses a foreign key built from GetPrimaryKey, so before both key parts are
		/// set it refreshes against the DBNull key.
		/// </summary>
		[RelationToAttribute(ChildLinkProperty="Newsletter_lnk", Transient=true)]
		public virtual Relation__Groups Groups
		{
			get
			{
				if (this._fld__Groups == null)
				{
					this._fld__Groups = new Relation__Groups(this, "Newsletter_lnk", false);
				}
			
				this._fld__Groups.DoAutoRefresh(new GroupNewsletter.FK__Newsletter_lnk(((IOdbClass)this).GetPrimaryKey()));
				return this._fld__Groups;
			}
		}

		/// <summary>
		/// This getter shares the backing field with Groups but skips the refresh and returns
		/// whatever rows are currently loaded. DeleteObject and nn_LoadedDSData depend on this.
		/// </summary>
		public virtual Relation__Groups Groups_static
		{
			get
			{
				if (this._fld__Groups == null)
				{
					this._fld__Groups = new Relation__Groups(this, "Newsletter_lnk", false);
				}
			
				return this._fld__Groups;
			}
		}
		/// <summary>
		/// The Groups getter and the Groups_static getter both create this field lazily, and
		/// nn_LoadDSData replaces it with a fresh relation on every load.
		/// </summary>
		private Relation__Groups _fld__Groups = null;

		/// <summary>
		/// This is a private persisted flag. Apart from load and undo, it is set only by
		/// VerifyObject, from PausedEmailList.
		/// </summary>
		[BooleanValueAttribute]
		private bool HasPausedEmails
		{
			get
			{
				return this._fld__HasPausedEmails;
			}
			set
			{
				OdbClassHelper.CheckAssign(this, "HasPausedEmails", this._fld__HasPausedEmails, value);
				this._fld__HasPausedEmails = value;
				this.FirePropertyChanged("HasPausedEmails");
			}
		}
		private bool _fld__HasPausedEmails;
		private bool _org__HasPausedEmails;

		/// <summary>
		/// This is a private persisted flag set by VerifyObject from FailedMessage. It is separate
		/// from the public FailedReason text.
		/// </summary>
		[BooleanValueAttribute]
		private bool Failed
		{
			get
			{
				return this._fld__Failed;
			}
			set
			{
				OdbClassHelper.CheckAssign(this, "Failed", this._fld__Failed, value);
				this._fld__Failed = value;
				this.FirePropertyChanged("Failed");
			}
		}
		private bool _fld__Failed;
		private bool _org__Failed;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Passes the current delegate to the helper, which raises the event for every property
		/// setter in this class.
		/// </summary>
		public virtual void FirePropertyChanged(string propertyName)
		{
			OdbClassHelper.PropertyChanged(this.PropertyChanged, this, propertyName);
		}

		#region GetPrimaryKey
		/// <summary>
		/// A composite key made of Application and NewsletterId, in that order. Equality and
		/// hashing both use the two parts together.
		/// </summary>
		public class PrimaryKey : ObKey
		{
			public PrimaryKey(OdbDataProvider _provider, string p__Application, System.Guid p__NewsletterId)
				: base(_provider)
			{
				this.f__Application = p__Application;
				this.f__NewsletterId = p__NewsletterId;
			}

			/// <summary>
			/// Rebuilds a key from another key's Keys() array, expecting a string at index 0 and a
			/// Guid at index 1, the same layout this class's Keys() returns. A key with any other
			/// layout fails on the casts.
			/// </summary>
			public PrimaryKey(ObKey key)
				: base(key)
			{
				object[] keys = key.Keys();
				this.f__Application = (string)keys[0];
				this.f__NewsletterId = (System.Guid)keys[1];
			}

			/// <summary>
			/// Builds the null key that GetPrimaryKey returns when the identity is incomplete.
			/// </summary>
			public PrimaryKey(OdbDataProvider _provider, DBNull _null)
				: base(_provider, _null)
			{
			}

			protected override bool KeysEqual(ObKey key)
			{
				return (this.f__Application == ((PrimaryKey)key).f__Application &&
				this.f__NewsletterId == ((PrimaryKey)key).f__NewsletterId);
			}
			protected override int KeysHash()
			{
				return ObKey.AddHash(
				f__Application.GetHashCode(),
				f__NewsletterId.GetHashCode());
			}

			private string f__Application;
			private System.Guid f__NewsletterId;

			public override object[] Keys()
			{
				object[] retVal = new object[2];
				retVal[0] = this.f__Application;
				retVal[1] = this.f__NewsletterId;
				return retVal;
			}
		}

		/// <summary>
		/// Returns the DBNull key when either part is unset. For example, Application "App" with
		/// the empty GUID gives the DBNull key. That happens before Create assigns an id, or after
		/// a load that left either part empty.
		/// </summary>
		ObKey IOdbClass.GetPrimaryKey()
		{
			if ((this._fld__Application == null || this._fld__NewsletterId == default(System.Guid)))
			{
				return new PrimaryKey(this.nn_provider, System.DBNull.Value);
			}

			return new PrimaryKey(this.nn_provider, this._fld__Application, this._fld__NewsletterId);
		}
		#endregion

		#region LoadDSData
		/// <summary>
		/// The order matters. BeginLoadClass runs first, then the column values are filled, and
		/// EndLoadClass then sets state, transaction, provider and cache by ref and returns the
		/// view the caller uses.
		/// </summary>
		IOdbView IOdbView.LoadDSData(OdbSerializationLoad serInfo)
		{
			OdbClassHelper.BeginLoadClass(this, serInfo);
			this.nn_LoadDSData(serInfo);
			return OdbClassHelper.EndLoadClass(this, serInfo, ref this.nn_state, ref this.nn_transaction, ref this.nn_provider, ref this.nn_cache);
		}

		/// <summary>
		/// Each column is read twice, with false for the current value and true for the original,
		/// so a loaded object can carry pending edits. GUID, boolean and UTC date columns are
		/// converted from their data-source form.
		/// </summary>
		protected virtual void nn_LoadDSData(OdbSerializationLoad serInfo)
		{
			this._fld__Application = (string)serInfo.GetValue("Application", false);
			this._org__Application = (string)serInfo.GetValue("Application", true);
			this._fld__NewsletterId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("NewsletterId", false));
			this._org__NewsletterId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("NewsletterId", true));
			this._fld__UserId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("UserId", false));
			this._org__UserId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("UserId", true));
			this._fld__Subject = (string)serInfo.GetValue("Subject", false);
			this._org__Subject = (string)serInfo.GetValue("Subject", true);
			this._fld__Status = (string)serInfo.GetValue("Status", false);
			this._org__Status = (string)serInfo.GetValue("Status", true);
			this._fld__SenderMail = (string)serInfo.GetValue("SenderMail", false);
			this._org__SenderMail = (string)serInfo.GetValue("SenderMail", true);
			this._fld__SenderName = (string)serInfo.GetValue("SenderName", false);
			this._org__SenderName = (string)serInfo.GetValue("SenderName", true);
			this._fld__FailedReason = (string)serInfo.GetValue("FailedReason", false);
			this._org__FailedReason = (string)serInfo.GetValue("FailedReason", true);
			this._fld__Content = (string)serInfo.GetValue("Content", false);
			this._org__Content = (string)serInfo.GetValue("Content", true);
			this._fld__IsDraft = BooleanValueAttribute.ValueFromDS(serInfo.GetValue("IsDraft", false));
			this._org__IsDraft = BooleanValueAttribute.ValueFromDS(serInfo.GetValue("IsDraft", true));
			this._fld__IsBeingSend = BooleanValueAttribute.ValueFromDS(serInfo.GetValue("IsBeingSend", false));
			this._org__IsBeingSend = BooleanValueAttribute.ValueFromDS(serInfo.GetValue("IsBeingSend", true));
			this._fld__DateCreated = UtcDateTimeValueAttribute.ValueFromDS(serInfo.GetValue("DateCreated", false));
			this._org__DateCreated = UtcDateTimeValueAttribute.ValueFromDS(serInfo.GetValue("DateCreated", true));
			this._fld__SendDate = UtcDateTimeValueAttribute.ValueFromDS(serInfo.GetValue("SendDate", false));
			this._org__SendDate = UtcDateTimeValueAttribute.ValueFromDS(serInfo.GetValue("SendDate", true));
			this._fld__FailedMessage = (string)serInfo.GetValue("FailedMessage", false);
			this._org__FailedMessage = (string)serInfo.GetValue("FailedMessage", true);
			this._fld__PausedEmailList = (string)serInfo.GetValue("PausedEmailList", false);
			this._org__PausedEmailList = (string)serInfo.GetValue("PausedEmailList", true);
			this._fld__FailedEmailList = (string)serInfo.GetValue("FailedEmailList", false);
			this._org__FailedEmailList = (string)serInfo.GetValue("FailedEmailList", true);
			this._fld__TestEmails = (string)serInfo.GetValue("TestEmails", false);
			this._org__TestEmails = (string)serInfo.GetValue("TestEmails", true);
			// A new relation object is created here, which drops any group rows loaded earlier;
			// nn_LoadedDSData then fills it.
			this._fld__Groups = new Relation__Groups(this, "Newsletter_lnk", false);
			this._fld__HasPausedEmails = BooleanValueAttribute.ValueFromDS(serInfo.GetValue("HasPausedEmails", false));
			this._org__HasPausedEmails = BooleanValueAttribute.ValueFromDS(serInfo.GetValue("HasPausedEmails", true));
			this._fld__Failed = BooleanValueAttribute.ValueFromDS(serInfo.GetValue("Failed", false));
			this._org__Failed = BooleanValueAttribute.ValueFromDS(serInfo.GetValue("Failed", true));
		}
		#endregion

		#region LoadedDSData
		void IOdbView.LoadedDSData(GroupLoader loader)
		{
			this.nn_LoadedDSData(loader);
		}

		/// <summary>
		/// After the row itself is loaded, the linked GroupNewsletter rows are loaded through the
		/// group loader into Groups_static, matched by a foreign key built from this object's
		/// primary key.
		/// </summary>
		protected virtual void nn_LoadedDSData(GroupLoader loader)
		{
			this.Groups_static.LoadRelation2(loader, new GroupNewsletter.FK__Newsletter_lnk(((IOdbClass)this).GetPrimaryKey()), null);
		}
		#endregion

		#region SaveDSData
		void IOdbView.SaveDSData(OdbSerializationSave serInfo)
		{
			OdbClassHelper.SaveClass(this, serInfo);
			this.nn_SaveDSData(serInfo);
		}

		/// <summary>
		/// Writes the current and original values side by side for every persisted column,
		/// including the two hidden flags. Booleans go through SaveAsBool, and GUIDs and dates go
		/// through ValueToDS, mirroring the conversions used on load.
		/// </summary>
		protected virtual void nn_SaveDSData(OdbSerializationSave serInfo)
		{
			serInfo.SetValue("Application", this, this._fld__Application, this._org__Application, typeof(string));
			serInfo.SetValue("NewsletterId", this, GuidValueAttribute.ValueToDS(this._fld__NewsletterId), GuidValueAttribute.ValueToDS(this._org__NewsletterId), typeof(System.Guid));
			serInfo.SetValue("UserId", this, GuidValueAttribute.ValueToDS(this._fld__UserId), GuidValueAttribute.ValueToDS(this._org__UserId), typeof(System.Guid));
			serInfo.SetValue("Subject", this, this._fld__Subject, this._org__Subject, typeof(string));
			serInfo.SetValue("Status", this, this._fld__Status, this._org__Status, typeof(string));
			serInfo.SetValue("SenderMail", this, this._fld__SenderMail, this._org__SenderMail, typeof(string));
			serInfo.SetValue("SenderName", this, this._fld__SenderName, this._org__SenderName, typeof(string));
			serInfo.SetValue("FailedReason", this, this._fld__FailedReason, this._org__FailedReason, typeof(string));
			serInfo.SetValue("Content", this, this._fld__Content, this._org__Content, typeof(string));
			serInfo.SetValue("IsDraft", this, BooleanValueAttribute.SaveAsBool(this._fld__IsDraft), BooleanValueAttribute.SaveAsBool(this._org__IsDraft), typeof(bool));
			serInfo.SetValue("IsBeingSend", this, BooleanValueAttribute.SaveAsBool(this._fld__IsBeingSend), BooleanValueAttribute.SaveAsBool(this._org__IsBeingSend), typeof(bool));
			serInfo.SetValue("DateCreated", this, UtcDateTimeValueAttribute.ValueToDS(this._fld__DateCreated), UtcDateTimeValueAttribute.ValueToDS(this._org__DateCreated), typeof(System.DateTime));
			serInfo.SetValue("SendDate", this, UtcDateTimeValueAttribute.ValueToDS(this._fld__SendDate), UtcDateTimeValueAttribute.ValueToDS(this._org__SendDate), typeof(System.DateTime));
			serInfo.SetValue("FailedMessage", this, this._fld__FailedMessage, this._org__FailedMessage, typeof(string));
			serInfo.SetValue("PausedEmailList", this, this._fld__PausedEmailList, this._org__PausedEmailList, typeof(string));
			serInfo.SetValue("FailedEmailList", this, this._fld__FailedEmailList, this._org__FailedEmailList, typeof(string));
			serInfo.SetValue("TestEmails", this, this._fld__TestEmails, this._org__TestEmails, typeof(string));
			serInfo.SetValue("HasPausedEmails", this, BooleanValueAttribute.SaveAsBool(this._fld__HasPausedEmails), BooleanValueAttribute.SaveAsBool(this._org__HasPausedEmails), typeof(bool));
			serInfo.SetValue("Failed", this, BooleanValueAttribute.SaveAsBool(this._fld__Failed), BooleanValueAttribute.SaveAsBool(this._org__Failed), typeof(bool));
		}
		#endregion

		#region Create, Undelete, and Attach
		/// <summary>
		/// A missing id is generated before nn_committed runs, so the original copy also holds the
		/// new GUID and a later undo does not reset it to empty. The helper then attaches the
		/// object and sets its state.
		/// </summary>
		public virtual void Create(Transaction tran, OdbDataProvider provider, ObDataCache cache)
		{
			if (this._fld__NewsletterId == default(System.Guid))
			{
				this._fld__NewsletterId = Guid.NewGuid();
			}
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
		#endregion

		#region Delete
		/// <summary>
		/// The relation's CheckDelete runs before DeleteClass changes the state. Whatever
		/// CheckDelete does with the linked rows, it does so while the object is still in its prior
		/// state.
		/// </summary>
		public virtual void Delete()
		{
			this.nn_DeleteObject();
			OdbClassHelper.DeleteClass(this, ref this.nn_state);
		}

		protected virtual void nn_DeleteObject()
		{
			// The foreign key comes from the current primary key, so a newsletter with an
			// incomplete key checks against the DBNull key.
			this.Groups.CheckDelete(new GroupNewsletter.FK__Newsletter_lnk(((IOdbClass)this).GetPrimaryKey()), "Newsletter_lnk");
		}
		#endregion

		#region Commit, GetForeignKey, Join, and Leave 
		/// <summary>
		/// Helper verification runs first, then the length checks, and both run before the commit
		/// proceeds.
		/// </summary>
		void IOdbClass.BeginCommit()
		{
			OdbClassHelper.VerifyClass(this);
			this.nn_verifyData();
		}

		/// <summary>
		/// These limits repeat the StringValueAttribute lengths (50, 100, 100, 50, 50, 200), and
		/// null passes every check. For example, a Subject of 101 characters throws
		/// LengthException("Subject", 100), and one of exactly 100 characters passes. Columns with
		/// no declared length are not checked.
		/// </summary>
		protected virtual void nn_verifyData()
		{
			if (this.Application != null && this.Application.Length > 50)
				throw new LengthException("Application", 50);
			if (this.Subject != null && this.Subject.Length > 100)
				throw new LengthException("Subject", 100);
			if (this.Status != null && this.Status.Length > 100)
				throw new LengthException("Status", 100);
			if (this.SenderMail != null && this.SenderMail.Length > 50)
				throw new LengthException("SenderMail", 50);
			if (this.SenderName != null && this.SenderName.Length > 50)
				throw new LengthException("SenderName", 50);
			if (this.FailedReason != null && this.FailedReason.Length > 200)
				throw new LengthException("FailedReason", 200);
			if (this.Content != null)
			{}
			if (this.FailedMessage != null)
			{}
			if (this.PausedEmailList != null)
			{}
			if (this.FailedEmailList != null)
			{}
			if (this.TestEmails != null)
			{}
		}

		void IOdbClass.Join(Transaction tran)
		{
			OdbClassHelper.JoinTransaction(this, tran, ref this.nn_transaction, ref this.nn_state);
		}

		/// <summary>
		/// The helper first updates the transaction and the state. Then, on undo, the current
		/// values are restored from the originals; otherwise the current values become the new
		/// originals.
		/// </summary>
		void IOdbClass.Leave(Transaction tran, bool undo)
		{
			OdbClassHelper.LeaveTransaction(this, tran, undo, ref this.nn_transaction, ref this.nn_state);
			if (undo)
			{
				this.nn_undo();
			}
			else
			{
				this.nn_committed();
			}
		}

		/// <summary>
		/// Restores every persisted column, the hidden flags included, but not the Groups relation.
		/// Linked rows take part in rollback only through their own transaction membership.
		/// </summary>
		protected virtual void nn_undo()
		{
			this._fld__Application = this._org__Application;
			this._fld__NewsletterId = this._org__NewsletterId;
			this._fld__UserId = this._org__UserId;
			this._fld__Subject = this._org__Subject;
			this._fld__Status = this._org__Status;
			this._fld__SenderMail = this._org__SenderMail;
			this._fld__SenderName = this._org__SenderName;
			this._fld__FailedReason = this._org__FailedReason;
			this._fld__Content = this._org__Content;
			this._fld__IsDraft = this._org__IsDraft;
			this._fld__IsBeingSend = this._org__IsBeingSend;
			this._fld__DateCreated = this._org__DateCreated;
			this._fld__SendDate = this._org__SendDate;
			this._fld__FailedMessage = this._org__FailedMessage;
			this._fld__PausedEmailList = this._org__PausedEmailList;
			this._fld__FailedEmailList = this._org__FailedEmailList;
			this._fld__TestEmails = this._org__TestEmails;
			this._fld__HasPausedEmails = this._org__HasPausedEmails;
			this._fld__Failed = this._org__Failed;
		}

		protected virtual void nn_committed()
		{
			this._org__Application = this._fld__Application;
			this._org__NewsletterId = this._fld__NewsletterId;
			this._org__UserId = this._fld__UserId;
			this._org__Subject = this._fld__Subject;
			this._org__Status = this._fld__Status;
			this._org__SenderMail = this._fld__SenderMail;
			this._org__SenderName = this._fld__SenderName;
			this._org__FailedReason = this._fld__FailedReason;
			this._org__Content = this._fld__Content;
			this._org__IsDraft = this._fld__IsDraft;
			this._org__IsBeingSend = this._fld__IsBeingSend;
			this._org__DateCreated = this._fld__DateCreated;
			this._org__SendDate = this._fld__SendDate;
			this._org__FailedMessage = this._fld__FailedMessage;
			this._org__PausedEmailList = this._fld__PausedEmailList;
			this._org__FailedEmailList = this._fld__FailedEmailList;
			this._org__TestEmails = this._fld__TestEmails;
			this._org__HasPausedEmails = this._fld__HasPausedEmails;
			this._org__Failed = this._fld__Failed;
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
		/// This entity declares no foreign keys of its own, so both lookups, by index and by key
		/// type, return null.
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

		#region Relation__Groups
		/// <summary>
		/// A relation typed to GroupNewsletter rows. Its constructor passes the parent, the
		/// link-property name and the loaded flag straight to the base relation.
		/// </summary>
		public class Relation__Groups : Relation<GroupNewsletter>
		{
			public Relation__Groups(IOdbClass parent, string linkProperty, bool fLoaded)
				: base(parent, linkProperty, fLoaded)
			{}
		}
		#endregion
	}
}
