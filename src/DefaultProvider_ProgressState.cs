/*
 * Tracks sending progress per newsletter. A ProgressState holds a newsletter id, a sending date,
 * and Completed and Total counts. States are built, saved, deleted and loaded by newsletter id
 * through ORM transactions, with no Application field or filter involved. GetBeingSentStates lists
 * the states still in progress, and GetPercentage turns one state's counts into a percentage.
 */
using System;
using System.IO;
using System.Collections;
using System.Security.Principal;
using Nolics.ORMapper.Base;
using Telerik.Newsletters;
using Telerik.Notifications.Data.Resources;
using Telerik.Notifications.Data.Mailing;

namespace Telerik.Notifications.Data
{
    public partial class DefaultProvider
    {
        public override IProgressState CreateState(Guid newsletterId)
        {
            // Only NewsletterId and SendingDate (local time) are set; no Application is stored.
            ProgressState newState = new ProgressState();
            newState.NewsletterId = newsletterId;
            newState.SendingDate = DateTime.Now;

            return newState;
        }

        public override void SaveState(IProgressState state)
        {
            if (state == null)
                throw new ArgumentNullException("state");

            IOdbClass cls = state as IOdbClass;

            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, state.GetType().Name));

            // Ownership is checked only for states that are not New. A state from GetState commits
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

        public override void DeleteState(Guid newsletterId)
        {
            // An empty or unknown newsletter id makes GetState return null, so
            // DeleteState(IProgressState) throws ArgumentNullException.
            DeleteState(GetState(newsletterId));
        }

        public override void DeleteState(IProgressState state)
        {
            if (state == null)
                throw new ArgumentNullException("state");

            IOdbClass cls = state as IOdbClass;

            if (cls == null)
                throw new NotSupportedException(string.Format(Messages.NotSupportedType, state.GetType().Name));

            if (cls.Provider != this.odbProvider)
                throw new InvalidOperationException(Messages.ItemBelongsToOtherProvider);

            Transaction trans = cls.CurrentTransaction;
            if (trans == null)
                trans = new Transaction();

            trans.Delete(cls);
            trans.Commit();
        }

        /// <summary>
        /// Guid.Empty returns null without a query.
        /// </summary>
        public override IProgressState GetState(Guid newsletterId)
        {
            if (newsletterId == Guid.Empty)
                return null;

            ProgressState ps = new ProgressState();
            ps.NewsletterId = newsletterId;
            // The probe holds only NewsletterId; null means there is no state for that newsletter.
            ps = (ProgressState)Nolics.ORMapper.Base.OdbClass.LoadByPrimaryKey(ps, this.odbProvider, ObDataCache.Current);
            if (ps != null)
            {
                IOdbClass cls = ps;
                if (cls.CurrentTransaction == null)
                    new Transaction().Join(cls);
            }
            return ps;
        }

        public override IList GetStates()
        {
            ProgressStates progressStateCol = new ProgressStates();
            progressStateCol.Provider = this.odbProvider;
            // Loads every state in the store, finished ones included.
            progressStateCol.LoadAll();

            return progressStateCol;
        }

        public override IList GetBeingSentStates(string sortExp)
        {
            int total = 0;
            // from and max of 0 turn paging off, and total is discarded.
            return GetBeingSentStates(0, 0, ref total, sortExp);
        }

        /// <summary>
        /// Finished states, where Total equals Completed, are dropped before paging, and total is
        /// the count of the rest. The i-- after RemoveAt keeps the next element from being skipped.
        /// </summary>
        public override IList GetBeingSentStates(int from, int max, ref int total, string sortExp)
        {
            ProgressStates progressStateCol = new ProgressStates();
            progressStateCol.Provider = this.odbProvider;

            if (!String.IsNullOrEmpty(sortExp))
                progressStateCol.OrderBy = sortExp;

            progressStateCol.LoadAll();
            // cleaning the states that are processed
            for (int i = 0; i < progressStateCol.Count; i++)
                if (progressStateCol[i].Total == progressStateCol[i].Completed)
                    progressStateCol.RemoveAt(i--);

            total = progressStateCol.Count;

            if (max > 0 || from > 0)
            {
                ProgressStates resultCol = new ProgressStates();
                resultCol.Provider = this.odbProvider;

                if (max == 0)
                    max = progressStateCol.Count;

                // Paging applies to the unfinished states only. If 8 of 10 states are unfinished,
                // from 5 and max 5 return indexes 5 to 7, and total is 8.
                for (int i = from; i < from + max && i < progressStateCol.Count; i++)
                    resultCol.Add(progressStateCol[i]);

                progressStateCol = resultCol;
            }

            return progressStateCol;
        }

        public override float GetPercentage(Guid newsletterId)
        {
            IProgressState state = GetState(newsletterId);

            // Example: Completed 45 and Total 60 give 75.0, since the cast makes the division
            // fractional. A missing state returns -1. With Total 0, float division yields NaN when
            // Completed is 0 and infinity otherwise.
            if (state != null)
                return ((float)state.Completed / state.Total) * 100;
            else
                return -1;
        }
    }
}
