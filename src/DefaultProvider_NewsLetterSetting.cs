/*
 * Stores newsletter setting records, each a name with an Active_FL flag. CreateSetting builds and
 * saves a setting in one call, SaveNewsLetterSetting saves one the caller holds, and the read
 * methods load settings by name or in full. None of these queries filter on the Application field,
 * so they see the settings of every application in the store. DeleteAllSettings removes each
 * loaded setting in its own transaction.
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
        /// Unlike the Create methods of the other entities, this one also writes the setting to the
        /// store before returning.
        /// </summary>
        public override void CreateSetting(string settingName, bool active)
        {
            NewsLetterSetting setting = new NewsLetterSetting();
            
            setting.Active_FL = active;
            setting.SettingName = settingName;

            if (setting == null)
                throw new ArgumentNullException("NewsLetterSetting");

            IOdbClass cls = setting;

            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, setting.GetType().Name));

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

        public override IList GetAllSettings()
        {
            NewsLetterSettings settingCol = new NewsLetterSettings();
            settingCol.Provider = this.odbProvider;
            settingCol.LoadAll();

            return settingCol;
        }

        /// <summary>
        /// Several settings can share a name; all of them are returned, matched by equality.
        /// </summary>
        public override IList GetSettingsByName(string settingName)
        {
            NewsLetterSettings settingCol = new NewsLetterSettings();
            settingCol.Provider = this.odbProvider;
            settingCol.AndCondition("SettingName", QueryCondition.Equal, settingName);
            settingCol.LoadAll();

            return settingCol;
        }

        public override void DeleteAllSettings()
        {
            // Each setting is deleted and committed on its own, so an exception part way through
            // leaves the earlier deletions committed.
            IList settingCol = GetAllSettings();

            foreach (NewsLetterSetting setting in settingCol)
            {
                if (setting == null)
                    throw new ArgumentNullException("NewsLetterSetting");

                IOdbClass cls = setting;

                if (cls == null)
                    throw new NotSupportedException(string.Format(Messages.NotSupportedType, setting.GetType().Name));

                if (cls.Provider != this.odbProvider)
                    throw new InvalidOperationException(Messages.ItemBelongsToOtherProvider);

                Transaction trans = cls.CurrentTransaction;
                if (trans == null)
                    trans = new Transaction();

                trans.Delete(cls);
                trans.Commit();

            }
        }

        public override void SaveNewsLetterSetting(INewsLetterSetting newsletterSetting)
        {
            if (newsletterSetting == null)
                throw new ArgumentNullException("newsletterSetting");

            IOdbClass cls = newsletterSetting as IOdbClass;

            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, newsletterSetting.GetType().Name));

            // Ownership is checked only for objects that are not New. The object's own transaction
            // is reused, or a new one creates or joins it.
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

        

    }
}
