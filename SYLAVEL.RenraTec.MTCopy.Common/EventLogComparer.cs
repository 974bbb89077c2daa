using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace SYLAVEL.RenraTec.MTCopy.Common
{
    /// <summary>
    /// Sorts a EventLogEntry list after TimeGenerated.
    /// </summary>
    public class EventLogComparer : System.Collections.IComparer
    {
        #region Methods

        /// <summary>
        /// Compare the two EventLogEntry in the given time descending order.
        /// </summary>
        public int Compare(Object x, Object y)
        {
            // Both arguments must be EventLogEntry, or the cast throws InvalidCastException.
            EventLogEntry compX = (EventLogEntry)x;
            EventLogEntry compY = (EventLogEntry)y;
            // The arguments are swapped (y before x) so the sort is descending: the newest entry
            // comes first.
            return DateTime.Compare(compY.TimeGenerated, compX.TimeGenerated);
        }

        #endregion
    }
}
