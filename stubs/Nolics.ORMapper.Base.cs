// Stand-in for the Nolics.ORMapper.Base object-relational mapper, which can't be had: a small working
// replacement, own code worked out from what the project's entity classes and DefaultProvider call.
// It stores the entities in SQLite through Microsoft.Data.Sqlite, with every value as a parameter.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Microsoft.Data.Sqlite;

namespace Nolics.ORMapper.Base
{
    /// <summary>
    /// A new entity is New whatever its field initializer names: None, Temp and odsNew are the same state.
    /// </summary>
    public enum OdbObjectStates { New = 0, None = New, Temp = New, odsNew = New, Created, Loaded, Deleted }

    public enum QueryCondition { Equal }

    public interface IOdbView
    {
        OdbDataProvider Provider { get; }
        ObDataCache Cache { get; }
        IOdbView LoadDSData(OdbSerializationLoad serInfo);
        void LoadedDSData(GroupLoader loader);
        void SaveDSData(OdbSerializationSave serInfo);
        void Attach(OdbDataProvider provider, ObDataCache cache);
    }

    public interface IOdbClass : IOdbView
    {
        OdbObjectStates CurrentState { get; }
        Transaction CurrentTransaction { get; }
        ObKey GetPrimaryKey();
        ObKey GetForeignKey(int index);
        ObKey GetForeignKey(Type keyType);
        void Create(Transaction tran, OdbDataProvider provider, ObDataCache cache);
        void Delete();
        void Undelete();
        void BeginCommit();
        void Join(Transaction tran);
        void Leave(Transaction tran, bool undo);
    }

    /// <summary>Runs when an entity is deleted, to delete its children in the same transaction.</summary>
    public interface IOdbEventDelete
    {
        void DeleteObject();
    }

    /// <summary>Runs at the start of a commit.</summary>
    public interface IOdbEventVerify
    {
        void VerifyObject();
    }

    /// <summary>The database that entities are loaded from and saved to.</summary>
    public class OdbDataProvider
    {
        public OdbDataProvider(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; }

        internal SqliteConnection Open()
        {
            SqliteConnection connection = new SqliteConnection(ConnectionString);
            connection.Open();
            return connection;
        }
    }

    public class ObDataCache
    {
        public static ObDataCache Current { get; } = new ObDataCache();
    }

    /// <summary>The rows of one load; this mapper loads one table a query.</summary>
    public class GroupLoader
    {
    }

    /// <summary>A key: its values in the order of the key columns, or no key at all (DBNull).</summary>
    public abstract class ObKey
    {
        private readonly bool isNull;

        protected ObKey(OdbDataProvider provider)
        {
        }

        protected ObKey(ObKey key)
        {
            isNull = key.isNull;
        }

        protected ObKey(OdbDataProvider provider, DBNull _null)
        {
            isNull = true;
        }

        public bool IsNull { get { return isNull; } }

        protected abstract bool KeysEqual(ObKey key);
        protected abstract int KeysHash();
        public abstract object[] Keys();

        public static int AddHash(int hash1, int hash2)
        {
            return unchecked(hash1 * 31 + hash2);
        }

        public override bool Equals(object obj)
        {
            ObKey key = obj as ObKey;
            if (key == null || key.GetType() != GetType() || key.isNull != isNull)
                return false;
            return isNull || KeysEqual(key);
        }

        public override int GetHashCode()
        {
            return isNull ? 0 : KeysHash();
        }
    }

    /// <summary>The columns that SaveDSData hands over, with their current and original values.</summary>
    public class OdbSerializationSave
    {
        internal readonly List<(string Name, object Value, object Original)> Columns = new List<(string, object, object)>();

        public void SetValue(string name, object obj, object value, object original, Type type)
        {
            Columns.Add((name, value, original));
        }
    }

    /// <summary>One stored row; a loaded row's original values are its stored ones.</summary>
    public class OdbSerializationLoad
    {
        private readonly Dictionary<string, object> row;

        internal OdbSerializationLoad(Dictionary<string, object> row, OdbDataProvider provider, ObDataCache cache)
        {
            this.row = row;
            Provider = provider;
            Cache = cache;
        }

        public OdbDataProvider Provider { get; }
        public ObDataCache Cache { get; }

        public object GetValue(string name, bool original)
        {
            object value;
            return row.TryGetValue(name, out value) ? value : null;
        }
    }

    /// <summary>
    /// The life cycle steps that every entity hands its state to. Every column is written on save and a
    /// link is resolved when it is read, so assignments, key changes and loads need no bookkeeping here.
    /// </summary>
    public static class OdbClassHelper
    {
        public static void ContructClass(IOdbView obj)
        {
        }

        public static void CheckAssign(IOdbView obj, string property, object oldValue, object newValue)
        {
        }

        public static void CheckCPAssign(IOdbView obj, string property, object oldValue, object newValue)
        {
        }

        public static void CheckLinkAssign<T>(IOdbView obj, string property, LinkToValue<T> link, T value) where T : class, IOdbView, new()
        {
        }

        public static void UpdateFK(IOdbView obj, Type keyType)
        {
        }

        public static void PropertyChanged(PropertyChangedEventHandler handler, object sender, string propertyName)
        {
            if (handler != null)
                handler(sender, new PropertyChangedEventArgs(propertyName));
        }

        public static void BeginLoadClass(IOdbView obj, OdbSerializationLoad serInfo)
        {
        }

        public static IOdbView EndLoadClass(IOdbView obj, OdbSerializationLoad serInfo, ref OdbObjectStates state,
            ref Transaction transaction, ref OdbDataProvider provider, ref ObDataCache cache)
        {
            state = OdbObjectStates.Loaded;
            transaction = null;
            provider = serInfo.Provider;
            cache = serInfo.Cache;
            return obj;
        }

        public static void SaveClass(IOdbView obj, OdbSerializationSave serInfo)
        {
        }

        public static void CreateClass(IOdbClass obj, Transaction tran, OdbDataProvider newProvider, ObDataCache newCache,
            ref OdbObjectStates state, ref OdbDataProvider provider, ref ObDataCache cache)
        {
            state = OdbObjectStates.Created;
            provider = newProvider;
            cache = newCache;
        }

        public static void UndeleteClass(IOdbClass obj, ref OdbObjectStates state)
        {
            if (state == OdbObjectStates.Deleted)
                state = OdbObjectStates.Loaded;
        }

        public static void AttachProvider(IOdbView obj, OdbDataProvider newProvider, ObDataCache newCache,
            ref OdbObjectStates state, ref OdbDataProvider provider, ref ObDataCache cache)
        {
            provider = newProvider;
            cache = newCache;
        }

        /// <summary>Marks the entity deleted, then runs its cascade.</summary>
        public static void DeleteClass(IOdbClass obj, ref OdbObjectStates state)
        {
            state = OdbObjectStates.Deleted;
            IOdbEventDelete cascade = obj as IOdbEventDelete;
            if (cascade != null)
                cascade.DeleteObject();
        }

        public static void VerifyClass(IOdbClass obj)
        {
            IOdbEventVerify verify = obj as IOdbEventVerify;
            if (verify != null)
                verify.VerifyObject();
        }

        public static void JoinTransaction(IOdbClass obj, Transaction tran, ref Transaction transaction, ref OdbObjectStates state)
        {
            transaction = tran;
        }

        /// <summary>After a commit the entity is stored (or stays deleted); an undo returns it to its state before.</summary>
        public static void LeaveTransaction(IOdbClass obj, Transaction tran, bool undo, ref Transaction transaction, ref OdbObjectStates state)
        {
            transaction = null;
            if (!undo && state != OdbObjectStates.Deleted)
                state = OdbObjectStates.Loaded;
            else if (undo && state == OdbObjectStates.Created)
                state = OdbObjectStates.New;
            else if (undo)
                UndeleteClass(obj, ref state);
        }
    }

    /// <summary>A unit of work: what it creates, joins and deletes is written in one database transaction.</summary>
    public class Transaction
    {
        private readonly List<IOdbClass> members = new List<IOdbClass>();

        public void Create(IOdbClass obj, OdbDataProvider provider)
        {
            obj.Create(this, provider, ObDataCache.Current);
            Add(obj);
        }

        public void Join(IOdbClass obj)
        {
            obj.Join(this);
            Add(obj);
        }

        public void Delete(IOdbClass obj)
        {
            Join(obj);
            obj.Delete();
        }

        private void Add(IOdbClass obj)
        {
            if (!members.Contains(obj))
                members.Add(obj);
        }

        public void Commit()
        {
            List<IOdbClass> all = new List<IOdbClass>(members);
            members.Clear();
            Dictionary<OdbDataProvider, SqliteTransaction> open = new Dictionary<OdbDataProvider, SqliteTransaction>();
            List<SqliteConnection> connections = new List<SqliteConnection>();
            try
            {
                foreach (IOdbClass obj in all)
                    obj.BeginCommit();
                foreach (IOdbClass obj in all)
                {
                    SqliteTransaction tran;
                    if (!open.TryGetValue(obj.Provider, out tran))
                    {
                        connections.Add(obj.Provider.Open());
                        open[obj.Provider] = tran = connections[connections.Count - 1].BeginTransaction();
                    }
                    Db.Write(tran, obj);
                }
                foreach (SqliteTransaction tran in open.Values)
                    tran.Commit();
            }
            catch
            {
                foreach (SqliteTransaction tran in open.Values)
                    tran.Rollback();
                foreach (IOdbClass obj in all)
                    obj.Leave(this, true);
                throw;
            }
            finally
            {
                foreach (SqliteConnection connection in connections)
                    connection.Dispose();
            }
            foreach (IOdbClass obj in all)
                obj.Leave(this, false);
        }
    }

    public static class OdbClass
    {
        /// <summary>The stored row with obj's key, in a new instance, or null.</summary>
        public static IOdbClass LoadByPrimaryKey(IOdbClass obj, OdbDataProvider provider, ObDataCache cache)
        {
            return (IOdbClass)Load(obj.GetType(), obj.GetPrimaryKey(), provider);
        }

        internal static IOdbView Load(Type type, ObKey key, OdbDataProvider provider)
        {
            if (key.IsNull)
                return null;
            Conditions conditions = new Conditions();
            conditions.AndKey(Mapping.Of(type).Keys, key);
            return Db.Load(type, provider, conditions, null).FirstOrDefault();
        }
    }

    /// <summary>
    /// Conditions: groups joined by AND, the conditions in one group by OR.
    /// </summary>
    internal class Conditions : List<List<KeyValuePair<string, object>>>
    {
        /// <summary>One group for each key column, holding the key's value.</summary>
        internal void AndKey(string[] columns, ObKey key)
        {
            object[] values = key.Keys();
            for (int i = 0; i < columns.Length; i++)
                Add(new List<KeyValuePair<string, object>> { new KeyValuePair<string, object>(columns[i], values[i]) });
        }
    }

    /// <summary>A list of stored entities, loaded by conditions.</summary>
    public class Query<T> : List<T> where T : class, IOdbView, new()
    {
        private readonly Conditions conditions = new Conditions();

        public OdbDataProvider Provider { get; set; }

        /// <summary>Written after ORDER BY as it is given.</summary>
        public string OrderBy { get; set; }

        public void AndCondition(string column, QueryCondition condition, object value)
        {
            conditions.Add(new List<KeyValuePair<string, object>>());
            OrCondition(column, condition, value);
        }

        /// <summary>Joins the group of the condition before it.</summary>
        public void OrCondition(string column, QueryCondition condition, object value)
        {
            if (conditions.Count == 0)
                conditions.Add(new List<KeyValuePair<string, object>>());
            conditions[conditions.Count - 1].Add(new KeyValuePair<string, object>(column, value));
        }

        public void ResetConditions()
        {
            conditions.Clear();
        }

        internal void AndKey(string[] columns, ObKey key)
        {
            conditions.AndKey(columns, key);
        }

        public void LoadAll()
        {
            Clear();
            foreach (IOdbView obj in Db.Load(typeof(T), Provider, conditions, OrderBy))
                Add((T)obj);
        }

        /// <summary>Sorts the loaded items by a property's value.</summary>
        public void Sort(string property, ListSortDirection direction)
        {
            PropertyInfo info = typeof(T).GetProperty(property);
            int sign = direction == ListSortDirection.Ascending ? 1 : -1;
            Sort((a, b) => sign * Comparer.Default.Compare(info.GetValue(a), info.GetValue(b)));
        }
    }

    /// <summary>The children whose link points at the parent, reloaded on each refresh.</summary>
    public class Relation<T> : Query<T> where T : class, IOdbView, new()
    {
        private readonly IOdbClass parent;
        private readonly string linkProperty;

        public Relation(IOdbClass parent, string linkProperty, bool fLoaded)
        {
            this.parent = parent;
            this.linkProperty = linkProperty;
        }

        public void DoAutoRefresh(ObKey fk)
        {
            Provider = parent.Provider;
            ResetConditions();
            if (fk.IsNull || Provider == null)
            {
                Clear();
                return;
            }
            AndKey(Mapping.Of(typeof(T)).Link(linkProperty).Fields, fk);
            LoadAll();
        }

        /// <summary>Children never come with the parent's load here; DoAutoRefresh loads them.</summary>
        public void LoadRelation2(GroupLoader loader, ObKey fk, object filter)
        {
        }

        /// <summary>Refuses the parent's delete while a child's link restricts it.</summary>
        public void CheckDelete(ObKey fk, string linkProperty)
        {
            if (Count > 0 && Mapping.Of(typeof(T)).Link(linkProperty).Constraint == ConstraintModes.Restrict)
                throw new InvalidOperationException(typeof(T).Name + " rows still link to this item.");
        }
    }

    /// <summary>The target of a link, loaded on first read and kept until Unresolve.</summary>
    public struct LinkToValue<T> where T : class, IOdbView, new()
    {
        private T value;
        private ObKey key;
        private bool resolved;

        public T Value { get { return value; } }

        public void Resolve(ObKey key, IOdbView owner)
        {
            if (resolved && key.Equals(this.key))
                return;
            this.key = key;
            resolved = true;
            value = owner.Provider == null ? null : (T)OdbClass.Load(typeof(T), key, owner.Provider);
        }

        public void ResolveNull()
        {
            key = null;
            value = null;
            resolved = true;
        }

        public void Unresolve()
        {
            key = null;
            value = null;
            resolved = false;
        }
    }

    /// <summary>How an entity class maps to its table, read from its attributes.</summary>
    internal class Mapping
    {
        private static readonly ConcurrentDictionary<Type, Mapping> all = new ConcurrentDictionary<Type, Mapping>();
        private readonly Type type;

        private Mapping(Type type)
        {
            this.type = type;
            NObjectAttribute nobject = type.GetCustomAttribute<NObjectAttribute>();
            Table = nobject != null && nobject.TableName != null ? nobject.TableName : type.Name;
            Keys = type.GetProperties()
                .Where(p => p.GetCustomAttribute<NControlPropertyAttribute>() != null)
                .OrderBy(p => p.GetCustomAttribute<NControlPropertyAttribute>().Ordinal)
                .Select(p => p.Name).ToArray();
        }

        public static Mapping Of(Type type)
        {
            return all.GetOrAdd(type, t => new Mapping(t));
        }

        public string Table { get; }
        public string[] Keys { get; }

        public (string[] Fields, Mapping Target, ConstraintModes Constraint) Link(string linkProperty)
        {
            PropertyInfo property = type.GetProperty(linkProperty);
            LinkToAttribute link = property.GetCustomAttribute<LinkToAttribute>();
            string[] fields = link.LinkFields.Split(',').Select(f => f.Trim()).ToArray();
            return (fields, Of(property.PropertyType), link.Constraint);
        }
    }

    /// <summary>The SQL that loads and writes rows.</summary>
    internal static class Db
    {
        public static List<IOdbView> Load(Type type, OdbDataProvider provider, Conditions conditions, string orderBy)
        {
            Mapping mapping = Mapping.Of(type);
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            using (SqliteConnection connection = provider.Open())
            using (SqliteCommand command = connection.CreateCommand())
            {
                string where = string.Join(" AND ", conditions.Select(group =>
                    "(" + string.Join(" OR ", group.Select(c => Compare(command, mapping, c.Key, c.Value))) + ")"));
                command.CommandText = "SELECT t.* FROM " + mapping.Table + " t"
                    + (where.Length > 0 ? " WHERE " + where : "")
                    + (string.IsNullOrEmpty(orderBy) ? "" : " ORDER BY " + orderBy);
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Dictionary<string, object> row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                        for (int i = 0; i < reader.FieldCount; i++)
                            row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                        rows.Add(row);
                    }
                }
            }
            List<IOdbView> loaded = rows.Select(row => ((IOdbView)Activator.CreateInstance(type))
                .LoadDSData(new OdbSerializationLoad(row, provider, ObDataCache.Current))).ToList();
            GroupLoader loader = new GroupLoader();
            foreach (IOdbView obj in loaded)
                obj.LoadedDSData(loader);
            return loaded;
        }

        /// <summary>
        /// column = value, or IS NULL; "Link_lnk.Column" compares the column of the row that the link points to.
        /// </summary>
        private static string Compare(SqliteCommand command, Mapping mapping, string column, object value)
        {
            string test = value == null ? " IS NULL" : " = " + Parameter(command, value);
            int dot = column.IndexOf('.');
            if (dot < 0)
                return "t." + column + test;
            var link = mapping.Link(column.Substring(0, dot));
            IEnumerable<string> join = link.Fields.Select((field, i) => "l." + link.Target.Keys[i] + " = t." + field);
            return "EXISTS (SELECT 1 FROM " + link.Target.Table + " l WHERE " + string.Join(" AND ", join)
                + " AND l." + column.Substring(dot + 1) + test + ")";
        }

        /// <summary>Adds a value converted as it is when saved, and gives its name.</summary>
        private static string Parameter(SqliteCommand command, object value)
        {
            if (value is Guid)
                value = GuidValueAttribute.ValueToDS((Guid)value);
            else if (value is bool)
                value = BooleanValueAttribute.SaveAsBool((bool)value);
            else if (value is DateTime)
                value = DateValueAttribute.ValueToDS((DateTime)value);
            string name = "@p" + command.Parameters.Count;
            command.Parameters.AddWithValue(name, value ?? DBNull.Value);
            return name;
        }

        /// <summary>INSERT a created entity, DELETE a deleted one, else UPDATE the row of its original key.</summary>
        public static void Write(SqliteTransaction transaction, IOdbClass obj)
        {
            Mapping mapping = Mapping.Of(obj.GetType());
            OdbSerializationSave save = new OdbSerializationSave();
            obj.SaveDSData(save);
            using (SqliteCommand command = transaction.Connection.CreateCommand())
            {
                command.Transaction = transaction;
                Func<string> key = () => string.Join(" AND ", save.Columns.Where(c => mapping.Keys.Contains(c.Name))
                    .Select(c => c.Name + " = " + Parameter(command, c.Original)));
                if (obj.CurrentState == OdbObjectStates.Created)
                    command.CommandText = "INSERT INTO " + mapping.Table + " (" + string.Join(", ", save.Columns.Select(c => c.Name))
                        + ") VALUES (" + string.Join(", ", save.Columns.Select(c => Parameter(command, c.Value))) + ")";
                else if (obj.CurrentState == OdbObjectStates.Deleted)
                    command.CommandText = "DELETE FROM " + mapping.Table + " WHERE " + key();
                else
                    command.CommandText = "UPDATE " + mapping.Table + " SET "
                        + string.Join(", ", save.Columns.Select(c => c.Name + " = " + Parameter(command, c.Value))) + " WHERE " + key();
                command.ExecuteNonQuery();
            }
        }
    }
}
