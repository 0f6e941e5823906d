// Does the host's part: makes a database from the schema, starts DefaultProvider from its settings, calls it.
using System;
using System.Collections.Specialized;
using System.IO;
using Microsoft.Data.Sqlite;
using Telerik.Newsletters;
using Telerik.Notifications.Data;

// Recreates a SQLite file in the temp folder from schema.sql and hands the same connection string
// to DefaultProvider. It then makes one group, two subscribers and one newsletter, and links each
// subscriber and the newsletter to that group by their ids. Finally it lists the group names, the
// group's subscribers and its newsletters. The database must exist before Initialize and the first
// save, so the schema step comes first.
string file = Path.Combine(Path.GetTempPath(), "newsletters-example.db");
// File.Delete does not throw when the file is missing, so every run starts from an empty database
// instead of rows left by an earlier run.
File.Delete(file);
string connectionString = "Data Source=" + file;
using (SqliteConnection connection = new SqliteConnection(connectionString))
{
    connection.Open();
    SqliteCommand command = connection.CreateCommand();
    // The schema is read from the program's output folder, and the whole file runs as a single
    // command.
    command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql"));
    command.ExecuteNonQuery();
}

DefaultProvider provider = new DefaultProvider();
provider.Initialize("DefaultProvider", new NameValueCollection
{
    { "applicationName", "/example" },
    { "connectionString", connectionString },
});

Group group = (Group)provider.CreateGroup();
group.GroupName = "Readers";
provider.SaveGroup(group);
foreach (string email in new[] { "ann@example.com", "bob@example.com" })
{
    Subscriber subscriber = (Subscriber)provider.CreateSubscriber(email);
    provider.SaveSubscriber(subscriber);
    // The relation is built from group.GroupId and subscriber.SubscriberId, so it is made only
    // after both saves.
    provider.SaveGroupSubscribers(provider.CreateGroupSubscriberRelation(group.GroupId, subscriber.SubscriberId));
}
Newsletter newsletter = (Newsletter)provider.CreateNewsletter();
newsletter.Subject = "Spring news";
provider.SaveNewsletter(newsletter);
provider.SaveGroupNewsletterRelation(newsletter.NewsletterId, group.GroupId);

foreach (string name in provider.GetAvaliableGroupsName())
    Console.WriteLine("Group: " + name);
foreach (IGroupSubscriber link in provider.GetSubscribersOfGroup(group.GroupId, null))
    Console.WriteLine("Subscriber: " + link.Subscriber.Email);
foreach (Newsletter item in provider.GetNewsletterOfGroup(group.GroupId, null))
    Console.WriteLine("Newsletter: " + item.Subject);
