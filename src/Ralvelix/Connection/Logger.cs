/*
 * Wraps a log4net ILog under a given name, taking an existing one from LogManager or configuring a
 * new one there. A new one gets the folder logs\<rootDir>\ under the application base, with
 * Connections as the default root. Info, Debug and tagged Error messages read "[tag]", a newline,
 * then each non-null argument as -[value]. The ErrorLog overload writes the category's
 * "[code]:text" followed by -[description]. A non-null exception is passed to log4net together
 * with the message.
 */
using System;
using System.Linq;
using System.Text;
using log4net;
using System.IO;
using log4net.Core;
using log4net.Config;

namespace Ralvelix.Connection
{
   public class Logger
    {
        private ILog logger = null;
        private string logName;

        public Logger(string name)
            : this("Connections" , name )
        {
        }

        public Logger(string rootDir, string name)
        {
            logName = name;
            // An existing logger under this name is reused as it is, so this call's rootDir is
            // ignored; Logger("Other","A") after Logger("A") keeps the first configuration.
            if (LogManager.Exists(name) != null)
            {
                this.logger = LogManager.GetLogger(name);
                return;

            }
            // Example: rootDir "Connections" gives the application base followed by
            // logs\Connections\; the backslashes are written literally rather than taken from the
            // platform separator.
            string path = System.IO.Path.Combine(System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase, string.Format("logs\\{0}\\", rootDir));
            LogManager.ConfigureLogger(logName, path, eLogFilter.Info, eLogFilter.All, eFileFomart.Byday, null);
            this.logger = LogManager.GetConfigureLogger(name);
        }

        public void Info(string test)
        {
            this.logger.Info(test);
        }

        public void Info(string tag, params object[] args)
        {
            // Example: Info("Send", "A", null, 5) writes "[Send]" then a newline and "-[A]-[5]";
            // null arguments are skipped.
            if (this.logger != null)
                this.logger.Info(string.Format("[{0}]\n{1}",tag,Params2String(args)));
        }

        public void Error(string tag,Exception ex,params object[] args)
        {
            // With an exception the two-argument ILog.Error is used, so the exception is logged
            // alongside the formatted message.
            if (ex == null)
                this.logger.Error(string.Format("[{0}]\n{1}",tag,Params2String(args)));
            else
                this.logger.Error(string.Format("[{0}]\n{1}",tag,Params2String(args)),ex);
        }

        public void Debug(string tag, params object[] args)
        {
            this.logger.Debug(string.Format("[{0}]\n{1}", tag, Params2String(args)));
        }

        public void Error(ErrorLog logCate, string description, Exception ex)
        {
            // Example: Error(LogFactory.NullException, "msg", null) writes "[E00003]:Object is
            // null.-[msg]".
            if (ex == null)
                this.logger.Error(string.Format("{0}-[{1}]", logCate.ToString(), description));
            else
                this.logger.Error(string.Format("{0}-[{1}]", logCate.ToString(), description),ex );
        }

        /// <summary>
        /// A null or empty argument array yields "", leaving just "[tag]" and a newline in the log
        /// line.
        /// </summary>
        private string Params2String(params object[] args)
        {
            StringBuilder sb = new StringBuilder();
            if (args != null && args.Count() > 0)
            {
                foreach (var obj in args)
                {
                    if (obj != null)
                    {
                        try
                        {
                            sb.Append(string.Format("-[{0}]", obj.ToString()));
                        }
                        catch (System.Exception ex)
                        {
                            // A failing ToString is logged as its own error and that argument is
                            // dropped, so the rest of the message is still written.
                            this.logger.Error("[Write Log Error.]", ex);
                        }
                    }
                }
            }
            return sb.ToString();
        }
       
    }
}
