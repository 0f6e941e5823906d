/*
 * Base class for the provider tests. For every test, the constructor copies schema.sql into a new
 * temporary SQLite file and starts a DefaultProvider on it for application "/app", and Dispose
 * deletes the file. The helpers create an entity through the provider, let the test set fields,
 * then save it. The list helpers cast the provider's untyped lists so that assertions can compare
 * subjects and e-mails.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.IO;
using Microsoft.Data.Sqlite;
using Telerik.Newsletters;
using Telerik.Notifications.Data;

namespace Tests
{
    /// <summary>Each test gets a fresh database made from the schema, and a provider started on it as the host does.</summary>
    public abstract class ProviderTest : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates an empty file, which SQLite opens as an empty database.
        /// </summary>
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
                // The whole schema script goes in one command, read from the test output folder.
                command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql"));
                command.ExecuteNonQuery();
            }
            Provider = Start("/app");
        }

        /// <summary>
        /// Starts another provider on the same database, as StartTests does to compare two
        /// applications.
        /// </summary>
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

        /// <summary>
        /// The callback runs before the save, so the fields it sets are stored by the first save.
        /// </summary>
        protected Newsletter NewNewsletter(string subject, Action<Newsletter> set = null)
        {
            Newsletter newsletter = (Newsletter)Provider.CreateNewsletter();
            newsletter.Subject = subject;
            set?.Invoke(newsletter);
            Provider.SaveNewsletter(newsletter);
            return newsletter;
        }

        protected Group NewGroup(string name)
        {
            Group group = (Group)Provider.CreateGroup();
            group.GroupName = name;
            Provider.SaveGroup(group);
            return group;
        }

        protected Subscriber NewSubscriber(string email, Action<Subscriber> set = null)
        {
            Subscriber subscriber = (Subscriber)Provider.CreateSubscriber(email);
            set?.Invoke(subscriber);
            Provider.SaveSubscriber(subscriber);
            return subscriber;
        }

        /// <summary>
        /// With no date the link keeps the date CreateGroupSubscriberRelation gave it. The
        /// subscriber tests pass dates to fix the newest-first order.
        /// </summary>
        protected void Link(Group group, Subscriber subscriber, DateTime? subscribed = null)
        {
            GroupSubscriber link = (GroupSubscriber)Provider.CreateGroupSubscriberRelation(group.GroupId, subscriber.SubscriberId);
            link.SubscribtionDate = subscribed ?? link.SubscribtionDate;
            Provider.SaveGroupSubscribers(link);
        }

        protected static string[] Subjects(IList newsletters)
        {
            return newsletters.Cast<Newsletter>().Select(n => n.Subject).ToArray();
        }

        /// <summary>The e-mails of subscribers, or of the subscribers of group links.</summary>
        protected static string[] Emails(IList items)
        {
            return items.Cast<object>().Select(i => i is IGroupSubscriber link ? link.Subscriber.Email : ((ISubscriber)i).Email).ToArray();
        }

        public void Dispose()
        {
            // Pooled connections can keep the database file open, so the pools are cleared before
            // the file is deleted.
            SqliteConnection.ClearAllPools();
            File.Delete(file);
        }
    }
}
