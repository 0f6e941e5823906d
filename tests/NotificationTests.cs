/*
 * Tests the notification side of DefaultProvider: module events, events, templates and the
 * recipient roles and groups of a template. Each test runs on the fresh database and provider that
 * the ProviderTest constructor builds. Most tests create and save entities, reload them and change
 * them, then delete a parent and check that its children are gone too.
 */
using System;
using System.Linq;
using Telerik.Notifications.Data;
using Telerik.Security;
using Xunit;

namespace Tests
{
    public class NotificationTests : ProviderTest
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets new module and event ids.
        /// </summary>
        private readonly Guid module = Guid.NewGuid();
        private readonly Guid ev = Guid.NewGuid();

        /// <summary>
        /// Saves a template under ev and module. The last test calls it twice and tells the two
        /// templates apart only by TemplateId.
        /// </summary>
        private NotifTemplate NewTemplate()
        {
            NotifTemplate template = (NotifTemplate)Provider.CreateTemplate(ev, module);
            Provider.SaveTemplate(template);
            return template;
        }

        [Fact]
        public void ModuleEventsAreSavedListedAndDeletedWithTheirEvents()
        {
            Guid other = Guid.NewGuid();
            Provider.SaveModuleEvent(Provider.CreateModuleEvent(module, "Blogs"));
            Provider.SaveModuleEvent(Provider.CreateModuleEvent(other, "News"));
            // Reloading, renaming and saving again checks that a save of a loaded entity updates
            // its row: the titles assertion below expects two titles, not three.
            ModuleEvent loaded = (ModuleEvent)Provider.GetModuleEvent(module);
            loaded.ModuleTitle = "Blog posts";
            Provider.SaveModuleEvent(loaded);
            Provider.SaveEvent(Provider.CreateEvent(ev, module));
            Provider.SaveEvent(Provider.CreateEvent(Guid.NewGuid(), module));

            Assert.Equal(2, Provider.GetEventsOfModule(module).Count);
            Assert.Equal(new[] { "Blog posts", "News" }, Provider.GetModuleEvents().Cast<ModuleEvent>().Select(m => m.ModuleTitle).OrderBy(t => t));
            // GetModulesIds gives the ids as strings, and both sides are sorted because the order
            // is not part of the check.
            Assert.Equal(new[] { module.ToString(), other.ToString() }.OrderBy(i => i), Provider.GetModulesIds().Cast<string>().OrderBy(i => i));

            // Deleting a module event also removes its events, while the other module stays.
            Provider.DeleteModuleEvent(module);
            Assert.Null(Provider.GetModuleEvent(module));
            Assert.Null(Provider.GetEvent(ev, module));
            Assert.Empty(Provider.GetEventsOfModule(module));
            Assert.NotNull(Provider.GetModuleEvent(other));
        }

        [Fact]
        public void EventsAreFoundActivatedDeactivatedAndDeletedWithTheirTemplatesAndRecipients()
        {
            Provider.SaveEvent(Provider.CreateEvent(ev, module));
            // The event-only and module-plus-event overloads are used in turn, each one flipping
            // the flag set by the call before, so every overload has a visible effect.
            Provider.ActivateEvent(ev);
            Assert.True(((Event)Provider.GetEvent(ev, module)).ActiveFL);
            Provider.DeactivateEvent(module, ev);
            Assert.False(((Event)Provider.GetEvent(ev)).ActiveFL);
            Provider.ActivateEvent(module, ev);
            Assert.True(((Event)Provider.GetEvent(ev)).ActiveFL);
            Provider.DeactivateEvent(ev);
            Assert.False(((Event)Provider.GetEvent(ev)).ActiveFL);

            NotifTemplate template = NewTemplate();
            Provider.SaveRecipientRole(Provider.CreateRecipientRole(module, template.TemplateId, ev, "Editors"));
            // Deleting the event also removes its template and that template's recipient role.
            Provider.DeleteEvent(ev, module);
            Assert.Null(Provider.GetEvent(ev));
            Assert.Null(Provider.GetTemplate(ev, template.TemplateId, module));
            Assert.Null(Provider.GetRecipientRole(module, template.TemplateId, ev, "Editors"));
        }

        [Fact]
        public void TemplatesAreSavedAndDeletedAndListTheirGroupsSubscribersThenTheirRolesUsers()
        {
            Group group = NewGroup("Readers");
            Link(group, NewSubscriber("ann@x.org"));
            Link(group, NewSubscriber("bob@x.org"));
            // UserManager.Default is static and shared by all tests, so the role gets a name no
            // other test uses.
            UserManager.Default.SetUsersInRole("TemplateTests", "carl", "dora");
            NotifTemplate template = NewTemplate();
            Provider.SaveRecipientGroup(Provider.CreateRecipientGroup(module, template.TemplateId, group.GroupId, ev));
            Provider.SaveRecipientRole(Provider.CreateRecipientRole(module, template.TemplateId, ev, "TemplateTests"));
            NotifTemplate loaded = (NotifTemplate)Provider.GetTemplate(ev, template.TemplateId, module);
            loaded.Subject = "Welcome";
            Provider.SaveTemplate(loaded);

            // Recipients come as the group's subscriber e-mails first, then the role's users. The
            // two e-mails are sorted before the check because their order is not fixed, while the
            // users keep the order in which SetUsersInRole stored them.
            string[] recipients = Provider.GetTemplateRecipients(ev, template.TemplateId, module).Cast<string>().ToArray();
            Assert.Equal(new[] { "ann@x.org", "bob@x.org" }, recipients.Take(2).OrderBy(r => r));
            Assert.Equal(new[] { "carl", "dora" }, recipients.Skip(2));
            // An unknown template gives null, not an empty list.
            Assert.Null(Provider.GetTemplateRecipients(ev, Guid.NewGuid(), module));
            Assert.Equal("Welcome", ((NotifTemplate)Provider.GetTemplate(ev, template.TemplateId, module)).Subject);

            Provider.DeleteTemplate(ev, template.TemplateId, module);
            Assert.Null(Provider.GetTemplate(ev, template.TemplateId, module));
            Assert.Null(Provider.GetRecipientGroup(module, template.TemplateId, group.GroupId, ev));
            Assert.Null(Provider.GetRecipientRole(module, template.TemplateId, ev, "TemplateTests"));
        }

        [Fact]
        public void RecipientRolesAndGroupsAreListedAndDeletedOneByOneOrAllOfATemplate()
        {
            NotifTemplate template = NewTemplate();
            // A second template under the same event and module, with its own role "A", checks
            // that the per-template lists and deletes leave it alone.
            NotifTemplate other = NewTemplate();
            // Plain new ids, not saved groups: recipient group rows are saved without any matching
            // group.
            Guid[] groups = { Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid() };
            foreach (string role in new[] { "A", "B", "C" })
                Provider.SaveRecipientRole(Provider.CreateRecipientRole(module, template.TemplateId, ev, role));
            foreach (Guid group in groups)
                Provider.SaveRecipientGroup(Provider.CreateRecipientGroup(module, template.TemplateId, group, ev));
            Provider.SaveRecipientRole(Provider.CreateRecipientRole(module, other.TemplateId, ev, "A"));
            Assert.Equal(3, Provider.GetRecipientRolesRelatedToEvent(module, ev, template.TemplateId).Count);
            Assert.Equal(3, Provider.GetRecipientGroupsRelatedToEvent(module, ev, template.TemplateId).Count);

            Provider.DeleteRecipientRole(module, template.TemplateId, ev, "A");
            Provider.DeleteRecipientGroup(module, template.TemplateId, groups[0], ev);
            Assert.Null(Provider.GetRecipientRole(module, template.TemplateId, ev, "A"));
            Assert.Null(Provider.GetRecipientGroup(module, template.TemplateId, groups[0], ev));
            Assert.NotNull(Provider.GetRecipientGroup(module, template.TemplateId, groups[1], ev));

            // Removes all remaining roles and groups of the first template at once, after the
            // one-by-one deletes above.
            Provider.DeleteAllRecipientRole(module, template.TemplateId, ev);
            Provider.DeleteAllRecipientGroup(module, template.TemplateId, ev);
            Assert.Empty(Provider.GetRecipientRolesRelatedToEvent(module, ev, template.TemplateId));
            Assert.Empty(Provider.GetRecipientGroupsRelatedToEvent(module, ev, template.TemplateId));
            Assert.Single(Provider.GetRecipientRolesRelatedToEvent(module, ev, other.TemplateId));
        }
    }
}
