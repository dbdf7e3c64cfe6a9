/*
 * Carries a culture change to event handlers: the locale ID in use before, the new locale ID, and
 * the reason. The values are set only in the constructor and are read through get-only properties,
 * so a handler cannot change them.
 */
using System;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    public class SpCultureChangedEventArgs : EventArgs
    {
        int newLCID = 0;
        int currentLCID = 0;
        /// <summary>
        /// The default reason is ThreadCulture, but the constructor always overwrites it.
        /// </summary>
        SpCultureChangedReason reason = SpCultureChangedReason.ThreadCulture;

        #region 생성자 - SpCultureChangedEventArgs(int currentLCID, int newLCID, SpCultureChangedReason reason)
        /// <summary>
        /// 생성자 - SpCultureChangedEventArgs(int currentLCID, int newLCID, SpCultureChangedReason reason)
        /// </summary>
        /// <param name="currentLCID"></param>
        /// <param name="newLCID"></param>
        /// <param name="reason"></param>
        public SpCultureChangedEventArgs(int currentLCID, int newLCID, SpCultureChangedReason reason)
        {
            // Parameter order is current ID first and then new ID, so callers passing two ints
            // must not swap them.
            this.currentLCID = currentLCID;
            this.newLCID = newLCID;
            this.reason = reason;
        }
        #endregion

        #region NewLCID
        /// <summary>
        /// NewLCID
        /// </summary>
        public int NewLCID
        {
            // The locale ID that takes effect.
            get
            {
                return newLCID;
            }
        }
        #endregion

        #region CurrentLCID
        /// <summary>
        /// CurrentLCID
        /// </summary>
        public int CurrentLCID
        {
            // The locale ID in force when the event was raised.
            get
            {
                return currentLCID;
            }
        }
        #endregion

        #region Reason
        /// <summary>
        /// Reason
        /// </summary>
        public SpCultureChangedReason Reason
        {
            get
            {
                return reason;
            }
        }
        #endregion
    }
}
