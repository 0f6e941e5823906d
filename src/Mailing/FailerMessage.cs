/*
 * Maps one row recording a failed email delivery for a newsletter onto an object the ORM layer
 * loads, saves and tracks within transactions. The row is keyed by the pair of newsletter id and
 * recipient email. Each column is held twice: a _fld__ value that the properties read and write,
 * and an _org__ value taken at load, at Create or when a transaction is left. Setters notify
 * PropertyChanged after a helper check, and BeginCommit enforces the 50-character limits. Leaving
 * a transaction either rolls the _fld__ values back to the _org__ ones or promotes them. The
 * nested PrimaryKey carries the composite key in a fixed order.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters.Binary;
using Nolics.ORMapper.Base;
namespace Telerik.Notifications.Data.Mailing
{
 // DataSource FailerMessage description:
 // Email failures
 [Nolics.ORMapper.Base.DataSourceAttribute]
 [Nolics.ORMapper.Base.NObjectAttribute()]
 public class FailerMessage : Nolics.ORMapper.Base.IOdbClass, Nolics.ORMapper.Base.IOdbView, System.ComponentModel.INotifyPropertyChanged
 {
 /// <summary>
 /// These four fields are set only through ref arguments handed to the helper in Create, Attach,
 /// EndLoadClass, JoinTransaction, LeaveTransaction, DeleteClass and UndeleteClass; the explicit
 /// interface properties below only read them.
 /// </summary>
 private Nolics.ORMapper.Base.OdbDataProvider nn_provider;
 private Nolics.ORMapper.Base.ObDataCache nn_cache;
 private Nolics.ORMapper.Base.Transaction nn_transaction;
 private Nolics.ORMapper.Base.OdbObjectStates nn_state;
 /// <summary>
 /// Each _fld__ field is what its property returns and sets; its _org__ partner holds the value
 /// from the last load, Create or committed Leave, and is what nn_undo copies back.
 /// </summary>
 private System.Guid _fld__NewsletterId;
 private System.Guid _org__NewsletterId;
 private String _fld__Email;
 private String _org__Email;
 private System.DateTime _fld__FailerDate;
 private System.DateTime _org__FailerDate;
 private String _fld__FailedEmail;
 private String _org__FailedEmail;
 private String _fld__FailedReason;
 private String _org__FailedReason;
 public FailerMessage()
 {
 Nolics.ORMapper.Base.OdbClassHelper.ContructClass(this);
 }

 Nolics.ORMapper.Base.OdbDataProvider Nolics.ORMapper.Base.IOdbView.Provider
 {
 get
 {
 return nn_provider;
 }
 }
 Nolics.ORMapper.Base.ObDataCache Nolics.ORMapper.Base.IOdbView.Cache
 {
 get
 {
 return nn_cache;
 }
 }
 Nolics.ORMapper.Base.OdbObjectStates Nolics.ORMapper.Base.IOdbClass.CurrentState
 {
 get
 {
 return nn_state;
 }
 }
 Nolics.ORMapper.Base.Transaction Nolics.ORMapper.Base.IOdbClass.CurrentTransaction
 {
 get
 {
 return nn_transaction;
 }
 }

 [Nolics.ORMapper.Base.NControlPropertyAttribute(Nolics.ORMapper.Base.NControlPropertyTypes.PrimaryKey)]
 [Nolics.ORMapper.Base.GuidValueAttribute()]
 public virtual System.Guid NewsletterId
 {
 get
 {
 return _fld__NewsletterId;
 }
 set
 {
 // The check runs before the assignment, so if it throws the field keeps its old value and no
 // change event fires; key properties use CheckCPAssign while the other columns use CheckAssign.
 Nolics.ORMapper.Base.OdbClassHelper.CheckCPAssign(this, "NewsletterId", _fld__NewsletterId, value);
 _fld__NewsletterId = value;
 FirePropertyChanged("NewsletterId");

 }
 }
 /// <summary>
 /// Second key column (Ordinal=1), after NewsletterId; the 50-character limit is not enforced in
 /// this setter, so a longer value is accepted here and rejected only in nn_verifyData at
 /// BeginCommit.
 /// </summary>
 [Nolics.ORMapper.Base.StringValueAttribute(Length=50)]
 [Nolics.ORMapper.Base.NControlPropertyAttribute(Nolics.ORMapper.Base.NControlPropertyTypes.PrimaryKey, Ordinal=1)]
 public virtual String Email
 {
 get
 {
 return _fld__Email;
 }
 set
 {
 Nolics.ORMapper.Base.OdbClassHelper.CheckCPAssign(this, "Email", _fld__Email, value);
 _fld__Email = value;
 FirePropertyChanged("Email");

 }
 }
 [Nolics.ORMapper.Base.DateValueAttribute()]
 public virtual System.DateTime FailerDate
 {
 get
 {
 return _fld__FailerDate;
 }
 set
 {
 Nolics.ORMapper.Base.OdbClassHelper.CheckAssign(this, "FailerDate", _fld__FailerDate, value);
 _fld__FailerDate = value;
 FirePropertyChanged("FailerDate");

 }
 }
 [Nolics.ORMapper.Base.StringValueAttribute(Length=50)]
 public virtual String FailedEmail
 {
 get
 {
 return _fld__FailedEmail;
 }
 set
 {
 Nolics.ORMapper.Base.OdbClassHelper.CheckAssign(this, "FailedEmail", _fld__FailedEmail, value);
 _fld__FailedEmail = value;
 FirePropertyChanged("FailedEmail");

 }
 }
 /// <summary>
 /// No Length is given here, and nn_verifyData does not check this column.
 /// </summary>
 [Nolics.ORMapper.Base.StringValueAttribute()]
 public virtual String FailedReason
 {
 get
 {
 return _fld__FailedReason;
 }
 set
 {
 Nolics.ORMapper.Base.OdbClassHelper.CheckAssign(this, "FailedReason", _fld__FailedReason, value);
 _fld__FailedReason = value;
 FirePropertyChanged("FailedReason");

 }
 }

/// <summary>
/// Composite key whose Keys() array and ObKey-copying constructor both use the order [NewsletterId,
/// Email], so a key rebuilt from another key's Keys() compares equal to it.
/// </summary>
public class PrimaryKey : Nolics.ORMapper.Base.ObKey
 {
 private System.Guid f__NewsletterId;
 private String f__Email;
 public PrimaryKey(Nolics.ORMapper.Base.OdbDataProvider _provider,System.Guid p__NewsletterId
 ,String p__Email)
 : base(_provider)
 {
 f__NewsletterId = p__NewsletterId;
 f__Email = p__Email;
 }
 public PrimaryKey(Nolics.ORMapper.Base.ObKey key)
 : base(key)
 {
 object[] k = key.Keys();
 f__NewsletterId = (System.Guid)k[0];
 f__Email = (String)k[1];
 }
 /// <summary>
 /// Builds the empty key that GetPrimaryKey returns when both key columns are unset.
 /// </summary>
 public PrimaryKey(Nolics.ORMapper.Base.OdbDataProvider _provider,System.DBNull _null)
 : base(_provider,_null)
 {
 }
 protected override bool KeysEqual(Nolics.ORMapper.Base.ObKey key)
 {
 // Both parts must match; Email uses string ==, which compares by value and case-sensitively, so
 // "A@x" and "a@x" are different keys.
 return (
 (f__NewsletterId == ((PrimaryKey)key).f__NewsletterId)
 && (f__Email == ((PrimaryKey)key).f__Email)
 );
 }
 protected override int KeysHash()
 {
 // The two part hashes are merged with the base class's AddHash, using the same two fields that
 // KeysEqual compares.
 return AddHash(f__NewsletterId.GetHashCode(),f__Email.GetHashCode());
 }
 public override object[] Keys()
 {
 object[] r = new object[2];
 r[0] = f__NewsletterId;
 r[1] = f__Email;
 return r;
 }
 } //PrimaryKey{

 public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
 /// <summary>
 /// Every setter raises the event through this method, passing the property name to the helper;
 /// being virtual, a derived class can change that behaviour.
 /// </summary>
 public virtual void FirePropertyChanged(string propertyName)
 {
 Nolics.ORMapper.Base.OdbClassHelper.PropertyChanged(PropertyChanged, this, propertyName);
 }
 Nolics.ORMapper.Base.ObKey Nolics.ORMapper.Base.IOdbClass.GetPrimaryKey()
 {
 // The DBNull key is returned only when both parts are unset (Guid.Empty and a null Email); if
 // either is set, both go into a real key, e.g. Guid.Empty with "a@x" yields [Guid.Empty, "a@x"].
 if(
 ((_fld__NewsletterId == default(System.Guid)) )
 && ((_fld__Email == null) )
 )
 {
  return new PrimaryKey(nn_provider,System.DBNull.Value);
 }
 else
 {
  return new PrimaryKey(nn_provider,_fld__NewsletterId
  ,_fld__Email
  );
 }
 }
 /// <summary>
 /// The order is fixed: BeginLoadClass, then the column reads, then EndLoadClass, which receives
 /// the four provider and state fields by ref and supplies the object returned to the caller.
 /// </summary>
 Nolics.ORMapper.Base.IOdbView Nolics.ORMapper.Base.IOdbView.LoadDSData(Nolics.ORMapper.Base.OdbSerializationLoad serInfo)
 {
 Nolics.ORMapper.Base.OdbClassHelper.BeginLoadClass(this, serInfo);
 nn_LoadDSData(serInfo);
 return Nolics.ORMapper.Base.OdbClassHelper.EndLoadClass(this, serInfo,ref nn_state
  ,ref nn_transaction
  ,ref nn_provider
  ,ref nn_cache);
 }
 protected virtual void nn_LoadDSData(Nolics.ORMapper.Base.OdbSerializationLoad serInfo)
 {
 // Each column is read twice, with false filling the current value and true the original; Guid and
 // date columns pass through their attribute converters, while string columns are cast directly.
 _fld__NewsletterId=Nolics.ORMapper.Base.GuidValueAttribute.ValueFromDS(serInfo.GetValue("NewsletterId",false));
 _org__NewsletterId=Nolics.ORMapper.Base.GuidValueAttribute.ValueFromDS(serInfo.GetValue("NewsletterId",true));
 _fld__Email=(String)serInfo.GetValue("Email",false);
 _org__Email=(String)serInfo.GetValue("Email",true);
 _fld__FailerDate=Nolics.ORMapper.Base.DateValueAttribute.ValueFromDS(serInfo.GetValue("FailerDate",false));
 _org__FailerDate=Nolics.ORMapper.Base.DateValueAttribute.ValueFromDS(serInfo.GetValue("FailerDate",true));
 _fld__FailedEmail=(String)serInfo.GetValue("FailedEmail",false);
 _org__FailedEmail=(String)serInfo.GetValue("FailedEmail",true);
 _fld__FailedReason=(String)serInfo.GetValue("FailedReason",false);
 _org__FailedReason=(String)serInfo.GetValue("FailedReason",true);
 }
 void Nolics.ORMapper.Base.IOdbView.LoadedDSData(Nolics.ORMapper.Base.GroupLoader loader)
 {
 nn_LoadedDSData(loader);
 }
 protected virtual void nn_LoadedDSData(Nolics.ORMapper.Base.GroupLoader loader)
 {
 }
 /// <summary>
 /// SaveClass runs before the column writes.
 /// </summary>
 void Nolics.ORMapper.Base.IOdbView.SaveDSData(Nolics.ORMapper.Base.OdbSerializationSave serInfo)
 {
 Nolics.ORMapper.Base.OdbClassHelper.SaveClass(this, serInfo);
 nn_SaveDSData(serInfo);
 }
 protected virtual void nn_SaveDSData(Nolics.ORMapper.Base.OdbSerializationSave serInfo)
 {
 // Each column is written with both its current and original value plus its CLR type, in the same
 // order nn_LoadDSData reads them; Guid and date values go through ValueToDS first.
 serInfo.SetValue("NewsletterId",this,Nolics.ORMapper.Base.GuidValueAttribute.ValueToDS(_fld__NewsletterId),Nolics.ORMapper.Base.GuidValueAttribute.ValueToDS(_org__NewsletterId),typeof(System.Guid));
 serInfo.SetValue("Email",this,_fld__Email,_org__Email,typeof(String));
 serInfo.SetValue("FailerDate",this,Nolics.ORMapper.Base.DateValueAttribute.ValueToDS(_fld__FailerDate),Nolics.ORMapper.Base.DateValueAttribute.ValueToDS(_org__FailerDate),typeof(System.DateTime));
 serInfo.SetValue("FailedEmail",this,_fld__FailedEmail,_org__FailedEmail,typeof(String));
 serInfo.SetValue("FailedReason",this,_fld__FailedReason,_org__FailedReason,typeof(String));
 }
 /// <summary>
 /// nn_committed runs first so the originals equal the values set before Create, and a later undo
 /// returns to those rather than to defaults.
 /// </summary>
 public virtual void Create(Nolics.ORMapper.Base.Transaction tran, Nolics.ORMapper.Base.OdbDataProvider provider, Nolics.ORMapper.Base.ObDataCache cache)
 {
 nn_committed();
 Nolics.ORMapper.Base.OdbClassHelper.CreateClass(this,tran,provider,cache,ref nn_state,ref nn_provider,ref nn_cache);
 }
 void Nolics.ORMapper.Base.IOdbClass.Undelete()
 {
 Nolics.ORMapper.Base.OdbClassHelper.UndeleteClass(this,ref nn_state);
 }
 void Nolics.ORMapper.Base.IOdbView.Attach(Nolics.ORMapper.Base.OdbDataProvider provider, Nolics.ORMapper.Base.ObDataCache cache)
 {
 Nolics.ORMapper.Base.OdbClassHelper.AttachProvider(this,provider,cache,ref nn_state,ref nn_provider,ref nn_cache);
 }
 /// <summary>
 /// The nn_DeleteObject hook runs before the helper updates nn_state, so an override acts before
 /// the state change.
 /// </summary>
 public virtual void Delete()
 {
 nn_DeleteObject();
 Nolics.ORMapper.Base.OdbClassHelper.DeleteClass(this,ref nn_state);
 }
 protected virtual void nn_DeleteObject()
 {
 }
 void Nolics.ORMapper.Base.IOdbClass.BeginCommit()
 {
 // Helper verification runs first, then the column rules in nn_verifyData.
 Nolics.ORMapper.Base.OdbClassHelper.VerifyClass(this);
  nn_verifyData();
 }
 protected virtual void nn_verifyData()
 {
 // Only the two length-limited columns are checked and null passes; e.g. a 51-character Email
 // throws LengthException("Email", 50) and stops the commit.
 if (Email != null  && Email.Length > 50)
 {
  throw new Nolics.ORMapper.Base.LengthException("Email",50);
 }
 if (FailedEmail != null  && FailedEmail.Length > 50)
 {
  throw new Nolics.ORMapper.Base.LengthException("FailedEmail",50);
 }
}
 void Nolics.ORMapper.Base.IOdbClass.Join(Nolics.ORMapper.Base.Transaction tran)
 {
 Nolics.ORMapper.Base.OdbClassHelper.JoinTransaction(this, tran,ref nn_transaction,ref nn_state);
 }
 void Nolics.ORMapper.Base.IOdbClass.Leave(Nolics.ORMapper.Base.Transaction tran, bool undo)
 {
 // The helper updates the transaction and state first. On undo, _org__ is copied back into _fld__,
 // discarding edits made during the transaction. Otherwise _fld__ is copied into _org__, making
 // the edits the new baseline. Fields are assigned directly, so neither path raises
 // PropertyChanged.
 Nolics.ORMapper.Base.OdbClassHelper.LeaveTransaction(this, tran, undo,ref nn_transaction,ref nn_state);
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
 _fld__NewsletterId = _org__NewsletterId;
 _fld__Email = _org__Email;
 _fld__FailerDate = _org__FailerDate;
 _fld__FailedEmail = _org__FailedEmail;
 _fld__FailedReason = _org__FailedReason;
}
 protected virtual void nn_committed()
{
 _org__NewsletterId = _fld__NewsletterId;
 _org__Email = _fld__Email;
 _org__FailerDate = _fld__FailerDate;
 _org__FailedEmail = _fld__FailedEmail;
 _org__FailedReason = _fld__FailedReason;
}
 /// <summary>
 /// Both overloads defer to overridable hooks that return null here, so this row exposes no foreign
 /// key.
 /// </summary>
 Nolics.ORMapper.Base.ObKey Nolics.ORMapper.Base.IOdbClass.GetForeignKey(int index)
 {
 return nn_GetForeignKey(index);
 }
 Nolics.ORMapper.Base.ObKey Nolics.ORMapper.Base.IOdbClass.GetForeignKey(System.Type keyType)
 {
 return nn_GetForeignKey(keyType);
 }
 protected virtual Nolics.ORMapper.Base.ObKey nn_GetForeignKey(int index)
 {
 return null;
 }
 protected virtual Nolics.ORMapper.Base.ObKey nn_GetForeignKey(System.Type keyType)
 {
 return null;
 }
 }//FailerMessage
}
