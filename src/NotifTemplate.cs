/*
 * Maps one row of the sf_Notif_Template table to an object whose composite key is Application,
 * EventId, ModuleId and TemplateId, and whose Subject, Sender, SenderAddress and Content columns
 * are plain values. Each column is held twice: a current value that setters change, and an
 * original value that a transaction rollback restores and a commit overwrites. Setters run a
 * helper check, raise PropertyChanged, and for the three columns shared with Event also drop the
 * cached Event link and refresh its foreign key. Recipient roles and groups are child relations
 * joined back through NotifTemplate_lnk. Loading runs in two phases, column values first and then
 * relations and the link, and nested key classes carry the primary and foreign key values by
 * position.
 */
using System;
using System.ComponentModel;
using Nolics.ORMapper.Base;

#pragma warning disable 0108	// remove new warnings
namespace Telerik.Notifications.Data
{
    /// <summary>
    /// Schema class. Represents the table "sf_Notif_Template".
    /// </summary>
    [NObjectAttribute(TableName = "sf_Notif_Template")]
	[DataSourceAttribute]
	public class NotifTemplate : INotifTemplate, IOdbClass, IOdbView, INotifyPropertyChanged, IOdbEventDelete
	{

        #region nolics_member_declarations

        /// <summary>
        /// These four fields are never assigned directly in this class; OdbClassHelper fills them
        /// through ref parameters in CreateClass, AttachProvider, EndLoadClass, JoinTransaction,
        /// LeaveTransaction, UndeleteClass and DeleteClass.
        /// </summary>
        private OdbDataProvider nn_provider;
		private ObDataCache nn_cache;
		private Transaction nn_transaction;
		private OdbObjectStates nn_state;

		#endregion

		#region value_member_declarations

		/// <summary>
		/// Each _fld__ field is the current value and its _org__ twin the value last loaded or
		/// committed; nn_undo copies _org__ into _fld__, nn_committed copies the other way, and
		/// nn_SaveDSData passes both.
		/// </summary>
		private string _fld__Application;
		private string _org__Application;
		private Guid _fld__EventId;
		private Guid _org__EventId;
		private Guid _fld__ModuleId;
		private Guid _org__ModuleId;
		private Guid _fld__TemplateId;
		private Guid _org__TemplateId;
		private string _fld__Subject;
		private string _org__Subject;
		private string _fld__Sender;
		private string _org__Sender;
		private string _fld__SenderAddress;
		private string _org__SenderAddress;
		private string _fld__Content;
		private string _org__Content;

		#endregion

		#region link_member_declarations

		/// <summary>
		/// The relation fields are created lazily by their getters and replaced on every load,
		/// while the Event link caches the resolved Event until a key column changes.
		/// </summary>
		private Relation__RecipientRoles _fld__RecipientRoles;
		private Relation__RecipientGroups _fld__RecipientGroups;
		private LinkToValue<Event> _fld__Event_lnk;

		#endregion

		#region INotifTemplate Members

		/// <summary>
		/// Returns the live relation through the RecipientRoles getter, so each read through the
		/// interface also runs DoAutoRefresh.
		/// </summary>
		System.Collections.IList INotifTemplate.RecipientRoles
		{
			get { return this.RecipientRoles; }
		}

		System.Collections.IList INotifTemplate.RecipientGroups
		{
			get { return this.RecipientGroups; }
		}

		/// <summary>
		/// Builds the text roles first, then groups, appending ", " after every name. Roles "Admin"
		/// and one group "Editors" give "Admin, Editors, " with a trailing separator, and no
		/// recipients give string.Empty.
		/// </summary>
		public string GetAllRecipients
		{
			get
			{
				string result = string.Empty;

				foreach (RecipientRole recipient in this.RecipientRoles)
				{
					result = result + recipient.RoleName + ", ";
				}

				foreach (RecipientGroup recipient in this.RecipientGroups)
				{
					// Each group's name is read through its Group link rather than stored on the
					// RecipientGroup row.
					result = result + recipient.Group.GroupName + ", ";
				}

				return result;
			}
		}

		#endregion

		#region INotifTemplate Members

		/// <summary>
		/// Exposes the link as IEvent; each read goes through the Event_lnk getter and resolves the
		/// link again.
		/// </summary>
		public IEvent Event
		{
			get { return this.Event_lnk; }
		}

		#endregion

		#region IOdbEventDelete Members

		/// <summary>
		/// Joins each child into this template's current transaction before deleting it, so the
		/// child deletions run in the same transaction. It uses the _static accessors, which skip
		/// the DoAutoRefresh call the plain getters make.
		/// </summary>
		public void DeleteObject()
		{
			foreach (RecipientGroup rgr in this.RecipientGroups_static)
			{
				((IOdbClass)this).CurrentTransaction.Join(rgr);
				rgr.Delete();
			}

			foreach (RecipientRole rro in this.RecipientRoles_static)
			{
				((IOdbClass)this).CurrentTransaction.Join(rro);
				rro.Delete();
			}
		}

		#endregion

		#region constructors

		public NotifTemplate()
        {
			OdbClassHelper.ContructClass(this);
        }

		#endregion

		#region IOdbClass Members

		// Implementation of the IOdbClass interface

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

		#endregion

		#region value_properties

		/// <summary>
		/// Key columns go through CheckCPAssign while the other columns use CheckAssign. The
		/// 50-character limit is enforced only at BeginCommit, not here.
		/// </summary>
		[StringValue(Length=50)]
		[NControlProperty(NControlPropertyTypes.PrimaryKey)]
		public virtual String Application
		{
			get { return _fld__Application; }
			set
			{
				OdbClassHelper.CheckCPAssign(this, "Application", _fld__Application, value);
				_fld__Application = value;
				FirePropertyChanged("Application");
				// The cached Event was resolved with the old value, so it is dropped and UpdateFK
				// recomputes FK__Event_lnk; the next Event_lnk read looks up the Event again.
				_fld__Event_lnk.Unresolve();
				OdbClassHelper.UpdateFK(this, typeof(FK__Event_lnk));
							}
		}

		[GuidValue]
		[NControlProperty(NControlPropertyTypes.PrimaryKey, Ordinal=1)]
		public virtual Guid EventId
		{
			get { return _fld__EventId; }
			set
			{
				OdbClassHelper.CheckCPAssign(this, "EventId", _fld__EventId, value);
				_fld__EventId = value;
				FirePropertyChanged("EventId");
				_fld__Event_lnk.Unresolve();
				OdbClassHelper.UpdateFK(this, typeof(FK__Event_lnk));
							}
		}

		[GuidValue]
		[NControlProperty(NControlPropertyTypes.PrimaryKey, Ordinal=2)]
		public virtual Guid ModuleId
		{
			get { return _fld__ModuleId; }
			set
			{
				OdbClassHelper.CheckCPAssign(this, "ModuleId", _fld__ModuleId, value);
				_fld__ModuleId = value;
				FirePropertyChanged("ModuleId");
				_fld__Event_lnk.Unresolve();
				OdbClassHelper.UpdateFK(this, typeof(FK__Event_lnk));
							}
		}

		/// <summary>
		/// Create fills this with Guid.NewGuid() when it is still empty. TemplateId is not part of
		/// the Event foreign key, so its setter leaves the link alone.
		/// </summary>
		[GuidValue(AutoGenGUID = true)]
		[NControlProperty(NControlPropertyTypes.PrimaryKey, Ordinal=3)]
		public virtual Guid TemplateId
		{
			get { return _fld__TemplateId; }
			set
			{
				OdbClassHelper.CheckCPAssign(this, "TemplateId", _fld__TemplateId, value);
				_fld__TemplateId = value;
				FirePropertyChanged("TemplateId");
			}
		}

		[StringValue(Length=50)]
		public virtual String Subject
		{
			get { return _fld__Subject; }
			set
			{
				OdbClassHelper.CheckAssign(this, "Subject", _fld__Subject, value);
				_fld__Subject = value;
				FirePropertyChanged("Subject");
			}
		}

		[StringValue(Length=50)]
		public virtual String Sender
		{
			get { return _fld__Sender; }
			set
			{
				OdbClassHelper.CheckAssign(this, "Sender", _fld__Sender, value);
				_fld__Sender = value;
				FirePropertyChanged("Sender");
			}
		}

		[StringValue(Length=50)]
		public virtual String SenderAddress
		{
			get { return _fld__SenderAddress; }
			set
			{
				OdbClassHelper.CheckAssign(this, "SenderAddress", _fld__SenderAddress, value);
				_fld__SenderAddress = value;
				FirePropertyChanged("SenderAddress");
			}
		}

		/// <summary>
		/// Content has no length on its attribute, and nn_verifyData applies no length check to it.
		/// </summary>
		[StringValue()]
		public virtual String Content
		{
			get { return _fld__Content; }
			set
			{
				OdbClassHelper.CheckAssign(this, "Content", _fld__Content, value);
				_fld__Content = value;
				FirePropertyChanged("Content");
			}
		}


		#endregion

		#region relation_properties

		// Standard relationship
		[RelationTo(ChildLinkProperty = "NotifTemplate_lnk", Transient = true)]
		public virtual Relation__RecipientRoles RecipientRoles
		{
			get
			{
				if (_fld__RecipientRoles == null)
				{
					_fld__RecipientRoles = new Relation__RecipientRoles(this, "NotifTemplate_lnk", false);
				}
				// Refreshes against a foreign key built from the current primary key on every
				// read, so a key change is reflected the next time the relation is read.
				_fld__RecipientRoles.DoAutoRefresh(new RecipientRole.FK__NotifTemplate_lnk(((IOdbClass)this).GetPrimaryKey()));

				return _fld__RecipientRoles;
			}
		}

		/// <summary>
		/// Returns the same relation instance without DoAutoRefresh; DeleteObject and
		/// nn_LoadedDSData use this form.
		/// </summary>
		public virtual Telerik.Notifications.Data.NotifTemplate.Relation__RecipientRoles RecipientRoles_static
		{
			get
			{
				if (_fld__RecipientRoles == null)
				{
					_fld__RecipientRoles = new Relation__RecipientRoles(this, "NotifTemplate_lnk", false);
				}
				return _fld__RecipientRoles;
			}
		}


		// Standard relationship
		[RelationTo(ChildLinkProperty = "NotifTemplate_lnk", Transient = true)]
		public virtual Relation__RecipientGroups RecipientGroups
		{
			get
			{
				if (_fld__RecipientGroups == null)
				{
					_fld__RecipientGroups = new Relation__RecipientGroups(this, "NotifTemplate_lnk", false);
				}
				_fld__RecipientGroups.DoAutoRefresh(new RecipientGroup.FK__NotifTemplate_lnk(((IOdbClass)this).GetPrimaryKey()));

				return _fld__RecipientGroups;
			}
		}

		public virtual Telerik.Notifications.Data.NotifTemplate.Relation__RecipientGroups RecipientGroups_static
		{
			get
			{
				if (_fld__RecipientGroups == null)
				{
					_fld__RecipientGroups = new Relation__RecipientGroups(this, "NotifTemplate_lnk", false);
				}
				return _fld__RecipientGroups;
			}
		}


		#endregion

		#region link_properties

		[LinkTo(Constraint = ConstraintModes.None, Indexed = true, LinkFields = "Application,ModuleId,EventId")]
		public virtual Event Event_lnk
		{
			get
			{
				// If any of the three link columns is null or Guid.Empty, the link resolves to
				// null with no lookup. Event's key takes Application, ModuleId, EventId in that
				// order, matching LinkFields rather than this class's key order.
				if (this._fld__Application == null || this._fld__ModuleId == default(System.Guid) || this._fld__EventId == default(System.Guid))
				{
					this._fld__Event_lnk.ResolveNull();
				}
				else
				{
					this._fld__Event_lnk.Resolve(new Event.PrimaryKey(((IOdbView)this).Provider, this._fld__Application, this._fld__ModuleId, this._fld__EventId), this);
				}
				return this._fld__Event_lnk.Value;
			}
			set
			{
				// Null clears the three columns, and an Event copies its key values by index: 0
				// Application, 1 ModuleId, 2 EventId. Both paths go through the property setters,
				// so each column raises PropertyChanged, unresolves the link and calls UpdateFK,
				// three times per assignment.
				OdbClassHelper.CheckLinkAssign(this, "Event_lnk", _fld__Event_lnk, value);

				if (value == null)
				{
					Application = null;
					ModuleId = default(System.Guid);
					EventId = default(System.Guid);
					return ;
				}

				object[] keyValues = ((IOdbClass)value).GetPrimaryKey().Keys();

				Application = (string)keyValues[0];
				ModuleId = (System.Guid)keyValues[1];
				EventId = (System.Guid)keyValues[2];
			}
		}


		#endregion

		#region IOdbClass members

		/// <summary>
		/// Any null or empty part, such as a new object whose TemplateId is not yet generated,
		/// yields a DBNull key instead of a partial one. Values are passed in PrimaryKey
		/// constructor order: Application, EventId, ModuleId, TemplateId.
		/// </summary>
		ObKey IOdbClass.GetPrimaryKey()
		{
			if (this._fld__Application == null || this._fld__EventId == default(System.Guid) || this._fld__ModuleId == default(System.Guid) || this._fld__TemplateId == default(System.Guid))
			{
				return new PrimaryKey(this.nn_provider, System.DBNull.Value);
			}
			return new PrimaryKey(this.nn_provider, this._fld__Application, this._fld__EventId, this._fld__ModuleId, this._fld__TemplateId);
		}

		/// <summary>
		/// Loads the object data from a DataSet.
		/// </summary>
		/// <param name="serInfo">Serialization information, which holds the DataSet.</param>
		/// <returns>The loaded object.</returns>
		IOdbView IOdbView.LoadDSData(OdbSerializationLoad serInfo)
		{
			// The helper brackets the column reads, receives the four nn_ fields by ref, and
			// supplies the returned IOdbView instead of this.
			OdbClassHelper.BeginLoadClass(this, serInfo);

			nn_LoadDSData(serInfo);

			return OdbClassHelper.EndLoadClass(this, serInfo, ref nn_state, ref nn_transaction, ref nn_provider, ref nn_cache);
		}

		protected virtual void nn_LoadDSData(OdbSerializationLoad serInfo)
		{
			// The false flag reads the current value and true the original, so _fld__ and _org__
			// are filled separately. GUID columns go through GuidValueAttribute.ValueFromDS.
			this._fld__Application = (string)serInfo.GetValue("Application", false);
			this._org__Application = (string)serInfo.GetValue("Application", true);

			this._fld__EventId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("EventId", false));
			this._org__EventId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("EventId", true));

			this._fld__ModuleId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("ModuleId", false));
			this._org__ModuleId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("ModuleId", true));

			this._fld__TemplateId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("TemplateId", false));
			this._org__TemplateId = GuidValueAttribute.ValueFromDS(serInfo.GetValue("TemplateId", true));

			this._fld__Subject = (string)serInfo.GetValue("Subject", false);
			this._org__Subject = (string)serInfo.GetValue("Subject", true);

			this._fld__Sender = (string)serInfo.GetValue("Sender", false);
			this._org__Sender = (string)serInfo.GetValue("Sender", true);

			this._fld__SenderAddress = (string)serInfo.GetValue("SenderAddress", false);
			this._org__SenderAddress = (string)serInfo.GetValue("SenderAddress", true);

			this._fld__Content = (string)serInfo.GetValue("Content", false);
			this._org__Content = (string)serInfo.GetValue("Content", true);

			// Relations are recreated as unloaded and the Event link is unresolved, so nothing
			// cached from before the load survives.
			this._fld__RecipientRoles = new Relation__RecipientRoles(this, "NotifTemplate_lnk", false);


			this._fld__RecipientGroups = new Relation__RecipientGroups(this, "NotifTemplate_lnk", false);


			this._fld__Event_lnk.Unresolve();

		}

		void IOdbView.LoadedDSData(GroupLoader loader)
		{
			nn_LoadedDSData(loader);
		}

		protected virtual void nn_LoadedDSData(GroupLoader loader)
		{
			// Runs after the column values are in place, because the foreign keys passed to
			// LoadRelation2 are built from the freshly loaded primary key.
			RecipientRoles_static.LoadRelation2(loader, new RecipientRole.FK__NotifTemplate_lnk(((IOdbClass)this).GetPrimaryKey()), null);

			RecipientGroups_static.LoadRelation2(loader, new RecipientGroup.FK__NotifTemplate_lnk(((IOdbClass)this).GetPrimaryKey()), null);

			if (LinkToAttribute.LoadedInGroup(loader, null))
			{
				// Reading Event_lnk is what resolves it; the getter's side effect is the preload.
				LinkToAttribute.PreloadLink(Event_lnk);
			}		
			
		}

		/// <summary>
		/// Saves the object data to a DataSet.
		/// </summary>
		/// <param name="serInfo">Serialization information, which holds the new DataSet.</param>
		void IOdbView.SaveDSData(OdbSerializationSave serInfo)
		{
            // The helper call comes first, then each column is written with both current and
            // original values; GUIDs go through ValueToDS.
            OdbClassHelper.SaveClass(this, serInfo);
			nn_SaveDSData(serInfo);
		}

		protected virtual void nn_SaveDSData(OdbSerializationSave serInfo)
		{
			serInfo.SetValue("Application", this, this._fld__Application, this._org__Application, typeof(string));
			serInfo.SetValue("EventId", this, GuidValueAttribute.ValueToDS(this._fld__EventId), GuidValueAttribute.ValueToDS(this._org__EventId), typeof(Guid));
			serInfo.SetValue("ModuleId", this, GuidValueAttribute.ValueToDS(this._fld__ModuleId), GuidValueAttribute.ValueToDS(this._org__ModuleId), typeof(Guid));
			serInfo.SetValue("TemplateId", this, GuidValueAttribute.ValueToDS(this._fld__TemplateId), GuidValueAttribute.ValueToDS(this._org__TemplateId), typeof(Guid));
			serInfo.SetValue("Subject", this, this._fld__Subject, this._org__Subject, typeof(string));
			serInfo.SetValue("Sender", this, this._fld__Sender, this._org__Sender, typeof(string));
			serInfo.SetValue("SenderAddress", this, this._fld__SenderAddress, this._org__SenderAddress, typeof(string));
			serInfo.SetValue("Content", this, this._fld__Content, this._org__Content, typeof(string));

		}

		/// <summary>
		/// Creates the object in the database.
		/// </summary>
		/// <param name="tran">Transaction.</param>
		/// <param name="provider">Database provider.</param>
		public virtual void Create(Transaction tran, OdbDataProvider provider, ObDataCache cache)
		{
			// A preset TemplateId is kept. The new GUID is assigned before nn_committed so that it
			// is also recorded as the original, and an undo after creation returns to these values
			// rather than empty ones.
			if (this._fld__TemplateId == default(System.Guid))
			{
				this._fld__TemplateId = Guid.NewGuid();
			}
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
		/// Deletes the object from the database.
		/// </summary>
		public virtual void Delete()
		{
			// Child relations are checked through CheckDelete, using the refreshing getters,
			// before DeleteClass updates nn_state.
			nn_DeleteObject();
			OdbClassHelper.DeleteClass(this, ref nn_state);
		}

		protected virtual void nn_DeleteObject()
		{
			this.RecipientRoles.CheckDelete(new RecipientRole.FK__NotifTemplate_lnk(((IOdbClass)this).GetPrimaryKey()), "NotifTemplate_lnk");


			this.RecipientGroups.CheckDelete(new RecipientGroup.FK__NotifTemplate_lnk(((IOdbClass)this).GetPrimaryKey()), "NotifTemplate_lnk");

		}

		void IOdbClass.BeginCommit()
		{
			// VerifyClass runs first, then this class's length checks; any exception stops the
			// commit step.
			OdbClassHelper.VerifyClass(this);
			nn_verifyData();
		}

		protected virtual void nn_verifyData()
		{
			// check for null
			if (this.Application != null && this.Application.Length > 50)
			{
				throw new LengthException("Application", 50);
			}
			if (this.Subject != null && this.Subject.Length > 50)
			{
				throw new LengthException("Subject", 50);
			}
			if (this.Sender != null && this.Sender.Length > 50)
			{
				throw new LengthException("Sender", 50);
			}
			if (this.SenderAddress != null && this.SenderAddress.Length > 50)
			{
				throw new LengthException("SenderAddress", 50);
			}
		}

		void IOdbClass.Join(Transaction tran)
		{
			OdbClassHelper.JoinTransaction(this, tran, ref nn_transaction, ref nn_state);
		}

		void IOdbClass.Leave(Transaction tran, bool undo)
		{
			// The helper updates transaction and state first; then rollback copies originals back
			// and commit makes the current values the new originals. Neither path raises
			// PropertyChanged.
			OdbClassHelper.LeaveTransaction(this, tran, undo, ref nn_transaction, ref nn_state);
			if (undo)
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
			_fld__Application = _org__Application;
			_fld__EventId = _org__EventId;
			_fld__ModuleId = _org__ModuleId;
			_fld__TemplateId = _org__TemplateId;
			_fld__Subject = _org__Subject;
			_fld__Sender = _org__Sender;
			_fld__SenderAddress = _org__SenderAddress;
			_fld__Content = _org__Content;
			// Application, ModuleId or EventId may have reverted, so the cached Event can no
			// longer be trusted.
			_fld__Event_lnk.Unresolve();
		}

		protected virtual void nn_committed()
		{
			_org__Application = _fld__Application;
			_org__EventId = _fld__EventId;
			_org__ModuleId = _fld__ModuleId;
			_org__TemplateId = _fld__TemplateId;
			_org__Subject = _fld__Subject;
			_org__Sender = _fld__Sender;
			_org__SenderAddress = _fld__SenderAddress;
			_org__Content = _fld__Content;
		}

		ObKey IOdbClass.GetForeignKey(int index)
		{
			return nn_GetForeignKey(index);
		}

		ObKey IOdbClass.GetForeignKey(System.Type keyType)
		{
			return nn_GetForeignKey(keyType);
		}

		/// <summary>
		/// Index 0, the Event link, is the only foreign key; any other index returns null. The null
		/// rule matches the Event_lnk getter: any empty part gives a DBNull key.
		/// </summary>
		protected virtual ObKey nn_GetForeignKey(int index)
		{
			if (index == 0)
			{
				if (this._fld__Application == null || this._fld__ModuleId == default(System.Guid) || this._fld__EventId == default(System.Guid))
				{
					return new FK__Event_lnk(((IOdbView)this).Provider, System.DBNull.Value);
				}
				return new FK__Event_lnk(((IOdbView)this).Provider, this._fld__Application, this._fld__ModuleId, this._fld__EventId);
			}
			return null;
		}

		/// <summary>
		/// The same key selected by type; property setters reach this through UpdateFK(this,
		/// typeof(FK__Event_lnk)).
		/// </summary>
		protected virtual ObKey nn_GetForeignKey(System.Type keyType)
		{
			if (keyType == typeof(FK__Event_lnk))
			{
				if (this._fld__Application == null || this._fld__ModuleId == default(System.Guid) || this._fld__EventId == default(System.Guid))
				{
					return new FK__Event_lnk(((IOdbView)this).Provider, System.DBNull.Value);
				}
				return new FK__Event_lnk(((IOdbView)this).Provider, this._fld__Application, this._fld__ModuleId, this._fld__EventId);
			}
			return null;
		}

		#endregion
		#region IOdbClass members, Change notification

		/// <summary>
		/// Null while no handler is attached; the helper receives it as is.
		/// </summary>
		private System.ComponentModel.PropertyChangedEventHandler nn_propertyChanged;

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
			// do not lose handlers.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { nn_propertyChanged += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { nn_propertyChanged -= value; }
		}

		public virtual void FirePropertyChanged(string propertyName)
		{
			OdbClassHelper.PropertyChanged(nn_propertyChanged, this, propertyName);
		}

		#endregion

		#region relation_class_declarations

		// Relationship class for 'RecipientRoles'
		public class Relation__RecipientRoles : Relation<RecipientRole>
		{
			/// <summary>
			/// Typed wrappers that fix the child type; fLoaded is passed as false everywhere in
			/// this class.
			/// </summary>
			public Relation__RecipientRoles(IOdbClass parent, string linkProperty, bool fLoaded)
				: base(parent, linkProperty, fLoaded) { }
		}


		// Relationship class for 'RecipientGroups'
		public class Relation__RecipientGroups : Relation<RecipientGroup>
		{
			public Relation__RecipientGroups(IOdbClass parent, string linkProperty, bool fLoaded)
				: base(parent, linkProperty, fLoaded) { }
		}


		#endregion

		#region primary_key_definition

		// Primary key class definition
		public class PrimaryKey : ObKey
		{
			// Field to hold primary key fields
			private string f__Application;
			/// <summary>
			/// Keys() returns these as Application, EventId, ModuleId, TemplateId, and the ObKey
			/// constructor reads the same indexes.
			/// </summary>
			private System.Guid f__EventId;
			private System.Guid f__ModuleId;
			private System.Guid f__TemplateId;

			// Constructors
			public PrimaryKey(OdbDataProvider _provider, string p__Application, System.Guid p__EventId, System.Guid p__ModuleId, System.Guid p__TemplateId) : base(_provider)
			{
				this.f__Application = p__Application;
				this.f__EventId = p__EventId;
				this.f__ModuleId = p__ModuleId;
				this.f__TemplateId = p__TemplateId;
			}

			/// <summary>
			/// Copies by position, so the source key must list at least four values in that order
			/// and types; otherwise indexing or the casts throw.
			/// </summary>
			public PrimaryKey(ObKey key) : base(key)
			{
				object[] keyValues = key.Keys();
				this.f__Application = (string)keyValues[0];
				this.f__EventId = (System.Guid)keyValues[1];
				this.f__ModuleId = (System.Guid)keyValues[2];
				this.f__TemplateId = (System.Guid)keyValues[3];
			}

			/// <summary>
			/// Leaves all four fields at their defaults; the base class receives the DBNull marker.
			/// </summary>
			public PrimaryKey(OdbDataProvider _provider, System.DBNull _null) : base(_provider, _null) { }

			// Comparison
			protected override bool KeysEqual(ObKey key)
			{
				// Casts the argument to PrimaryKey and compares all four parts; string == compares
				// text, not references.
				return this.f__Application == ((PrimaryKey)key).f__Application && this.f__EventId == ((PrimaryKey)key).f__EventId && this.f__ModuleId == ((PrimaryKey)key).f__ModuleId && this.f__TemplateId == ((PrimaryKey)key).f__TemplateId;
			}

			// Hash code
			protected override int KeysHash()
			{
				// Folds the four hashes left to right with AddHash: Application with EventId, then
				// the result with ModuleId, then TemplateId.
				return AddHash(AddHash(AddHash(this.f__Application.GetHashCode(), this.f__EventId.GetHashCode()), this.f__ModuleId.GetHashCode()), this.f__TemplateId.GetHashCode());
			}

			// Keys
			public override object[] Keys()
			{
				return new object[4]{f__Application, f__EventId, f__ModuleId, f__TemplateId};
			}
		}


		#endregion
		#region FK_class_declarations

		/// <summary>
		/// Holds the Event key in Event's own order, Application, ModuleId, EventId, which differs
		/// from this class's primary key order.
		/// </summary>
		public class FK__Event_lnk : ObKey
		{
			// Field to hold primary key fields
			private string f__Application;
			private System.Guid f__ModuleId;
			private System.Guid f__EventId;

			// Constructors
			public FK__Event_lnk(OdbDataProvider _provider, string p__Application, System.Guid p__ModuleId, System.Guid p__EventId) : base(_provider)
			{
				this.f__Application = p__Application;
				this.f__ModuleId = p__ModuleId;
				this.f__EventId = p__EventId;
			}

			/// <summary>
			/// Reads a three-value key by position in Event's order; shorter keys or other types
			/// throw.
			/// </summary>
			public FK__Event_lnk(ObKey key) : base(key)
			{
				object[] keyValues = key.Keys();
				this.f__Application = (string)keyValues[0];
				this.f__ModuleId = (System.Guid)keyValues[1];
				this.f__EventId = (System.Guid)keyValues[2];
			}

			public FK__Event_lnk(OdbDataProvider _provider, System.DBNull _null) : base(_provider, _null) { }

			// Comparison
			protected override bool KeysEqual(ObKey key)
			{
				return this.f__Application == ((FK__Event_lnk)key).f__Application && this.f__ModuleId == ((FK__Event_lnk)key).f__ModuleId && this.f__EventId == ((FK__Event_lnk)key).f__EventId;
			}

			// Hash code
			protected override int KeysHash()
			{
				// Combines in field order with AddHash, matching the order Keys() returns.
				return AddHash(AddHash(this.f__Application.GetHashCode(), this.f__ModuleId.GetHashCode()), this.f__EventId.GetHashCode());
			}

			// Keys
			public override object[] Keys()
			{
				return new object[3]{f__Application, f__ModuleId, f__EventId};
			}
		}

		#endregion
	}

}
