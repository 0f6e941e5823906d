// Stand-in for the newsletter module's interfaces, which are not in this repository: only the members
// that the project's entities implement explicitly or that DefaultProvider reads and sets through them.
using System;
using System.Collections;

namespace Telerik.Newsletters
{
    public interface IGroup
    {
        string GroupName { get; }
        IList Newsletters { get; }
        IList Subscribers { get; }
        IList Reciptients { get; }
    }

    public interface IGroupNewsletter
    {
        Guid NewsletterId { get; }
        IGroup Group { get; }
    }

    public interface IGroupSubscriber
    {
        ISubscriber Subscriber { get; }
    }

    public interface INewsletter
    {
        string PausedEmailList { get; set; }
        string FailedReason { get; set; }
        string FailedEmailList { get; set; }
        IList Groups { get; }
    }

    public interface ISubscriber
    {
        string Email { get; }
        IList Groups { get; }
    }

    public interface ISMTPSetting
    {
    }

    public interface INewsLetterSetting
    {
    }

    public interface ITempNewsletter
    {
    }

    public interface IProgressState
    {
        long Total { get; }
        long Completed { get; }
    }

    public interface IFailedEmail
    {
    }
}
