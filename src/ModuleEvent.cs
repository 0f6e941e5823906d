/*
 * ModuleEvent is an ORM entity mapped to a table and identified by a composite key of Application
 * and ModuleId, with a title, a free-length KeyValues string and a child relation to Event rows.
 * Each persisted field keeps a current copy and an original copy. Loading fills both from the
 * serialization record, saving writes both, and leaving a transaction either restores the current
 * copy from the original (undo) or copies current into original (commit). Object state, provider,
 * cache and transaction are written only through OdbClassHelper calls that take them by ref.
 */
using System;
using System.Security.Cryptography;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Nolics.ORMapper.Base;

namespace Telerik.Notifications.Data
{
	/// <summary>
	/// Entity class for ModuleEvent
	/// </summary>
	[DataSource]
	[NObject(
		 TableName = "sf_Notif_MEvent"
	)]
	public class ModuleEvent: IModuleEvent, IOdbEventDelete, IOdbClass, IOdbView, INotifyPropertyChanged
	{
		/// <summary>
		/// These four fields are assigned only by passing them by ref to OdbClassHelper methods
		/// (load, create, attach, delete, undelete, join, leave); nothing in this class sets them
		/// directly.
		/// </summary>
		private OdbDataProvider  nn_provider;
		private ObDataCache      nn_cache;
		private Transaction      nn_transaction;
		private OdbObjectStates  nn_state;

		/// <summary>
		/// Each _fld__ field holds the current value and its _org__ partner holds the value as of
		/// the last load, create or commit; nn_undo and nn_committed copy between the two sets.
		/// </summary>
		private string _fld__Application;
		private string _org__Application;
		private Guid _fld__ModuleId;
		private Guid _org__ModuleId;
		private string _fld__ModuleTitle;
		private string _org__ModuleTitle;
		private string _fld__KeyValues;
		private string _org__KeyValues;
		/// <summary>
		/// This field is created lazily by Events or Events_static and replaced with a fresh
		/// relation every time data is loaded.
		/// </summary>
		private Relation__Events						_fld__Events;
				
		System.Collections.IList IModuleEvent.Events
		{
			get {
				return Events;
			}
		}
		
		public void DeleteObject()
		{
			// Iterates Events_static, so no auto-refresh runs first and only the children the
			// relation already holds are deleted, each after being joined to this object's current
			// transaction.
			foreach ( Event tbl in Events_static )
			{
				((IOdbClass)this).CurrentTransaction.Join( tbl );
				tbl.Delete();
			}
		}
		

		/// <summary>
		/// Constructs a new object.
		/// </summary>
		public ModuleEvent()
		{
			OdbClassHelper.ContructClass( this );
		}

		/// <summary>
		/// Gets the data provider of the object.
		/// </summary>
		OdbDataProvider IOdbView.Provider
		{
			get
			{
				return nn_provider;
			}
		}

		/// <summary>
		/// Gets the cache of the object.
		/// </summary>
		ObDataCache IOdbView.Cache
		{
			get
			{
				return nn_cache;
			}
		}

		/// <summary>
		/// Gets the state of the object.
		/// </summary>
		OdbObjectStates IOdbClass.CurrentState
		{
			get
			{
				return nn_state;
			}
		}

		/// <summary>
		/// Gets the transaction of this object or null.
		/// </summary>
		Transaction IOdbClass.CurrentTransaction
		{
			get
			{
				return nn_transaction;
			}
		}

		#region Entity Properties

		/// <summary>
		/// Application is the first key part and ModuleId (Ordinal = 1) the second, matching the
		/// order PrimaryKey uses.
		/// </summary>
		[NControlProperty( NControlPropertyTypes.Key ), StringValue( Length = 50 )]
		public virtual string Application
		{
			get
			{ 
				return _fld__Application;
			}
			set
			{ 
				// Key properties go through CheckCPAssign with the old and new values before the
				// field changes, while the non-key properties below use CheckAssign; listeners are
				// notified only after the assignment.
				OdbClassHelper.CheckCPAssign( this, "Application", _fld__Application, value );
				_fld__Application = value; 
				FirePropertyChanged( "Application" ); 
			}
		}

		[NControlProperty( NControlPropertyTypes.Key, Ordinal = 1 )]
		[GuidValue]
		public virtual Guid ModuleId
		{
			get
			{ 
				return _fld__ModuleId;
			}
			set
			{ 
				OdbClassHelper.CheckCPAssign( this, "ModuleId", _fld__ModuleId, value );
				_fld__ModuleId = value; 
				FirePropertyChanged( "ModuleId" ); 
			}
		}

		[StringValue( Length = 50 )]
		public virtual string ModuleTitle
		{
			get
			{ 
				return _fld__ModuleTitle;
			}
			set
			{ 
				OdbClassHelper.CheckAssign( this, "ModuleTitle", _fld__ModuleTitle, value );
				_fld__ModuleTitle = value; 
				FirePropertyChanged( "ModuleTitle" ); 
			}
		}

		/// <summary>
		/// No length is given here, so nn_verifyData applies no length check to KeyValues.
		/// </summary>
		[StringValue()]
		public virtual string KeyValues
		{
			get
			{ 
				return _fld__KeyValues;
			}
			set
			{ 
				OdbClassHelper.CheckAssign( this, "KeyValues", _fld__KeyValues, value );
				_fld__KeyValues = value; 
				FirePropertyChanged( "KeyValues" ); 
			}
		}

		#endregion //Entity Properties

		#region Entity Relations

		/// <summary>
		/// Every read refreshes the relation through DoAutoRefresh with a foreign key built from
		/// the current primary key. If the key is incomplete, that foreign key wraps the DBNull
		/// key.
		/// </summary>
		[RelationTo( Transient = true, ChildLinkProperty = "ModuleEvent_lnk" ) ]
		public virtual Relation__Events Events
		{
			get
			{
				if ( _fld__Events == null )
				{
					_fld__Events = new Relation__Events( this, "ModuleEvent_lnk", false );
				}
				_fld__Events.DoAutoRefresh( new Event.FK__ModuleEvent_lnk( ((IOdbClass)this).GetPrimaryKey() ) );
				return _fld__Events;
			}
		}

		/// <summary>
		/// Returns the same relation object as Events but skips the refresh, so it reflects only
		/// what was last loaded or refreshed.
		/// </summary>
		public virtual Relation__Events Events_static
		{
			get
			{
				if ( _fld__Events == null )
				{
					_fld__Events = new Relation__Events( this, "ModuleEvent_lnk", false );
				}
				return _fld__Events;
			}
		}

		#endregion //Entity Relations

		#region Entity PropertyChanged Events

		private PropertyChangedEventHandler propertyChangedHandler;
		public event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized on an instance accessor locks this object, so concurrent subscribe and
			// unsubscribe calls do not lose handlers.
			[MethodImpl(MethodImplOptions.Synchronized)] add { propertyChangedHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { propertyChangedHandler -= value; }
		}
		public virtual void FirePropertyChanged( string propertyName )
		{
			OdbClassHelper.PropertyChanged( propertyChangedHandler, this, propertyName );
		}


		#endregion //Entity PropertyChanged Events

		#region System Defined Methods

		/// <summary>
		/// Compiles the primary key, using the field definition.
		/// </summary>
		/// <returns>ObKey with the object's key</returns>
		ObKey IOdbClass.GetPrimaryKey()
		{
			// The key counts as incomplete when Application is null or ModuleId is Guid.Empty. For
			// example, Application "A" with an empty ModuleId yields the DBNull key, while an
			// empty-string Application still counts as set.
			if ( _fld__Application == null ||
				_fld__ModuleId == Guid.Empty )
			{
				return new PrimaryKey( nn_provider, DBNull.Value );
			}
			return new PrimaryKey( nn_provider, _fld__Application, _fld__ModuleId );
		}

		IOdbView IOdbView.LoadDSData( OdbSerializationLoad serInfo )
		{
			// The order matters: BeginLoadClass, then the field reads, then EndLoadClass, which
			// sets state, transaction, provider and cache and supplies the returned view.
			OdbClassHelper.BeginLoadClass( this, serInfo );
			nn_LoadDSData( serInfo );
			return OdbClassHelper.EndLoadClass( this, serInfo, ref nn_state, ref nn_transaction, ref nn_provider, ref nn_cache );
		}

		protected virtual void nn_LoadDSData( OdbSerializationLoad serInfo )
		{
			// Each column is read twice, with false for the current value and true for the
			// original, so a freshly loaded object starts with both copies as stored.
			_fld__Application = (string)serInfo.GetValue( "Application", false );
			_org__Application = (string)serInfo.GetValue( "Application", true );
			_fld__ModuleId = GuidValueAttribute.ValueFromDS( serInfo.GetValue( "ModuleId", false ) );
			_org__ModuleId = GuidValueAttribute.ValueFromDS( serInfo.GetValue( "ModuleId", true ) );
			_fld__ModuleTitle = (string)serInfo.GetValue( "ModuleTitle", false );
			_org__ModuleTitle = (string)serInfo.GetValue( "ModuleTitle", true );
			_fld__KeyValues = (string)serInfo.GetValue( "KeyValues", false );
			_org__KeyValues = (string)serInfo.GetValue( "KeyValues", true );
			// Replacing the relation here drops any children held from before the load;
			// nn_LoadedDSData repopulates it afterwards.
			_fld__Events = new Relation__Events( this, "ModuleEvent_lnk", false );
		}
		
		void IOdbView.LoadedDSData( GroupLoader loader )
		{
			nn_LoadedDSData( loader );
		}
		
		protected virtual void nn_LoadedDSData( GroupLoader loader )
		{
			// Children are filled from the group loader using a foreign key built from this
			// object's primary key, without the per-read refresh that Events does.
			this.Events_static.LoadRelation2( loader, new Event.FK__ModuleEvent_lnk( ((IOdbClass)this).GetPrimaryKey() ), null );
		}

		void IOdbView.SaveDSData( OdbSerializationSave serInfo )
		{
			// SaveClass runs before the field values are written to serInfo.
			OdbClassHelper.SaveClass( this, serInfo );
			nn_SaveDSData( serInfo );
		}

		protected virtual void nn_SaveDSData( OdbSerializationSave serInfo )
		{
			serInfo.SetValue( "Application", this, _fld__Application, _org__Application, typeof( string ) );
			// The Guid is converted with GuidValueAttribute.ValueToDS for both the current and
			// original copies, mirroring ValueFromDS on load.
			serInfo.SetValue( "ModuleId", this, GuidValueAttribute.ValueToDS( _fld__ModuleId ), GuidValueAttribute.ValueToDS( _org__ModuleId ), typeof( Guid ) );
			serInfo.SetValue( "ModuleTitle", this, _fld__ModuleTitle, _org__ModuleTitle, typeof( string ) );
			serInfo.SetValue( "KeyValues", this, _fld__KeyValues, _org__KeyValues, typeof( string ) );
		}

		/// <summary>
		/// Verifies and creates the instance.
		/// </summary>
		/// <param name="tran">transaction of the operation</param>
		public virtual void Create( Transaction tran, OdbDataProvider provider, ObDataCache cache )
		{
			// Copying current values into originals before creation means a later undo restores
			// the values the object was created with.
			nn_committed();
			OdbClassHelper.CreateClass( this, tran, provider, cache, ref nn_state, ref nn_provider, ref nn_cache );
		}

		void IOdbClass.Undelete()
		{
			OdbClassHelper.UndeleteClass( this, ref nn_state );
		}
		void IOdbView.Attach( OdbDataProvider provider, ObDataCache cache )
		{
			OdbClassHelper.AttachProvider( this, provider, cache, ref nn_state, ref nn_provider, ref nn_cache );
		}

		/// <summary>
		/// Deletes the instance.
		/// </summary>
		public virtual void Delete()
		{
			// The child check runs first, so if CheckDelete throws, DeleteClass never changes the
			// state.
			nn_DeleteObject();
			OdbClassHelper.DeleteClass( this, ref nn_state );
		}

		protected virtual void nn_DeleteObject()
		{
			// Uses Events rather than Events_static, so the relation is refreshed before the child
			// check.
			this.Events.CheckDelete( new Event.FK__ModuleEvent_lnk( ((IOdbClass)this).GetPrimaryKey() ), "ModuleEvent_lnk" );
		}
		
		/// <summary>
		/// Prepares the object for committing.
		/// </summary>
		void IOdbClass.BeginCommit()
		{
			// The helper verification runs before the length checks in nn_verifyData.
			OdbClassHelper.VerifyClass( this );
			nn_verifyData();
		}

		/// <summary>
		/// Verifies the object for committing.
		/// </summary>
		protected virtual void nn_verifyData()
		{
			// These limits match StringValue(Length = 50). A 51-character Application throws
			// LengthException, and null values skip the check.
			if ( Application != null && Application.Length > 50 ) throw new LengthException( "Application", 50 );
			if ( ModuleTitle != null && ModuleTitle.Length > 50 ) throw new LengthException( "ModuleTitle", 50 );
		}

		/// <summary>
		/// Joins the transaction.
		/// </summary>
		/// <param name="tran">transaction to join</param>
		void IOdbClass.Join( Transaction tran )
		{
			OdbClassHelper.JoinTransaction( this, tran, ref nn_transaction, ref nn_state );
		}

		/// <summary>
		/// Leaves the transaction.
		/// </summary>
		/// <param name="tran">transaction to leave</param>
		void IOdbClass.Leave( Transaction tran, bool undo )
		{
			OdbClassHelper.LeaveTransaction( this, tran, undo, ref nn_transaction, ref nn_state );
			// The helper leaves the transaction first; only then are the current values rolled
			// back from, or copied into, the originals.
			if ( undo ) nn_undo(); else nn_committed();
		}
		protected virtual void nn_undo()
		{
			_fld__Application = _org__Application;
			_fld__ModuleId = _org__ModuleId;
			_fld__ModuleTitle = _org__ModuleTitle;
			_fld__KeyValues = _org__KeyValues;
		}
		protected virtual void nn_committed()
		{
			_org__Application = _fld__Application;
			_org__ModuleId = _fld__ModuleId;
			_org__ModuleTitle = _fld__ModuleTitle;
			_org__KeyValues = _fld__KeyValues;
		}

		ObKey IOdbClass.GetForeignKey( int index )
		{
			return nn_GetForeignKey( index );
		}
		
		ObKey IOdbClass.GetForeignKey( Type keyType )
		{
			return nn_GetForeignKey( keyType );
		}
		
		/// <summary>
		/// The entity has no foreign keys of its own, so both overloads return null.
		/// </summary>
		protected virtual ObKey nn_GetForeignKey( int index )
		{
			return null;
		}
		
		protected virtual ObKey nn_GetForeignKey( Type keyType )
		{
			return null;
		}
		
		#endregion //System Defined Methods

		#region PrimaryKey class

		/// <summary>
		/// Key class for ModuleEvent
		/// </summary>
		public class PrimaryKey: ObKey
		{
			public PrimaryKey( OdbDataProvider _provider, string p__Application, Guid p__ModuleId ) : base( _provider )
			{
				f__Application = p__Application;
				f__ModuleId = p__ModuleId;
			}
			public PrimaryKey( ObKey key ) : base( key )
			{
				// This expects Keys() to yield a string at index 0 and a Guid at index 1, the
				// order that Keys() below produces.
				object[] oa = key.Keys();
				f__Application = (string)oa[0] ;
				f__ModuleId = (Guid)oa[1] ;
			}
			public PrimaryKey( OdbDataProvider _provider, System.DBNull _null ) : base( _provider, _null )
			{
			}

			private string f__Application;
			private Guid f__ModuleId;

			/// <summary>
			/// KeysEqual casts the other key to PrimaryKey and compares Application by string value
			/// and ModuleId by Guid equality.
			/// </summary>
			protected override bool KeysEqual( ObKey key )
			{
				return
					f__Application == ((PrimaryKey)key).f__Application &&
					f__ModuleId == ((PrimaryKey)key).f__ModuleId;
			}
			protected override int KeysHash()
			{
				// The hash combines both key parts through AddHash, the same parts KeysEqual
				// compares.
				return  AddHash( f__Application.GetHashCode(),
					f__ModuleId.GetHashCode());
			}
			public override object[] Keys()
			{
				object[] oa = new object[2];
				oa[0] = f__Application;
				oa[1] = f__ModuleId;
				return oa;
			}
		}
		#endregion //PrimaryKey class

		#region Relation class Events

		/// <summary>
		/// Relation class defintion for ModuleEvent.Events
		/// </summary>
		public class Relation__Events : Relation<Event>
		{
			/// <summary>
			/// Adds no members; it only fixes the generic Relation to Event for this parent and
			/// link property.
			/// </summary>
			public Relation__Events( IOdbClass parent, string linkProperty, bool fLoaded ) : base( parent, linkProperty, fLoaded )
			{
			}
		}

		#endregion //Relation class Events
	}
}
