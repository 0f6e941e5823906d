-- Tables of the entity classes: one column for each value an entity saves, its key columns as the primary key.
CREATE TABLE sf_Notif_Event (
    Application TEXT,
    ModuleId TEXT,
    EventId TEXT,
    ActiveFL INTEGER,
    Description TEXT,
    PRIMARY KEY (Application, ModuleId, EventId)
);
CREATE TABLE sf_Notif_FailedEmail (
    NewsletterId TEXT,
    Email TEXT,
    Name TEXT,
    FailedDate TEXT,
    FailedReason TEXT,
    PRIMARY KEY (NewsletterId, Email)
);
CREATE TABLE FailerMessage (
    NewsletterId TEXT,
    Email TEXT,
    FailerDate TEXT,
    FailedEmail TEXT,
    FailedReason TEXT,
    PRIMARY KEY (NewsletterId, Email)
);
CREATE TABLE sf_Notif_Group (
    Application TEXT,
    GroupId TEXT,
    GroupName TEXT,
    DateCreated TEXT,
    PRIMARY KEY (Application, GroupId)
);
CREATE TABLE sf_Notif_GroupNewsletter (
    NewsletterId TEXT,
    GroupId TEXT,
    Application TEXT,
    PRIMARY KEY (NewsletterId, GroupId, Application)
);
CREATE TABLE sf_Notif_GroupSubscriber (
    Application TEXT,
    GroupId TEXT,
    SubscriberId TEXT,
    SubscribtionDate TEXT,
    PRIMARY KEY (Application, GroupId, SubscriberId)
);
CREATE TABLE sf_Notif_MEvent (
    Application TEXT,
    ModuleId TEXT,
    ModuleTitle TEXT,
    KeyValues TEXT,
    PRIMARY KEY (Application, ModuleId)
);
CREATE TABLE sf_Notif_Newsletter (
    Application TEXT,
    NewsletterId TEXT,
    UserId TEXT,
    Subject TEXT,
    Status TEXT,
    SenderMail TEXT,
    SenderName TEXT,
    FailedReason TEXT,
    Content TEXT,
    IsDraft INTEGER,
    IsBeingSend INTEGER,
    DateCreated TEXT,
    SendDate TEXT,
    FailedMessage TEXT,
    PausedEmailList TEXT,
    FailedEmailList TEXT,
    TestEmails TEXT,
    HasPausedEmails INTEGER,
    Failed INTEGER,
    PRIMARY KEY (Application, NewsletterId)
);
CREATE TABLE sf_Notif_NewsLetterSetting (
    SettingName TEXT,
    Active_FL INTEGER,
    PRIMARY KEY (SettingName)
);
CREATE TABLE sf_Notif_Template (
    Application TEXT,
    EventId TEXT,
    ModuleId TEXT,
    TemplateId TEXT,
    Subject TEXT,
    Sender TEXT,
    SenderAddress TEXT,
    Content TEXT,
    PRIMARY KEY (Application, EventId, ModuleId, TemplateId)
);
CREATE TABLE sf_Notif_ProgressState (
    NewsletterId TEXT,
    SendingDate TEXT,
    Total INTEGER,
    Completed INTEGER,
    Fails INTEGER,
    PRIMARY KEY (NewsletterId)
);
CREATE TABLE sf_Notif_RecipientGroup (
    Application TEXT,
    TemplateId TEXT,
    ModuleId TEXT,
    GroupId TEXT,
    EventId TEXT,
    PRIMARY KEY (Application, TemplateId, ModuleId, GroupId, EventId)
);
CREATE TABLE sf_Notif_RecipientRole (
    Application TEXT,
    TemplateId TEXT,
    EventId TEXT,
    ModuleId TEXT,
    RoleName TEXT,
    PRIMARY KEY (Application, TemplateId, EventId, ModuleId, RoleName)
);
CREATE TABLE sf_Notif_SMTPSetting (
    Application TEXT,
    SmtpSettingId TEXT,
    SettingName TEXT,
    Host TEXT,
    Username TEXT,
    Password TEXT,
    TestDate TEXT,
    status INTEGER,
    SSL INTEGER,
    Active INTEGER,
    Port INTEGER,
    PRIMARY KEY (Application, SmtpSettingId)
);
CREATE TABLE sf_Notif_Subscriber (
    Application TEXT,
    SubscriberId TEXT,
    Email TEXT,
    FirstName TEXT,
    LastName TEXT,
    IsCms INTEGER,
    RelatedRole TEXT,
    PRIMARY KEY (Application, SubscriberId)
);
CREATE TABLE sf_Notif_TmpNewsletter (
    NewsletterId TEXT,
    ActualNewsletterId TEXT,
    UserId TEXT,
    Subject TEXT,
    SenderMail TEXT,
    SenderName TEXT,
    Content TEXT,
    Status TEXT,
    IsDraft INTEGER,
    IsBeingSend INTEGER,
    DateCreated TEXT,
    SendDate TEXT,
    FailedMessage TEXT,
    PausedEmailList TEXT,
    TestEmails TEXT,
    GroupsIds TEXT,
    PRIMARY KEY (NewsletterId)
);
CREATE TABLE sf_Notif_Variable (
    Application TEXT,
    Name TEXT,
    Value TEXT,
    PRIMARY KEY (Application, Name)
);
