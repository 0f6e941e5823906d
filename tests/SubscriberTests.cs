/*
 * Tests saving, finding, listing and deleting subscribers, and the group-subscriber links. This
 * includes their newest-first order, the CMS and role filters, and the groups of one subscriber.
 */
using System;
using Telerik.Notifications.Data;
using Xunit;

namespace Tests
{
    public class SubscriberTests : ProviderTest
    {
        [Fact]
        public void SubscribersAreSavedFoundByEmailAndIdListedAndDeleted()
        {
            Subscriber ann = NewSubscriber("ann@x.org");
            NewSubscriber("bob@x.org");
            Subscriber loaded = (Subscriber)Provider.GetSubscriber("ann@x.org");
            loaded.FirstName = "Ann";
            Provider.SaveSubscriber(loaded);
            Assert.Equal("Ann", ((Subscriber)Provider.GetSubscriber(ann.SubscriberId)).FirstName);
            // Passing "Email" as the sort expression gives the list sorted by e-mail.
            Assert.Equal(new[] { "ann@x.org", "bob@x.org" }, Emails(Provider.GetSubscribers("Email")));

            Provider.DeleteSubscriber(ann.SubscriberId);
            Assert.Null(Provider.GetSubscriber("ann@x.org"));
            Assert.Equal(new[] { "bob@x.org" }, Emails(Provider.GetSubscribers()));
        }

        [Fact]
        public void GroupSubscriberLinksListNewestFirstCmsSubscribersByRoleAndGroupsOfASubscriber()
        {
            Group readers = NewGroup("Readers");
            Group writers = NewGroup("Writers");
            Subscriber ann = NewSubscriber("ann@x.org");
            // bob and cid are CMS subscribers with roles, dan is CMS with no role, and ann is not
            // CMS.
            Subscriber bob = NewSubscriber("bob@x.org", s => { s.IsCms = true; s.RelatedRole = "Editors"; });
            Subscriber cid = NewSubscriber("cid@x.org", s => { s.IsCms = true; s.RelatedRole = "Admins"; });
            Subscriber dan = NewSubscriber("dan@x.org", s => s.IsCms = true);
            // Dates from 2020 to 2023 give the order bob, dan, cid, ann when newest comes first,
            // which a null sort expression yields below.
            Link(readers, ann, new DateTime(2020, 1, 1));
            Link(readers, bob, new DateTime(2023, 1, 1));
            Link(readers, cid, new DateTime(2021, 1, 1));
            Link(readers, dan, new DateTime(2022, 1, 1));
            Link(writers, ann);

            Assert.Equal(new[] { "bob@x.org", "dan@x.org", "cid@x.org", "ann@x.org" }, Emails(Provider.GetSubscribersOfGroup(readers.GroupId, null)));
            // The CMS overload without a role drops only ann.
            Assert.Equal(new[] { "bob@x.org", "dan@x.org", "cid@x.org" }, Emails(Provider.GetCmsSubscribersOfGroup(readers.GroupId, null)));
            Assert.Equal(new[] { "bob@x.org" }, Emails(Provider.GetCmsSubscribersOfGroup(readers.GroupId, "Editors", null)));
            // A null role is a filter of its own: it keeps only dan, the CMS subscriber with no
            // role.
            Assert.Equal(new[] { "dan@x.org" }, Emails(Provider.GetCmsSubscribersOfGroup(readers.GroupId, null, null)));
            // ann counts twice because of her second link, to writers.
            Assert.Equal(2, Provider.GetSubscriberGroupsOfSubscriber("ann@x.org").Count);
            Assert.Empty(Provider.GetSubscriberGroupsOfSubscriber("nobody@x.org"));

            // Deleting ann's link to readers leaves her link to writers.
            Provider.DeleteGroupSubscriberRelation(readers.GroupId, ann.SubscriberId);
            Assert.Null(Provider.GetGroupSubscriberRelation(readers.GroupId, ann.SubscriberId));
            Assert.NotNull(Provider.GetGroupSubscriberRelation(writers.GroupId, ann.SubscriberId));
            Assert.Single(Provider.GetSubscriberGroupsOfSubscriber("ann@x.org"));
        }
    }
}
