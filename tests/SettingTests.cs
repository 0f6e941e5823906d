/*
 * Covers the provider's supporting stores: sending progress and percentages, SMTP settings,
 * newsletter settings, temporary newsletters and named variables. The last test bypasses the
 * provider and writes failed-email records through the ORM in one transaction, then reads them
 * back with their linked progress state.
 */
using System;
using System.Linq;
using Nolics.ORMapper.Base;
using Telerik.Notifications.Data;
using Telerik.Notifications.Data.Mailing;
using Xunit;

namespace Tests
{
    public class SettingTests : ProviderTest
    {
        [Fact]
        public void SendingProgressIsSavedListedMeasuredAndDeleted()
        {
            Guid sending = Guid.NewGuid(), done = Guid.NewGuid();
            ProgressState state = (ProgressState)Provider.CreateState(sending);
            state.Total = 120;
            state.Completed = 30;
            Provider.SaveState(state);
            ProgressState finished = (ProgressState)Provider.CreateState(done);
            finished.Total = 10;
            finished.Completed = 10;
            Provider.SaveState(finished);

            // 30 completed of 120 gives 25 percent; an id without a stored state gives -1.
            Assert.Equal(25f, Provider.GetPercentage(sending));
            Assert.Equal(-1f, Provider.GetPercentage(Guid.NewGuid()));
            Assert.Equal(2, Provider.GetStates().Count);
            // Only states with Completed below Total count as being sent, so the finished 10 of 10
            // is left out.
            Assert.Equal(new[] { sending }, Provider.GetBeingSentStates(null).Cast<ProgressState>().Select(s => s.NewsletterId));
            int total = -1;
            // Start 1 of a one-item list gives an empty page, while total still reports 1.
            Assert.Empty(Provider.GetBeingSentStates(1, 1, ref total, null));
            Assert.Equal(1, total);

            ProgressState loaded = (ProgressState)Provider.GetState(sending);
            loaded.Completed = 120;
            // Once Completed reaches Total, the last state drops out of the being-sent list.
            Provider.SaveState(loaded);
            Assert.Empty(Provider.GetBeingSentStates(null));
            Provider.DeleteState(done);
            Assert.Null(Provider.GetState(done));
            Assert.Single(Provider.GetStates());
        }

        [Fact]
        public void SmtpSettingsAreFoundByIdTitleAndActivityAndDeleted()
        {
            SMTPSetting main = (SMTPSetting)Provider.CreateSMTPSetting("Main");
            main.Host = "localhost";
            main.Port = 25;
            Provider.SaveSMTPSetting(main);
            SMTPSetting spare = (SMTPSetting)Provider.CreateSMTPSetting("Spare");
            spare.Active = true;
            Provider.SaveSMTPSetting(spare);

            Assert.Equal(25, ((SMTPSetting)Provider.GetSMTPSetting(main.SmtpSettingId)).Port);
            Assert.Equal("localhost", ((SMTPSetting)Provider.GetSMTPSetting("Main")).Host);
            // Spare is the only setting saved with Active set, so it is the one returned as
            // active.
            Assert.Equal(spare.SmtpSettingId, ((SMTPSetting)Provider.GetActiveSMTPSetting()).SmtpSettingId);
            Assert.True(Provider.IsSMTPSettingExist("Spare"));
            Assert.False(Provider.IsSMTPSettingExist("Other"));
            Assert.Equal(2, Provider.GetSMTPSettings().Count);

            Provider.DeleteSMTPSetting(spare.SmtpSettingId);
            // With the only active setting deleted, no active setting is found.
            Assert.Null(Provider.GetActiveSMTPSetting());
            Assert.Null(Provider.GetSMTPSetting("Spare"));
        }

        [Fact]
        public void NewsletterSettingsAreCreatedFoundSavedAndDeleted()
        {
            Provider.CreateSetting("Tracking", true);
            Provider.CreateSetting("Footer", false);
            // Footer is created with false, then switched on through Active_FL and saved. Index 0
            // relies on exactly one setting with that name.
            NewsLetterSetting footer = (NewsLetterSetting)Provider.GetSettingsByName("Footer")[0];
            footer.Active_FL = true;
            Provider.SaveNewsLetterSetting(footer);

            Assert.True(((NewsLetterSetting)Provider.GetSettingsByName("Footer")[0]).Active_FL);
            Assert.Equal(2, Provider.GetAllSettings().Count);
            // DeleteAllSettings clears both settings.
            Provider.DeleteAllSettings();
            Assert.Empty(Provider.GetAllSettings());
        }

        [Fact]
        public void TempNewslettersAreSavedFoundAndDeleted()
        {
            Guid id = Guid.NewGuid();
            TempNewsletter temp = (TempNewsletter)Provider.CreateTempNewsletter(id);
            temp.Subject = "draft";
            Provider.SaveTempNewsletter(temp);
            TempNewsletter loaded = (TempNewsletter)Provider.GetTempNewsletter(id);
            // DateCreated survives the round trip through storage.
            Assert.Equal(temp.DateCreated, loaded.DateCreated);
            loaded.Subject = "edited";
            Provider.SaveTempNewsletter(loaded);
            Assert.Equal("edited", ((TempNewsletter)Provider.GetTempNewsletter(id)).Subject);

            Provider.DeleteTempNewsletter(id);
            Assert.Null(Provider.GetTempNewsletter(id));
        }

        [Fact]
        public void VariablesAreSetThenUpdatedAndReadEmptyWhenMissing()
        {
            // A missing variable reads as an empty string, not null.
            Assert.Equal("", Provider.GetVariable("LastRun"));
            Provider.SetVariable("LastRun", "monday");
            // The second SetVariable replaces the first value, and the variable stays invisible to
            // the "/other" application.
            Provider.SetVariable("LastRun", "tuesday");
            Assert.Equal("tuesday", Provider.GetVariable("LastRun"));
            Assert.Equal("", Start("/other").GetVariable("LastRun"));
        }

        [Fact]
        public void FailedEmailRecordsAreSavedAndReadBackWithTheirProgressState()
        {
            Guid newsletter = Guid.NewGuid();
            ProgressState state = (ProgressState)Provider.CreateState(newsletter);
            state.Total = 2;
            Provider.SaveState(state);
            // Writes a FailedEmail and a FailerMessage for the same newsletter in one transaction
            // against the connection string, bypassing the provider.
            OdbDataProvider database = new OdbDataProvider(ConnectionString);
            Transaction transaction = new Transaction();
            transaction.Create(new FailedEmail { NewsletterId = newsletter, Email = "ann@x.org", FailedReason = "mailbox full" }, database);
            transaction.Create(new FailerMessage { NewsletterId = newsletter, Email = "ann@x.org", FailedReason = "550" }, database);
            transaction.Commit();

            FailedEmails emails = new FailedEmails { Provider = database };
            emails.AndCondition("NewsletterId", QueryCondition.Equal, newsletter);
            emails.LoadAll();
            Assert.Equal("mailbox full", emails.Single().FailedReason);
            // ProgressState_lnk reaches the state saved above for this newsletter, whose Total is
            // 2.
            Assert.Equal(2, emails[0].ProgressState_lnk.Total);
            FailerMessages messages = new FailerMessages { Provider = database };
            // Loads with no condition, so Single relies on this being the only message stored.
            messages.LoadAll();
            Assert.Equal("550", messages.Single().FailedReason);
        }
    }
}
