/*
 * Checks newsletter storage through the provider: saving and editing, cascading deletes, paged
 * lists, the drafts, being-sent, sent and failed lists that follow from a newsletter's flags,
 * lookup by ids, placeholder resolution from subscriber columns, refusal of items the provider
 * does not own, and separation between applications. Each test creates its data through inherited
 * helpers and checks what the provider reads back.
 */
using System;
using System.Collections;
using System.Linq;
using System.Resources;
using Telerik.Newsletters;
using Telerik.Notifications.Data;
using Xunit;

namespace Tests
{
    public class NewsletterTests : ProviderTest
    {
        [Fact]
        public void NewslettersAreSavedEditedListedAndDeletedWithTheirGroupLinks()
        {
            Newsletter first = NewNewsletter("First");
            NewNewsletter("Second");
            Newsletter loaded = (Newsletter)Provider.GetNewsletter(first.NewsletterId);
            loaded.Subject = "First, edited";
            Provider.SaveNewsletter(loaded);
            Assert.Equal(new[] { "First, edited", "Second" }, Subjects(Provider.GetNewsletters("Subject")));

            Group group = NewGroup("Readers");
            // The group link is saved first so the deletion below can be shown to remove it along
            // with the newsletter.
            Provider.SaveGroupNewsletterRelation(first.NewsletterId, group.GroupId);
            Provider.DeleteNewsletter(first.NewsletterId);
            Assert.Null(Provider.GetNewsletter(first.NewsletterId));
            Assert.Null(Provider.GetGroupNewsletterRelation(first.NewsletterId, group.GroupId));
            // The overload without arguments lists what is left, and only "Second" remains.
            Assert.Equal(new[] { "Second" }, Subjects(Provider.GetNewsletters()));
        }

        [Fact]
        public void PagedListsSliceFromMaxAndCountTheWholeList()
        {
            foreach (string subject in new[] { "a", "b", "c", "d" })
                NewNewsletter(subject);
            int total = 0;
            // Start 1, count 2 over a, b, c, d sorted by Subject gives b and c, and total reports
            // all 4.
            Assert.Equal(new[] { "b", "c" }, Subjects(Provider.GetNewsletters(1, 2, ref total, "Subject")));
            Assert.Equal(4, total);
            // A count of 0 takes everything from the start index to the end, so start 2 gives c
            // and d.
            Assert.Equal(new[] { "c", "d" }, Subjects(Provider.GetNewsletters(2, 0, ref total, "Subject")));

            foreach (string email in new[] { "ann@x.org", "bob@x.org", "cid@x.org" })
                NewSubscriber(email);
            // The same paging applies to subscribers: start 1, count 1 over three emails in Email
            // order gives bob.
            Assert.Equal(new[] { "bob@x.org" }, Emails(Provider.GetSubscribers(1, 1, ref total, "Email")));
            Assert.Equal(3, total);

            NewGroup("Readers");
            NewGroup("Writers");
            // Total is preset to -1 to show that the call overwrites it with the full count of 2.
            total = -1;
            Assert.Single(Provider.GetGroups(1, 1, ref total, "GroupName"));
            Assert.Equal(2, total);
        }

        [Fact]
        public void SendingListsFollowTheFlagsThatASaveDerives()
        {
            // Each subject names the flags its lambda sets on the newsletter: draft, draft being
            // sent, paused, failed, and plain sent.
            NewNewsletter("draft", n => n.IsDraft = true);
            NewNewsletter("draft being sent", n => { n.IsDraft = true; n.IsBeingSend = true; });
            Newsletter paused = NewNewsletter("paused", n => n.IsBeingSend = true);
            Newsletter failed = NewNewsletter("failed", n => n.FailedMessage = "server down");
            NewNewsletter("sent");
            // Newsletters with IsBeingSend set are listed here even when they are also drafts,
            // while failed and plain newsletters are not.
            Assert.Equal(new[] { "draft being sent", "paused" }, Subjects(Provider.GetBeingSend("Subject")));

            // Saving a paused email list, or a failed reason and list, moves the newsletter out of
            // the being-sent list and into the failed-and-stopped list.
            Provider.SavePausedEmailList(paused.NewsletterId, "ann@x.org");
            Provider.SaveFailedEmailList(failed.NewsletterId, "refused", "bob@x.org");
            // "draft being sent" is not counted as a draft, so only "draft" is listed.
            Assert.Equal(new[] { "draft" }, Subjects(Provider.GetDrafts("Subject")));
            Assert.Equal(new[] { "draft being sent" }, Subjects(Provider.GetBeingSend("Subject")));
            // Only the newsletter with no flags counts as sent.
            Assert.Equal(new[] { "sent" }, Subjects(Provider.GetSent("Subject")));
            Assert.Equal(new[] { "failed", "paused" }, Subjects(Provider.GetFailedAndStopped("Subject")));
            // The lists and the reason saved above are read back from storage.
            Assert.Equal("ann@x.org", ((Newsletter)Provider.GetNewsletter(paused.NewsletterId)).PausedEmailList);
            INewsletter reloaded = Provider.GetNewsletter(failed.NewsletterId);
            Assert.Equal("refused", reloaded.FailedReason);
            Assert.Equal("bob@x.org", reloaded.FailedEmailList);
        }

        [Fact]
        public void GetNewslettersByIdsReturnsExactlyThoseOfTheApplication()
        {
            Newsletter a = NewNewsletter("a");
            NewNewsletter("b");
            Newsletter c = NewNewsletter("c");
            DefaultProvider other = Start("/other");
            INewsletter foreign = other.CreateNewsletter();
            other.SaveNewsletter(foreign);

            // A newsletter id saved under the "/other" application is passed as well, yet only a
            // and c come back, in no promised order, hence the sort.
            IList found = Provider.GetNewsletters(new[] { a.NewsletterId, c.NewsletterId, ((Newsletter)foreign).NewsletterId });
            Assert.Equal(new[] { "a", "c" }, Subjects(found).OrderBy(s => s));
            // An empty id array gives an empty list.
            Assert.Empty(Provider.GetNewsletters(new Guid[0]));
        }

        [Fact]
        public void GetColumnValuesResolvesASubscribersColumnOrKeepsThePlaceholder()
        {
            NewSubscriber("ann@x.org", s => s.FirstName = "Ann");
            // A known column returns that subscriber's value. An unknown column, an unknown email
            // or IsCms returns the name wrapped in braces, and an unset LastName gives an empty
            // string.
            Assert.Equal("Ann", Provider.GetColumnValues("FirstName", "ann@x.org"));
            Assert.Equal("{Shoe}", Provider.GetColumnValues("Shoe", "ann@x.org"));
            Assert.Equal("{FirstName}", Provider.GetColumnValues("FirstName", "nobody@x.org"));
            Assert.Equal("{IsCms}", Provider.GetColumnValues("IsCms", "ann@x.org"));
            Assert.Equal("", Provider.GetColumnValues("LastName", "ann@x.org"));
        }

        [Fact]
        public void ItemsOfAnotherProviderForeignTypesAndNullAreRefused()
        {
            Newsletter newsletter = NewNewsletter("a");
            // The same newsletter is loaded through a second provider started for "/app", so it
            // belongs to a provider other than Provider.
            INewsletter elsewhere = Start("/app").GetNewsletter(newsletter.NewsletterId);
            InvalidOperationException refused = Assert.Throws<InvalidOperationException>(() => Provider.DeleteNewsletter(elsewhere));
            // The exception message must equal the ItemBelongsToOtherProvider resource string in
            // the provider's assembly.
            string text = new ResourceManager("Telerik.Notifications.Data.Resources.Messages", typeof(DefaultProvider).Assembly)
                .GetString("ItemBelongsToOtherProvider");
            Assert.Equal(text, refused.Message);
            Assert.Throws<InvalidOperationException>(() => Provider.SaveNewsletter(elsewhere));

            // An INewsletter the provider did not create is refused with a NotSupportedException
            // whose message names the type.
            NotSupportedException foreign = Assert.Throws<NotSupportedException>(() => Provider.SaveNewsletter(new ForeignNewsletter()));
            Assert.Contains(nameof(ForeignNewsletter), foreign.Message);
            Assert.Throws<ArgumentNullException>(() => Provider.SaveNewsletter(null));
            // Deleting an id that matches nothing throws ArgumentNullException, and the stored
            // newsletter is checked afterwards to be untouched.
            Assert.Throws<ArgumentNullException>(() => Provider.DeleteNewsletter(Guid.NewGuid()));
            Assert.NotNull(Provider.GetNewsletter(newsletter.NewsletterId));
        }

        [Fact]
        public void AnotherApplicationSeesNoneOfTheItemsButSettingsSpanApplications()
        {
            NewNewsletter("a");
            NewGroup("Readers");
            NewSubscriber("ann@x.org");
            Provider.CreateSetting("Tracking", true);

            // A provider for another application sees none of the newsletters, groups or
            // subscribers, yet it still finds the one setting.
            DefaultProvider other = Start("/other");
            Assert.Empty(other.GetNewsletters());
            Assert.Empty(other.GetGroups(null));
            Assert.Empty(other.GetSubscribers());
            Assert.Null(other.GetSubscriber("ann@x.org"));
            Assert.False(other.CheckGroupExist("Readers"));
            Assert.Single(other.GetAllSettings());
        }

        /// <summary>
        /// A minimal INewsletter implementation with no provider behind it, used only to trigger
        /// the foreign-type refusal.
        /// </summary>
        private class ForeignNewsletter : INewsletter
        {
            public string PausedEmailList { get; set; }
            public string FailedReason { get; set; }
            public string FailedEmailList { get; set; }
            public IList Groups { get { return new ArrayList(); } }
        }
    }
}
