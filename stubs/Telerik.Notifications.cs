// Stand-in for the notification module's contracts, which are not in this repository: the interfaces
// that the entities implement in namespace Telerik.Notifications, and the abstract provider that the
// module's host loads, with one abstract member for each one that DefaultProvider overrides.
using System;
using System.Collections;
using System.Configuration.Provider;
using Telerik.Newsletters;

namespace Telerik.Notifications.Newsletters
{
    public abstract class Provider : ProviderBase
    {
        public abstract IGroup CreateGroup();
        public abstract void SaveGroup(IGroup group);
        public abstract void DeleteGroup(Guid groupId);
        public abstract void DeleteGroup(IGroup group);
        public abstract IList GetAvaliableGroupsName();
        public abstract IGroup GetGroup(Guid groupId);
        public abstract IList GetGroups(string sortExp);
        public abstract IList GetGroups(int from, int max, ref int total, string sortExp);
        public abstract bool CheckGroupExist(string groupName);
        public abstract void SaveGroupNewsletterRelation(Guid newsletterId, Guid groupId);
        public abstract IGroupNewsletter CreateGroupNewsletterRelation(Guid newsletterId, Guid groupId);
        public abstract void DeleteGroupNewsletterRelation(Guid newsletterId, Guid groupId);
        public abstract void DeleteGroupNewsletterRelation(IGroupNewsletter groupNewsletter);
        public abstract IGroupNewsletter GetGroupNewsletterRelation(Guid newsletterId, Guid groupId);
        public abstract void SaveGroupNewsletterRelation(IGroupNewsletter gNews);
        public abstract IList GetNewsletterOfGroup(Guid groupId, string sortExp);
        public abstract IList GetNewsletterOfGroup(Guid groupId, int from, int max, ref int total, string sortExp);
        public abstract IList GetGroupOfNewsletter(Guid newsletterId);
        public abstract IGroupSubscriber CreateGroupSubscriberRelation(Guid groupId, Guid subscriberId);
        public abstract void SaveGroupSubscribers(IGroupSubscriber gSubs);
        public abstract IGroupSubscriber GetGroupSubscriberRelation(Guid groupId, Guid subscriberId);
        public abstract void DeleteGroupSubscriberRelation(IGroupSubscriber gSubs);
        public abstract void DeleteGroupSubscriberRelation(Guid groupId, Guid subscriberId);
        public abstract IList GetSubscribersOfGroup(Guid groupId, string sortExp);
        public abstract IList GetSubscribersOfGroup(Guid groupId, int from, int max, ref int total, string sortExp);
        public abstract IList GetCmsSubscribersOfGroup(Guid groupId, string sortExp);
        public abstract IList GetCmsSubscribersOfGroup(Guid groupId, int from, int max, ref int total, string sortExp);
        public abstract IList GetCmsSubscribersOfGroup(Guid groupId, string roleName, string sortExp);
        public abstract IList GetCmsSubscribersOfGroup(Guid groupId, string roleName, int from, int max, ref int total, string sortExp);
        public abstract IList GetSubscriberGroupsOfSubscriber(String email);
        public abstract IModuleEvent CreateModuleEvent(Guid moduleEventId, String moduleTitle);
        public abstract void SaveModuleEvent(IModuleEvent objModuleEvent);
        public abstract void DeleteModuleEvent(Guid moduleEventId);
        public abstract void DeleteModuleEvent(IModuleEvent objModuleEvent);
        public abstract IModuleEvent GetModuleEvent(Guid moduleEventId);
        public abstract IList GetModuleEvents();
        public abstract IList GetModulesIds();
        public abstract IList GetEventsOfModule(Guid moduleId);
        public abstract void CreateSetting(string settingName, bool active);
        public abstract IList GetAllSettings();
        public abstract IList GetSettingsByName(string settingName);
        public abstract void DeleteAllSettings();
        public abstract void SaveNewsLetterSetting(INewsLetterSetting newsletterSetting);
        public abstract INewsletter CreateNewsletter();
        public abstract void SaveNewsletter(INewsletter newsletter);
        public abstract void DeleteNewsletter(Guid newsletterId);
        public abstract void DeleteNewsletter(INewsletter newsletter);
        public abstract INewsletter GetNewsletter(Guid newsletterId);
        public abstract IList GetNewsletters();
        public abstract IList GetNewsletters(string sortExp);
        public abstract IList GetNewsletters(int from, int max, ref int total, string sortExp);
        public abstract IList GetNewsletters(Guid[] ids);
        public abstract IList GetDrafts(string sortExp);
        public abstract IList GetDrafts(int from, int max, ref int total, string sortExp);
        public abstract IList GetBeingSend(string sortExp);
        public abstract IList GetBeingSend(int from, int max, ref int total, string sortExp);
        public abstract IList GetSent(string sortExp);
        public abstract IList GetSent(int from, int max, ref int total, string sortExp);
        public abstract IList GetFailedAndStopped(string sortExp);
        public abstract IList GetFailedAndStopped(int from, int max, ref int total, string sortExp);
        public abstract void SavePausedEmailList(Guid newsletterId, string emailsList);
        public abstract void SaveFailedEmailList(Guid newsletterId, string FailedReason, string emailsList);
        public abstract string GetColumnValues(string columnName, string email);
        public abstract IEvent CreateEvent(Guid eventId, Guid moduleId);
        public abstract void SaveEvent(IEvent objEvent);
        public abstract void DeleteEvent(Guid eventId, Guid moduleId);
        public abstract void DeleteEvent(IEvent objEvent);
        public abstract IEvent GetEvent(Guid eventId, Guid moduleId);
        public abstract IEvent GetEvent(Guid eventId);
        public abstract void ActivateEvent(Guid eventId);
        public abstract void DeactivateEvent(Guid eventId);
        public abstract void ActivateEvent(Guid moduleId, Guid eventId);
        public abstract void DeactivateEvent(Guid moduleId, Guid eventId);
        public abstract INotifTemplate CreateTemplate(Guid eventId, Guid moduleId);
        public abstract void SaveTemplate(INotifTemplate templete);
        public abstract void DeleteTemplate(Guid eventId, Guid templeteId, Guid moduleId);
        public abstract void DeleteTemplate(INotifTemplate templete);
        public abstract INotifTemplate GetTemplate(Guid eventId, Guid templeteId, Guid moduleId);
        public abstract IList GetTemplateRecipients(Guid eventId, Guid templeteId, Guid moduleId);
        public abstract IRecipientRole CreateRecipientRole(Guid moduleId, Guid templeteId, Guid eventId, String roleName);
        public abstract void SaveRecipientRole(IRecipientRole recipient);
        public abstract void DeleteRecipientRole(Guid moduleId, Guid templeteId, Guid eventId, string roleName);
        public abstract void DeleteAllRecipientRole(Guid moduleId, Guid templeteId, Guid eventId);
        public abstract void DeleteRecipientRole(IRecipientRole recipient);
        public abstract IRecipientRole GetRecipientRole(Guid moduleId, Guid templeteId, Guid eventId, string roleName);
        public abstract IList GetRecipientRolesRelatedToEvent(Guid moduleId, Guid eventId, Guid templeteId);
        public abstract IRecipientGroup CreateRecipientGroup(Guid moduleId, Guid templeteId, Guid groupId, Guid eventId);
        public abstract void SaveRecipientGroup(IRecipientGroup recipient);
        public abstract void DeleteRecipientGroup(Guid moduleId, Guid templeteId, Guid groupId, Guid eventId);
        public abstract void DeleteRecipientGroup(IRecipientGroup recipient);
        public abstract void DeleteAllRecipientGroup(Guid moduleId, Guid templeteId, Guid eventId);
        public abstract IRecipientGroup GetRecipientGroup(Guid moduleId, Guid templeteId, Guid groupId, Guid eventId);
        public abstract IList GetRecipientGroupsRelatedToEvent(Guid moduleId, Guid eventId, Guid templeteId);
        public abstract IProgressState CreateState(Guid newsletterId);
        public abstract void SaveState(IProgressState state);
        public abstract void DeleteState(Guid newsletterId);
        public abstract void DeleteState(IProgressState state);
        public abstract IProgressState GetState(Guid newsletterId);
        public abstract IList GetStates();
        public abstract IList GetBeingSentStates(string sortExp);
        public abstract IList GetBeingSentStates(int from, int max, ref int total, string sortExp);
        public abstract float GetPercentage(Guid newsletterId);
        public abstract ISMTPSetting CreateSMTPSetting(string smtpTitle);
        public abstract void SaveSMTPSetting(ISMTPSetting smtpSetting);
        public abstract void DeleteSMTPSetting(Guid smtpSettingId);
        public abstract void DeleteSMTPSetting(ISMTPSetting smtpSetting);
        public abstract ISMTPSetting GetSMTPSetting(Guid smtpSettingId);
        public abstract ISMTPSetting GetSMTPSetting(string smtpSettingTitle);
        public abstract ISMTPSetting GetActiveSMTPSetting();
        public abstract IList GetSMTPSettings();
        public abstract bool IsSMTPSettingExist(string smtpSettingTitle);
        public abstract ISubscriber CreateSubscriber(String email);
        public abstract void SaveSubscriber(ISubscriber subscriber);
        public abstract void DeleteSubscriber(Guid subscriberId);
        public abstract void DeleteSubscriber(ISubscriber subscriber);
        public abstract ISubscriber GetSubscriber(String email);
        public abstract ISubscriber GetSubscriber(Guid subscriberId);
        public abstract IList GetSubscribers();
        public abstract IList GetSubscribers(string sortExp);
        public abstract IList GetSubscribers(int from, int max, ref int total, string sortExp);
        public abstract ITempNewsletter CreateTempNewsletter(Guid tNewsletterId);
        public abstract void SaveTempNewsletter(ITempNewsletter tNewsletter);
        public abstract void DeleteTempNewsletter(Guid tNewsletterId);
        public abstract void DeleteTempNewsletter(ITempNewsletter tNewsletter);
        public abstract ITempNewsletter GetTempNewsletter(Guid tNewsletterId);
        public abstract void SetVariable(string name, string value);
        public abstract string GetVariable(string name);
    }
}

namespace Telerik.Notifications
{
    public interface IModuleEvent
    {
        IList Events { get; }
    }

    public interface IEvent
    {
        bool ActiveFL { get; set; }
        IList NotifTemplate { get; }
    }

    public interface INotifTemplate
    {
        IList RecipientGroups { get; }
        IList RecipientRoles { get; }
    }

    public interface IRecipientRole
    {
        string RoleName { get; }
    }

    public interface IRecipientGroup
    {
        Guid GroupId { get; }
        IGroup Group { get; }
    }
}
