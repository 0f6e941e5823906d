/*
 * Stores SMTP settings for one application, each with a title in SettingName and an Active flag.
 * Settings are built, saved and deleted through ORM transactions, and loaded by id, by title or as
 * the active one. Single loads join a transaction, so the caller can change the result and save
 * it, or delete it. All queries filter on this.app.
 */
using System;
using System.IO;
using System.Collections;
using System.Security.Principal;
using Nolics.ORMapper.Base;
using Telerik.Newsletters;
using Telerik.Notifications.Data.Resources;


namespace Telerik.Notifications.Data
{
    public partial class DefaultProvider
    {

        /// <summary>
        /// The title goes into SettingName, which GetSMTPSetting(string) and IsSMTPSettingExist
        /// match on; the id is left at its default.
        /// </summary>
        public override ISMTPSetting CreateSMTPSetting(string smtpTitle)
        {
            SMTPSetting ss = new SMTPSetting();
            ss.Application = this.app;
            ss.SettingName = smtpTitle;
            return ss;
        }

        public override void SaveSMTPSetting(ISMTPSetting smtpSetting)
        {
            if (smtpSetting == null)
                throw new ArgumentNullException("smtpSetting");

            IOdbClass cls = smtpSetting as IOdbClass;

            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, smtpSetting.GetType().Name));

            // Ownership is checked only for settings that are not New. A loaded setting commits
            // through its joined transaction.
            if (cls.CurrentState != OdbObjectStates.New && cls.Provider != this.odbProvider)
                throw new InvalidOperationException(Messages.ItemBelongsToOtherProvider);

            Transaction trans = cls.CurrentTransaction;
            if (trans == null)
            {
                trans = new Transaction();
                if (cls.CurrentState == OdbObjectStates.New)
                    trans.Create(cls, odbProvider);
                else
                    trans.Join(cls);
            }
            trans.Commit();
        }

        public override void DeleteSMTPSetting(Guid smtpSettingId)
        {
            // An empty or unknown id makes GetSMTPSetting return null, so the overload below
            // throws ArgumentNullException.
            DeleteSMTPSetting(GetSMTPSetting(smtpSettingId));
        }

        public override void DeleteSMTPSetting(ISMTPSetting smtpSetting)
        {
            if (smtpSetting == null)
                throw new ArgumentNullException("smtpSetting");

            IOdbClass cls = smtpSetting as IOdbClass;

            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, smtpSetting.GetType().Name));

            // Every setting, New ones included, must belong to this provider before it can be
            // deleted.
            if (cls.Provider != this.odbProvider)
                throw new InvalidOperationException(Messages.ItemBelongsToOtherProvider);

            Transaction trans = cls.CurrentTransaction;
            if (trans == null)
                trans = new Transaction();

            trans.Delete(cls);
            trans.Commit();
        }

        public override ISMTPSetting GetSMTPSetting(Guid smtpSettingId)
        {
            if (smtpSettingId == Guid.Empty)
                return null;

            SMTPSetting setting = new SMTPSetting();
            setting.SmtpSettingId = smtpSettingId;
            setting.Application = this.app;
            // The probe carries SmtpSettingId and Application; null means no match.
            setting = (SMTPSetting)Nolics.ORMapper.Base.OdbClass.LoadByPrimaryKey(setting, this.odbProvider, ObDataCache.Current);
            if (setting != null)
            {
                IOdbClass cls = setting;
                if (cls.CurrentTransaction == null)
                    new Transaction().Join(cls);
            }
            return setting;
        }

        public override ISMTPSetting GetSMTPSetting(string smtpSettingTitle)
        {
            SMTPSettings smtpCol = new SMTPSettings();
            smtpCol.Provider = this.odbProvider;
            smtpCol.AndCondition("Application", QueryCondition.Equal, this.app);
            // Titles are matched by equality. If several settings share a title, the first one
            // loaded is returned.
            smtpCol.AndCondition("SettingName", QueryCondition.Equal, smtpSettingTitle);

            smtpCol.LoadAll();

            if (smtpCol.Count > 0)
            {
                IOdbClass cls = smtpCol[0];
                // Joining here lets the caller save or delete the returned setting through
                // SaveSMTPSetting or DeleteSMTPSetting.
                if (cls.CurrentTransaction == null)
                    new Transaction().Join(cls);

                return smtpCol[0];
            }
            else
            {
                return null;
            }
        }

        public override ISMTPSetting GetActiveSMTPSetting()
        {
            SMTPSettings smtpCol = new SMTPSettings();
            smtpCol.Provider = this.odbProvider;
            smtpCol.AndCondition("Application", QueryCondition.Equal, this.app);
            // Nothing here keeps Active unique. When several settings are active the first one
            // loaded wins, and with none active the result is null.
            smtpCol.AndCondition("Active", QueryCondition.Equal, true);

            smtpCol.LoadAll();

            if (smtpCol.Count > 0)
            {
                IOdbClass cls = smtpCol[0];
                if (cls.CurrentTransaction == null)
                    new Transaction().Join(cls);

                return smtpCol[0];
            }
            else
            {
                return null;
            }

        }


        public override IList GetSMTPSettings()
        {
            SMTPSettings smtpCol = new SMTPSettings();
            smtpCol.Provider = this.odbProvider;
            smtpCol.AndCondition("Application", QueryCondition.Equal, this.app);
            // Returns the loaded collection itself, unsorted and unpaged.
            smtpCol.LoadAll();

            return smtpCol;
        }


        public override bool IsSMTPSettingExist(string smtpSettingTitle)
        {
            SMTPSettings smtpCol = new SMTPSettings();
            smtpCol.Provider = this.odbProvider;
            smtpCol.AndCondition("Application", QueryCondition.Equal, this.app);
            smtpCol.AndCondition("SettingName", QueryCondition.Equal, smtpSettingTitle);

            // Same query as GetSMTPSetting(string), but only the count is used and no transaction
            // is joined.
            smtpCol.LoadAll();

            if (smtpCol.Count > 0)
                return true;
            else
                return false;
        }
    }
}
