using System;
using System.Collections.Generic;
using System.Collections;
using log4net;
using log4net.Repository.Hierarchy;
using log4net.Appender;

namespace SYLAVEL.RenraTec.MTCopy.Common
{
    /// <summary>
    /// Provides some methods for easier Log4Net usage.
    /// </summary>
    public static class Log4NetService
    {
        #region Methods

        /// <summary>
        /// Return all appenders added to the root logger.
        /// </summary>
        /// <returns>IAppender[] containing all appenders.</returns>
        public static log4net.Appender.IAppender[] GetAllAppenders()
        {
            // all appenders
            ArrayList appenders = new ArrayList();
            // The cast assumes the default log4net Hierarchy repository, and any other repository
            // type throws InvalidCastException.
            log4net.Repository.Hierarchy.Hierarchy repository = (log4net.Repository.Hierarchy.Hierarchy)log4net.LogManager.GetLoggerRepository();
            // Only appenders attached directly to the root logger are collected. Appenders on
            // named loggers are not returned.
            appenders.AddRange(repository.Root.Appenders);

            // return all the found IAppenders
            return (log4net.Appender.IAppender[])appenders.ToArray(typeof(IAppender));
        }

        /// <summary>
        /// Get the first log4net.Appender.FileAppender from the current log configuration.
        /// </summary>
        /// <returns>log4net.Appender.FileAppender</returns>
        public static FileAppender GetFileAppender()
        {
            // all IAppender
            log4net.Appender.IAppender[] appenders = GetAllAppenders();
            FileAppender fileAppender = null;

            // find IAppender in array that is of type log4net.Appender.RollingFileAppender, assign this to
            // fileAppender
            foreach (IAppender appender in appenders)
            {
                // This is an exact type-name match, so subclasses of RollingFileAppender and plain
                // FileAppenders are skipped. Null means none was found.
                if (appender.GetType().FullName == typeof(log4net.Appender.RollingFileAppender).FullName)
                {
                    fileAppender = (FileAppender)appender;
                    break;
                }
            }

            // return the Appender or null
            return fileAppender;
        }

        /// <summary>
        /// Changes the file name and path of a specific log appender of the type
        /// log4net.Appender.FileAppender.
        /// </summary>
        /// <param name="appenderName">String value to specify appender name.</param>
        /// <param name="newFilename">String value to specify new file name</param>
        /// <returns>Returns a true or false depending on the success status.</returns>
        public static bool ChangeLogFileName(string appenderName, string newFilename)
        {
            // get the repository
            log4net.Repository.ILoggerRepository repository = log4net.LogManager.GetRepository();

            // go through all appenders
            foreach (log4net.Appender.IAppender appender in repository.GetAppenders())
            {
                // check if the name is the same as specified and that it is of type log4net.Appender.FileAppender
                if (appender.Name.Equals(appenderName) && appender is log4net.Appender.FileAppender)
                {
                    // cast the object to log4net.Appender.FileAppender 
                    log4net.Appender.FileAppender fileAppender = appender as log4net.Appender.FileAppender;

                    // set new file name and settings
                    fileAppender.File = newFilename;
                    // With AppendToFile off, the new log file is truncated when opened, so earlier
                    // content at that path is lost.
                    fileAppender.AppendToFile = false;
                    // ActivateOptions closes the current file and opens the new path. Without it,
                    // the File change has no effect.
                    fileAppender.ActivateOptions();

                    // inform the world
                    return true;
                }
            }
            // False means no appender with this name that is also a FileAppender; the name
            // comparison is case-sensitive.
            return false;
        }

        #endregion
    }
}
