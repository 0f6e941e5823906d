/*
 * Stores newsletters for one application and sorts them into workflow lists by their flags:
 * drafts, being sent, sent, and failed or stopped. Each list method builds a query from
 * Application plus flag conditions, loads it, records the full count in total and then slices a
 * page in memory. Single newsletters are loaded by id with a transaction joined, so
 * SavePausedEmailList and SaveFailedEmailList can change them and save them through
 * SaveNewsletter. GetColumnValues reads a subscriber property by name to fill a placeholder,
 * returning the placeholder text in braces when it cannot.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Security.Principal;
using Nolics.ORMapper.Base;
using Telerik.Newsletters;
using Telerik.Notifications.Data.Resources;

namespace Telerik.Notifications.Data
{
    public partial class DefaultProvider
    {
        public override INewsletter CreateNewsletter()
        {
            Newsletter item = new Newsletter();
            item.Application = this.app;
            // GetNewsletter returns null for Guid.Empty, so this newsletter cannot be looked up by
            // id until NewsletterId holds another value.
            item.NewsletterId = Guid.Empty;
            item.DateCreated = DateTime.Now;
            item.IsDraft = false;
            return item;
        }

        public override void SaveNewsletter(INewsletter newsletter)
        {
            if (newsletter == null)
                throw new ArgumentNullException("newsletter");

            IOdbClass cls = newsletter as IOdbClass;

            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, newsletter.GetType().Name));

            // Objects that are not New must belong to this provider. A newsletter from
            // GetNewsletter commits through the transaction it already carries.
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

        public override void DeleteNewsletter(Guid newsletterId)
        {
            // For Guid.Empty or an unknown id, GetNewsletter returns null and the overload below
            // throws ArgumentNullException.
            DeleteNewsletter(GetNewsletter(newsletterId));
        }

        public override void DeleteNewsletter(INewsletter newsletter)
        {
            if (newsletter == null)
                throw new ArgumentNullException("newsletter");

            IOdbClass cls = newsletter as IOdbClass;

            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, newsletter.GetType().Name));

            if (cls.Provider != this.odbProvider)
                throw new InvalidOperationException(Messages.ItemBelongsToOtherProvider);

            Transaction trans = cls.CurrentTransaction;
            if (trans == null)
                trans = new Transaction();

            trans.Delete(cls);
            trans.Commit();
        }

        public override INewsletter GetNewsletter(Guid newsletterId)
        {
            if (newsletterId == Guid.Empty)
                return null;

            Newsletter n = new Newsletter();
            n.NewsletterId = newsletterId;
            n.Application = this.app;
            // The probe carries NewsletterId and Application; null means no match.
            n = (Newsletter)Nolics.ORMapper.Base.OdbClass.LoadByPrimaryKey(n, this.odbProvider, ObDataCache.Current);
            if (n != null)
            {
                IOdbClass cls = n;
                if (cls.CurrentTransaction == null)
                    new Transaction().Join(cls);
            }
            return n;
        }

        public override IList GetNewsletters()
        {
            // Returns all newsletters of the application sorted by creation date, with no paging.
            return GetNewsletters("DateCreated");
        }

        public override IList GetNewsletters(string sortExp)
        {
            int n = 0;
            if (String.IsNullOrEmpty(sortExp)) sortExp = "DateCreated";
            return GetNewsletters(0, 0, ref n, sortExp);      
        }

        public override IList GetNewsletters(int from, int max, ref int total, string sortExp)
        {
            Newsletters newsletterCol = new Newsletters();
            newsletterCol.Provider = this.odbProvider;

            if (!String.IsNullOrEmpty(sortExp))
                newsletterCol.OrderBy = sortExp;

            newsletterCol.AndCondition("Application", QueryCondition.Equal, this.app);
            newsletterCol.LoadAll();

            // total is the full count before slicing. With 30 rows, from 25 and max 10 return
            // indexes 25 to 29, and total is 30.
            total = newsletterCol.Count;

            if (max > 0 || from > 0)
            {
                Newsletters resultCol = new Newsletters();
                resultCol.Provider = this.odbProvider;

                if (max == 0)
                    max = newsletterCol.Count;

                for (int i = from; i < from + max && i < newsletterCol.Count; i++)
                    resultCol.Add(newsletterCol[i]);

                newsletterCol = resultCol;
            }

            return newsletterCol;
        }

        public override IList GetNewsletters(Guid[] ids)
        {
            // A null or empty array returns an empty List<INewsletter> without a query.
            if (ids == null || ids.Length == 0)
                return new List<INewsletter>();

            Newsletters newsletterCol = new Newsletters();
            newsletterCol.Provider = this.odbProvider;

            newsletterCol.AndCondition("Application", QueryCondition.Equal, this.app);

            // The first id is added with And and the rest with Or. Each Or joins the group of the
            // condition before it, so every id stays under the Application condition.
            newsletterCol.AndCondition("NewsletterId", QueryCondition.Equal, ids[0]);
            for (int i = 1; i < ids.Length; i++)
                newsletterCol.OrCondition("NewsletterId", QueryCondition.Equal, ids[i]);

            newsletterCol.LoadAll();

            return newsletterCol;
        }

        public override IList GetDrafts(string sortExp)
        {
            int n = 0;
            // An empty sort falls back to creation date, and paging is off, so every draft is
            // returned.
            if (String.IsNullOrEmpty(sortExp)) sortExp = "DateCreated";
            return GetDrafts(0, 0, ref n, sortExp);
        }

        public override IList GetDrafts(int from, int max, ref int total, string sortExp)
        {
            Newsletters newsletterCol = new Newsletters();
            newsletterCol.Provider = this.odbProvider;

            if (!String.IsNullOrEmpty(sortExp))
                newsletterCol.OrderBy = sortExp;

            newsletterCol.AndCondition("Application", QueryCondition.Equal, this.app);
            // A draft here is IsDraft true and not IsBeingSend. A draft that is being sent is left
            // out here and appears in GetBeingSend only when it is neither Failed nor has paused
            // emails.
            newsletterCol.AndCondition("IsDraft", QueryCondition.Equal, true);
            newsletterCol.AndCondition("IsBeingSend", QueryCondition.Equal, false);
            newsletterCol.LoadAll();

            total = newsletterCol.Count;

            if (max > 0 || from > 0)
            {
                Newsletters resultCol = new Newsletters();
                resultCol.Provider = this.odbProvider;

                if (max == 0)
                    max = newsletterCol.Count;

                for (int i = from; i < from + max && i < newsletterCol.Count; i++)
                    resultCol.Add(newsletterCol[i]);

                newsletterCol = resultCol;
            }

            return newsletterCol;
        }

        public override IList GetBeingSend(string sortExp)
        {
            int n = 0;
            if (String.IsNullOrEmpty(sortExp)) sortExp = "DateCreated";
            return GetBeingSend(0, 0, ref n, sortExp);
        }

        public override IList GetBeingSend(int from, int max, ref int total, string sortExp)
        {
            Newsletters newsletterCol = new Newsletters();
            newsletterCol.Provider = this.odbProvider;

            if (!String.IsNullOrEmpty(sortExp))
                newsletterCol.OrderBy = sortExp;

            newsletterCol.AndCondition("Application", QueryCondition.Equal, this.app);
            // Sending newsletters that have failed or have paused emails are excluded.
            // GetFailedAndStopped lists those instead, except drafts, which that method leaves
            // out.
            newsletterCol.AndCondition("IsBeingSend", QueryCondition.Equal, true);
            newsletterCol.AndCondition("Failed", QueryCondition.Equal, false);
            newsletterCol.AndCondition("HasPausedEmails", QueryCondition.Equal, false);
            newsletterCol.LoadAll();

            total = newsletterCol.Count;

            if (max > 0 || from > 0)
            {
                Newsletters resultCol = new Newsletters();
                resultCol.Provider = this.odbProvider;

                if (max == 0)
                    max = newsletterCol.Count;

                for (int i = from; i < from + max && i < newsletterCol.Count; i++)
                    resultCol.Add(newsletterCol[i]);

                newsletterCol = resultCol;
            }

            return newsletterCol;
        }

        public override IList GetSent(string sortExp)
        {
            int n = 0;
            if (String.IsNullOrEmpty(sortExp)) sortExp = "DateCreated";
            return GetSent(0, 0, ref n, sortExp);
        }

        public override IList GetSent(int from, int max, ref int total, string sortExp)
        {
            Newsletters newsletterCol = new Newsletters();
            newsletterCol.Provider = this.odbProvider;

            if (!String.IsNullOrEmpty(sortExp))
                newsletterCol.OrderBy = sortExp;

            newsletterCol.AndCondition("Application", QueryCondition.Equal, this.app);
            // Sent means not a draft, not being sent and not failed. HasPausedEmails is not
            // checked here, so a newsletter with paused emails can appear both here and in
            // GetFailedAndStopped.
            newsletterCol.AndCondition("IsDraft", QueryCondition.Equal, false);
            newsletterCol.AndCondition("IsBeingSend", QueryCondition.Equal, false);
            newsletterCol.AndCondition("Failed", QueryCondition.Equal, false);
            newsletterCol.LoadAll();

            total = newsletterCol.Count;

            if (max > 0 || from > 0)
            {
                Newsletters resultCol = new Newsletters();
                resultCol.Provider = this.odbProvider;

                if (max == 0)
                    max = newsletterCol.Count;

                for (int i = from; i < from + max && i < newsletterCol.Count; i++)
                    resultCol.Add(newsletterCol[i]);

                newsletterCol = resultCol;
            }

            return newsletterCol;
        }

        public override IList GetFailedAndStopped(string sortExp)
        {
            int n = 0;
            if (String.IsNullOrEmpty(sortExp)) sortExp = "DateCreated";
            return GetFailedAndStopped(0, 0, ref n, sortExp);
        }

        public override IList GetFailedAndStopped(int from, int max, ref int total, string sortExp)
        {
            Newsletters newsletterCol = new Newsletters();
            // tempCol gathers the results of two queries; newsletterCol is reused for the second
            // query after ResetConditions.
            Newsletters tempCol = new Newsletters();

            newsletterCol.Provider = this.odbProvider;

            if (!String.IsNullOrEmpty(sortExp))
                newsletterCol.OrderBy = sortExp;

            newsletterCol.AndCondition("Application", QueryCondition.Equal, this.app);
            newsletterCol.AndCondition("IsDraft", QueryCondition.Equal, false);
            newsletterCol.AndCondition("Failed", QueryCondition.Equal, true);
            // First query: non-draft newsletters flagged Failed, in sortExp order.
            newsletterCol.LoadAll();

            tempCol.AddRange(newsletterCol);

            newsletterCol.ResetConditions();
            newsletterCol.AndCondition("Application", QueryCondition.Equal, this.app);
            newsletterCol.AndCondition("IsDraft", QueryCondition.Equal, false);
            // Second query: non-draft newsletters with paused emails that are not Failed, so no
            // newsletter is matched by both queries.
            newsletterCol.AndCondition("HasPausedEmails", QueryCondition.Equal, true);
            newsletterCol.AndCondition("Failed", QueryCondition.Equal, false);
            newsletterCol.LoadAll();

            tempCol.AddRange(newsletterCol);

            // The list is the failed block followed by the paused block, each ordered on its own.
            // total counts both; for example, 4 failed and 3 paused give 7.
            total = tempCol.Count;

            if (max > 0 || from > 0)
            {
                Newsletters resultCol = new Newsletters();
                resultCol.Provider = this.odbProvider;

                if (max == 0)
                    max = tempCol.Count;

                for (int i = from; i < from + max && i < tempCol.Count; i++)
                    resultCol.Add(tempCol[i]);

                tempCol = resultCol;
            }

            return tempCol;
        }

        public override void SavePausedEmailList(Guid newsletterId, string emailsList)
        {
            // GetNewsletter joins a transaction to the loaded newsletter, so SaveNewsletter
            // commits the change through it.
            INewsletter newsletter = GetNewsletter(newsletterId);
            newsletter.PausedEmailList = emailsList;
            SaveNewsletter(newsletter);
        }

        public override void SaveFailedEmailList(Guid newsletterId, string FailedReason, string emailsList)
        {
            // Replaces both the failure reason and the failed email list, then saves through the
            // transaction that GetNewsletter attached.
            INewsletter news = GetNewsletter(newsletterId);
            news.FailedReason = FailedReason;
            news.FailedEmailList = emailsList;
            SaveNewsletter(news);
        }


        public override string GetColumnValues(string columnName, string email)
        {
            try
            {
                // An unknown column, or any exception while checking Subscriber.Columns, returns
                // the placeholder itself, so a columnName of City yields {City} and the text stays
                // unreplaced.
                if (!Subscriber.Columns.Contains(columnName))
                    return "{" + columnName + "}";
            }
            catch
            {
                return "{" + columnName + "}";
            }
            

            // The subscriber is looked up by email in this application; an unknown email returns
            // the placeholder.
            ISubscriber sub = GetSubscriber(email);
            if (sub != null)
            {
                IOdbClass cls = (IOdbClass)sub;
                if (cls.CurrentTransaction == null)
                    new Transaction().Join(cls);
            }
            else
                return "{" + columnName + "}";

            string value = string.Empty;
            try
            {
                // Reflection reads the public property named columnName. A missing property or a
                // non-string value throws, and the exception is caught and returns the
                // placeholder.
                value = (string)sub.GetType().GetProperty(columnName).GetValue(sub, null);
            }
            catch
            {
                return "{" + columnName + "}";
            }

            // A property that exists but is null gives an empty string, not the placeholder.
            if (value != null)
                return value;
            else
                return string.Empty;

        }
        
    }
}
