using System;
using System.Diagnostics;

namespace SYLAVEL.RenraTec.MTCopy.Common
{
    /// <summary>
    /// Contains the possibility to create the EventLogs required.
    /// Log name '<i>Application</i>' and source name '<i>SYLAVEL.RenraTec.MTCopy</i>'.
    /// </summary>
    [Obsolete("Not used anymore as from v1.0.0.6. Use Log4Net instead.", true)]
    public static class LogService
    {
        #region Fields

        /// <summary>
        /// LogSource is the <i>source name</i> of the EventLog.
        /// </summary>
        public static string LogSource
        {
            // Obsolete with error set to true makes any use of this class a compile error, not
            // just a warning.
            get
            {
                return "SYLAVEL.RenraTec.MTCopy";
            }
        }

        /// <summary>
        /// LogName is the <i>log name</i> of the EventLog.
        /// </summary>
        public static string LogName
        {
            get
            {
                return "Application";
            }
        } 

        #endregion

        #region Methods

        /// <summary>
        /// Checks if the event source exists.
        /// </summary>
        /// <returns>Returns a true or false depending on the chek status.</returns>
        public static bool EventLogFound()
        {
            bool retValue = false;

            try
            {
                // SourceExists searches all event logs and can throw SecurityException without
                // administrative rights. Any exception is reported as "not found".
                if (EventLog.SourceExists("SYLAVEL.RenraTec.MTCopy")) { retValue = true; }
            }
            catch (System.Security.SecurityException)
            {
                retValue = false;
            }
            catch (Exception)
            {
                retValue = false;
            }

            // A false result can mean either "no source" or "could not check".
            return retValue;
        }

        /// <summary>
        /// Writes the inputted message to the new or existing MTCopy log.
        /// </summary>
        /// <param name="message">The message to added to the EventLog.</param>
        /// <param name="logEntryType">The severity level of the log message.</param>
        public static void WriteEntry(string message, EventLogEntryType logEntryType)
        {
            // if there is not a valid event source then create a new one
            if (!EventLogFound())
            {
                // Creating an event source needs administrative rights, and a new source may not
                // be usable until the process restarts.
                EventLog.CreateEventSource(LogSource, LogName);
            }
            
            // add log message to created or existing MTCopy inside the Application log
            EventLog.WriteEntry(LogSource, message, logEntryType);
        }

        #endregion
    }
}
