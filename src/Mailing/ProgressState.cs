/*
 * Maps one row of the sf_Notif_ProgressState table onto an object the ORM layer loads, saves and
 * tracks within transactions. The row holds the sending progress of a newsletter and is keyed only
 * by its NewsletterId. The object is also exposed through the newsletter progress interface, and
 * ProgressStates is the typed query used to fetch these rows. Each column keeps a current and an
 * original value: loads fill both, and setters change only the current one and notify listeners.
 * Leaving a transaction either restores the originals or adopts the current values. Total,
 * Completed and Fails are 64-bit counters with no range rules in this code.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters.Binary;
using Nolics.ORMapper.Base;
namespace Telerik.Notifications.Data.Mailing
{
 /// <summary>
 /// Empty subclass that fixes the generic Query argument to ProgressState, giving callers a named
 /// query type.
 /// </summary>
 public class ProgressStates : Nolics.ORMapper.Base.Query<ProgressState>
 {
 public ProgressStates()
 {
 }
 }
 // DataSource ProgressState description:
 // progress
 [Nolics.ORMapper.Base.DataSourceAttribute]
 [Nolics.ORMapper.Base.NObjectAttribute(TableName="sf_Notif_ProgressState")]
 public class ProgressState : Telerik.Newsletters.IProgressState, Nolics.ORMapper.Base.IOdbClass, Nolics.ORMapper.Base.IOdbView, System.ComponentModel.INotifyPropertyChanged
 {
 /// <summary>
 /// These fields are filled through ref arguments in Create, Attach, EndLoadClass, JoinTransaction,
 /// LeaveTransaction, DeleteClass and UndeleteClass; the explicit interface properties below only
 /// read them.
 /// </summary>
 private Nolics.ORMapper.Base.OdbDataProvider nn_provider;
 private Nolics.ORMapper.Base.ObDataCache nn_cache;
 private Nolics.ORMapper.Base.Transaction nn_transaction;
 private Nolics.ORMapper.Base.OdbObjectStates nn_state;
 /// <summary>
 /// Each _fld__ value is what its property returns and sets; its _org__ partner is the value at the
 /// last load, Create or committed Leave, and is what nn_undo copies back.
 /// </summary>
 private System.Guid _fld__NewsletterId;
 private System.Guid _org__NewsletterId;
 private System.DateTime _fld__SendingDate;
 private System.DateTime _org__SendingDate;
 private long _fld__Total;
 private long _org__Total;
 private long _fld__Completed;
 private long _org__Completed;
 private long _fld__Fails;
 private long _org__Fails;
 public ProgressState()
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

 /// <summary>
 /// The single key column; CheckCPAssign runs before the field changes, so a rejected value leaves
 /// the key unchanged and raises no event.
 /// </summary>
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
 Nolics.ORMapper.Base.OdbClassHelper.CheckCPAssign(this, "NewsletterId", _fld__NewsletterId, value);
 _fld__NewsletterId = value;
 FirePropertyChanged("NewsletterId");

 }
 }
 [Nolics.ORMapper.Base.DateValueAttribute()]
 public virtual System.DateTime SendingDate
 {
 get
 {
 return _fld__SendingDate;
 }
 set
 {
 Nolics.ORMapper.Base.OdbClassHelper.CheckAssign(this, "SendingDate", _fld__SendingDate, value);
 _fld__SendingDate = value;
 FirePropertyChanged("SendingDate");

 }
 }
 /// <summary>
 /// Total, Completed and Fails are plain longs; neither the setters nor nn_verifyData relate them,
 /// so e.g. Completed = 12 with Total = 10 is accepted.
 /// </summary>
 [Nolics.ORMapper.Base.LongValueAttribute()]
 public virtual long Total
 {
 get
 {
 return _fld__Total;
 }
 set
 {
 Nolics.ORMapper.Base.OdbClassHelper.CheckAssign(this, "Total", _fld__Total, value);
 _fld__Total = value;
 FirePropertyChanged("Total");

 }
 }
 [Nolics.ORMapper.Base.LongValueAttribute()]
 public virtual long Completed
 {
 get
 {
 return _fld__Completed;
 }
 set
 {
 Nolics.ORMapper.Base.OdbClassHelper.CheckAssign(this, "Completed", _fld__Completed, value);
 _fld__Completed = value;
 FirePropertyChanged("Completed");

 }
 }
 [Nolics.ORMapper.Base.LongValueAttribute()]
 public virtual long Fails
 {
 get
 {
 return _fld__Fails;
 }
 set
 {
 Nolics.ORMapper.Base.OdbClassHelper.CheckAssign(this, "Fails", _fld__Fails, value);
 _fld__Fails = value;
 FirePropertyChanged("Fails");

 }
 }

/// <summary>
/// Single-part key: Keys() returns the one-element array [NewsletterId] and the ObKey-copying
/// constructor reads element 0, so a key survives a round trip through Keys().
/// </summary>
public class PrimaryKey : Nolics.ORMapper.Base.ObKey
 {
 private System.Guid f__NewsletterId;
 public PrimaryKey(Nolics.ORMapper.Base.OdbDataProvider _provider,System.Guid p__NewsletterId
 )
 : base(_provider)
 {
 f__NewsletterId = p__NewsletterId;
 }
 public PrimaryKey(Nolics.ORMapper.Base.ObKey key)
 : base(key)
 {
 object[] k = key.Keys();
 f__NewsletterId = (System.Guid)k[0];
 }
 public PrimaryKey(Nolics.ORMapper.Base.OdbDataProvider _provider,System.DBNull _null)
 : base(_provider,_null)
 {
 }
 /// <summary>
 /// Equality and hash depend only on the Guid, matching the single key column.
 /// </summary>
 protected override bool KeysEqual(Nolics.ORMapper.Base.ObKey key)
 {
 return (
 (f__NewsletterId == ((PrimaryKey)key).f__NewsletterId)
 );
 }
 protected override int KeysHash()
 {
 return f__NewsletterId.GetHashCode();
 }
 public override object[] Keys()
 {
 object[] r = new object[1];
 r[0] = f__NewsletterId;
 return r;
 }
 } //PrimaryKey{

 public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
 public virtual void FirePropertyChanged(string propertyName)
 {
 Nolics.ORMapper.Base.OdbClassHelper.PropertyChanged(PropertyChanged, this, propertyName);
 }
 /// <summary>
 /// Guid.Empty is treated as no key and yields the DBNull key; any other Guid builds a real key.
 /// </summary>
 Nolics.ORMapper.Base.ObKey Nolics.ORMapper.Base.IOdbClass.GetPrimaryKey()
 {
 if(
 ((_fld__NewsletterId == default(System.Guid)) )
 )
 {
  return new PrimaryKey(nn_provider,System.DBNull.Value);
 }
 else
 {
  return new PrimaryKey(nn_provider,_fld__NewsletterId
  );
 }
 }
 /// <summary>
 /// The order is fixed: begin, read columns, end. EndLoadClass receives the state, transaction,
 /// provider and cache fields by ref, and its result is returned as the loaded view.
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
 // Each column is read as current (false) and then as original (true); long columns go through
 // LongValueAttribute.ValueFromDS, and Guid and date columns through their own converters.
 _fld__NewsletterId=Nolics.ORMapper.Base.GuidValueAttribute.ValueFromDS(serInfo.GetValue("NewsletterId",false));
 _org__NewsletterId=Nolics.ORMapper.Base.GuidValueAttribute.ValueFromDS(serInfo.GetValue("NewsletterId",true));
 _fld__SendingDate=Nolics.ORMapper.Base.DateValueAttribute.ValueFromDS(serInfo.GetValue("SendingDate",false));
 _org__SendingDate=Nolics.ORMapper.Base.DateValueAttribute.ValueFromDS(serInfo.GetValue("SendingDate",true));
 _fld__Total=Nolics.ORMapper.Base.LongValueAttribute.ValueFromDS(serInfo.GetValue("Total",false));
 _org__Total=Nolics.ORMapper.Base.LongValueAttribute.ValueFromDS(serInfo.GetValue("Total",true));
 _fld__Completed=Nolics.ORMapper.Base.LongValueAttribute.ValueFromDS(serInfo.GetValue("Completed",false));
 _org__Completed=Nolics.ORMapper.Base.LongValueAttribute.ValueFromDS(serInfo.GetValue("Completed",true));
 _fld__Fails=Nolics.ORMapper.Base.LongValueAttribute.ValueFromDS(serInfo.GetValue("Fails",false));
 _org__Fails=Nolics.ORMapper.Base.LongValueAttribute.ValueFromDS(serInfo.GetValue("Fails",true));
 }
 void Nolics.ORMapper.Base.IOdbView.LoadedDSData(Nolics.ORMapper.Base.GroupLoader loader)
 {
 nn_LoadedDSData(loader);
 }
 protected virtual void nn_LoadedDSData(Nolics.ORMapper.Base.GroupLoader loader)
 {
 }
 void Nolics.ORMapper.Base.IOdbView.SaveDSData(Nolics.ORMapper.Base.OdbSerializationSave serInfo)
 {
 Nolics.ORMapper.Base.OdbClassHelper.SaveClass(this, serInfo);
 nn_SaveDSData(serInfo);
 }
 protected virtual void nn_SaveDSData(Nolics.ORMapper.Base.OdbSerializationSave serInfo)
 {
 // Writes the current and original values side by side with the CLR type, in the same column order
 // nn_LoadDSData reads.
 serInfo.SetValue("NewsletterId",this,Nolics.ORMapper.Base.GuidValueAttribute.ValueToDS(_fld__NewsletterId),Nolics.ORMapper.Base.GuidValueAttribute.ValueToDS(_org__NewsletterId),typeof(System.Guid));
 serInfo.SetValue("SendingDate",this,Nolics.ORMapper.Base.DateValueAttribute.ValueToDS(_fld__SendingDate),Nolics.ORMapper.Base.DateValueAttribute.ValueToDS(_org__SendingDate),typeof(System.DateTime));
 serInfo.SetValue("Total",this,Nolics.ORMapper.Base.LongValueAttribute.ValueToDS(_fld__Total),Nolics.ORMapper.Base.LongValueAttribute.ValueToDS(_org__Total),typeof(long));
 serInfo.SetValue("Completed",this,Nolics.ORMapper.Base.LongValueAttribute.ValueToDS(_fld__Completed),Nolics.ORMapper.Base.LongValueAttribute.ValueToDS(_org__Completed),typeof(long));
 serInfo.SetValue("Fails",this,Nolics.ORMapper.Base.LongValueAttribute.ValueToDS(_fld__Fails),Nolics.ORMapper.Base.LongValueAttribute.ValueToDS(_org__Fails),typeof(long));
 }
 /// <summary>
 /// Committing the current values first makes them the baseline, so a rollback after Create
 /// restores e.g. Total = 100 set before the call rather than 0.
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
 /// The delete hook runs before the helper changes nn_state.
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
 Nolics.ORMapper.Base.OdbClassHelper.VerifyClass(this);
  nn_verifyData();
 }
 /// <summary>
 /// Empty because no column has a length rule here, so BeginCommit relies on VerifyClass alone.
 /// </summary>
 protected virtual void nn_verifyData()
 {
}
 void Nolics.ORMapper.Base.IOdbClass.Join(Nolics.ORMapper.Base.Transaction tran)
 {
 Nolics.ORMapper.Base.OdbClassHelper.JoinTransaction(this, tran,ref nn_transaction,ref nn_state);
 }
 /// <summary>
 /// After the helper leaves the transaction, undo restores every _fld__ from _org__, and commit
 /// adopts the current values as the originals. E.g. Completed edited from 40 to 45 returns to 40
 /// on undo, or makes 45 the new original on commit. These direct field writes raise no
 /// PropertyChanged.
 /// </summary>
 void Nolics.ORMapper.Base.IOdbClass.Leave(Nolics.ORMapper.Base.Transaction tran, bool undo)
 {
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
 _fld__SendingDate = _org__SendingDate;
 _fld__Total = _org__Total;
 _fld__Completed = _org__Completed;
 _fld__Fails = _org__Fails;
}
 protected virtual void nn_committed()
{
 _org__NewsletterId = _fld__NewsletterId;
 _org__SendingDate = _fld__SendingDate;
 _org__Total = _fld__Total;
 _org__Completed = _fld__Completed;
 _org__Fails = _fld__Fails;
}
 /// <summary>
 /// No foreign keys: both lookups return null from the overridable hooks.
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
 }//ProgressState
}
