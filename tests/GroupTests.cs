/*
 * Exercises the provider's group operations against the database: saving and renaming, listing and
 * existence checks, deleting with its cascade, rolling back a commit that fails a length check,
 * and querying group-newsletter links. Each test builds its own groups, subscribers and
 * newsletters through the inherited helpers, then asserts on what the provider reads back.
 */
using System;
using System.Linq;
using Nolics.ORMapper.Base;
using Telerik.Newsletters;
using Telerik.Notifications.Data;
using Xunit;

namespace Tests
{
    public class GroupTests : ProviderTest
    {
        [Fact]
        public void GroupsAreSavedListedCheckedAndDeleted()
        {
            Group readers = NewGroup("Readers");
            Group writers = NewGroup("Writers");
            // Reloads through the provider so the rename is made on a stored copy and not on the
            // object the helper returned.
            Group loaded = (Group)Provider.GetGroup(readers.GroupId);
            loaded.GroupName = "Readers 2";
            Provider.SaveGroup(loaded);

            // Names come back in no promised order, so they are sorted before comparing; the old
            // name "Readers" must not remain.
            Assert.Equal(new[] { "Readers 2", "Writers" }, Provider.GetAvaliableGroupsName().Cast<string>().OrderBy(n => n));
            // The sort string is applied as given, so "GroupName DESC" puts "Writers" ahead of
            // "Readers 2".
            Assert.Equal(new[] { "Writers", "Readers 2" }, Provider.GetGroups("GroupName DESC").Cast<Group>().Select(g => g.GroupName));
            Assert.True(Provider.CheckGroupExist("Writers"));
            // Only the current name matches, so the name from before the rename reports false.
            Assert.False(Provider.CheckGroupExist("Readers"));

            Provider.DeleteGroup(writers.GroupId);
            Assert.Null(Provider.GetGroup(writers.GroupId));
            // A null sort still lists the groups; after Writers is deleted, only the renamed
            // Readers is left.
            Assert.Single(Provider.GetGroups(null));
        }

        [Fact]
        public void DeletingAGroupDeletesItsLinksRecipientsAndSubscribersInNoOtherGroup()
        {
            Group readers = NewGroup("Readers");
            Group writers = NewGroup("Writers");
            Subscriber only = NewSubscriber("only@x.org");
            Subscriber both = NewSubscriber("both@x.org");
            // Subscriber "only" belongs to Readers alone, while "both" is also linked to Writers,
            // so the deletion below must treat the two differently.
            Link(readers, only);
            Link(readers, both);
            Link(writers, both);
            Newsletter newsletter = NewNewsletter("n");
            Provider.SaveGroupNewsletterRelation(newsletter.NewsletterId, readers.GroupId);
            Guid module = Guid.NewGuid(), template = Guid.NewGuid(), ev = Guid.NewGuid();
            Provider.SaveRecipientGroup(Provider.CreateRecipientGroup(module, template, readers.GroupId, ev));

            // Deleting Readers removes its newsletter link, its subscriber links and its recipient
            // group, and also subscriber "only", which has no other group. Subscriber "both", its
            // Writers link and the newsletter itself survive.
            Provider.DeleteGroup(readers.GroupId);
            Assert.Null(Provider.GetGroupNewsletterRelation(newsletter.NewsletterId, readers.GroupId));
            Assert.Null(Provider.GetGroupSubscriberRelation(readers.GroupId, both.SubscriberId));
            Assert.Null(Provider.GetRecipientGroup(module, template, readers.GroupId, ev));
            Assert.Null(Provider.GetSubscriber(only.SubscriberId));
            Assert.NotNull(Provider.GetSubscriber(both.SubscriberId));
            Assert.NotNull(Provider.GetGroupSubscriberRelation(writers.GroupId, both.SubscriberId));
            Assert.NotNull(Provider.GetNewsletter(newsletter.NewsletterId));
        }

        [Fact]
        public void ACommitThatFailsALengthCheckWritesNothingAndUndoesTheEdit()
        {
            Group created = (Group)Provider.CreateGroup();
            // A 51-character name trips the length check when the group is saved.
            created.GroupName = new string('g', 51);
            Assert.Throws<LengthException>(() => Provider.SaveGroup(created));
            // The rejected commit stores nothing and leaves the new object in the New state
            // instead of marking it stored.
            Assert.Empty(Provider.GetGroups(null));
            Assert.Equal(OdbObjectStates.New, ((IOdbClass)created).CurrentState);

            Group group = NewGroup("Readers");
            Group loaded = (Group)Provider.GetGroup(group.GroupId);
            loaded.GroupName = new string('g', 51);
            Assert.Throws<LengthException>(() => Provider.SaveGroup(loaded));
            // The failed save also undoes the in-memory edit, and the stored row keeps the old
            // name.
            Assert.Equal("Readers", loaded.GroupName);
            Assert.Equal("Readers", Provider.GetGroup(group.GroupId).GroupName);
        }

        [Fact]
        public void GroupNewsletterLinksListNewslettersOfAGroupAndGroupsOfANewsletter()
        {
            Group readers = NewGroup("Readers");
            Group writers = NewGroup("Writers");
            Newsletter a = NewNewsletter("a"), b = NewNewsletter("b"), c = NewNewsletter("c");
            Provider.SaveGroupNewsletterRelation(a.NewsletterId, readers.GroupId);
            // Uses the other overload, which saves a relation object built by
            // CreateGroupNewsletterRelation instead of taking two ids.
            Provider.SaveGroupNewsletterRelation(Provider.CreateGroupNewsletterRelation(b.NewsletterId, readers.GroupId));
            Provider.SaveGroupNewsletterRelation(c.NewsletterId, readers.GroupId);
            Provider.SaveGroupNewsletterRelation(a.NewsletterId, writers.GroupId);

            int total = 0;
            // Arguments 1 and 2 mean start at index 1 and take 2: sorted by Subject, Readers holds
            // a, b and c, so the page is b and c, while total counts all 3.
            Assert.Equal(new[] { "b", "c" }, Subjects(Provider.GetNewsletterOfGroup(readers.GroupId, 1, 2, ref total, "Subject")));
            Assert.Equal(3, total);
            // A group without newsletters gives an empty page and sets total back to 0.
            Assert.Empty(Provider.GetNewsletterOfGroup(NewGroup("Empty").GroupId, 0, 5, ref total, null));
            Assert.Equal(0, total);
            Assert.Equal(new[] { "Readers", "Writers" },
                Provider.GetGroupOfNewsletter(a.NewsletterId).Cast<IGroup>().Select(g => g.GroupName).OrderBy(n => n));
            Assert.Equal(b.NewsletterId, Provider.GetGroupNewsletterRelation(b.NewsletterId, readers.GroupId).NewsletterId);

            // Removing a's link to Readers leaves b and c, which the unpaged overload returns.
            Provider.DeleteGroupNewsletterRelation(a.NewsletterId, readers.GroupId);
            Assert.Null(Provider.GetGroupNewsletterRelation(a.NewsletterId, readers.GroupId));
            Assert.Equal(new[] { "b", "c" }, Subjects(Provider.GetNewsletterOfGroup(readers.GroupId, "Subject")));
        }
    }
}
