using System;
using System.Collections.Specialized;
using System.IO;
using Microsoft.Data.Sqlite;
using Telerik.Notifications.Data;

namespace Tests
{
    /// <summary>Each test gets a fresh database made from the schema, and a provider started on it as the host does.</summary>
    public abstract class ProviderTest : IDisposable
    {
        private readonly string file = Path.GetTempFileName();
        protected readonly string ConnectionString;
        protected readonly DefaultProvider Provider;

        protected ProviderTest()
        {
            ConnectionString = "Data Source=" + file;
            using (SqliteConnection connection = new SqliteConnection(ConnectionString))
            {
                connection.Open();
                SqliteCommand command = connection.CreateCommand();
                command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql"));
                command.ExecuteNonQuery();
            }
            Provider = Start("/app");
        }

        protected DefaultProvider Start(string applicationName)
        {
            DefaultProvider provider = new DefaultProvider();
            provider.Initialize("DefaultProvider", new NameValueCollection
            {
                { "applicationName", applicationName },
                { "connectionString", ConnectionString },
            });
            return provider;
        }

        public void Dispose()
        {
            SqliteConnection.ClearAllPools();
            File.Delete(file);
        }
    }
}
