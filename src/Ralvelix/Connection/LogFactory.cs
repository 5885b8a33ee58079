/*
 * Collects the predefined error categories, status texts and cached Logger instances, all as
 * static members. The static constructor builds each ErrorLog with its code and text once, before
 * LogFactory is first used, and callers pass these shared objects to Logger.Error. GetLogger keeps
 * one Logger per name, or per root folder plus name, in a dictionary guarded by a single lock. It
 * rebuilds an entry when LogManager reports nothing under that key.
 */
using System;
using System.Collections.Generic;
using log4net;
using System.IO;
using log4net.Layout;
using log4net.Core;
using log4net.Appender;

namespace Ralvelix.Connection
{
    public class LogFactory
    {
        #region predefined categories after load configuration file
        // 预设日志类型说明 

        /// <summary>
        /// E20000
        /// </summary>
        public static readonly ErrorLog PrimaryNotExist;
        /// <summary>
        /// E20001
        /// </summary>
        public static readonly ErrorLog SendMessageExp;
        /// <summary>
        /// E10000
        /// </summary>
        public static readonly ErrorLog InitConnExp;
        /// <summary>
        /// E20002
        /// </summary>
        public static readonly ErrorLog InvalidMessage;
        /// <summary>
        /// E10001
        /// </summary>
        public static readonly ErrorLog ConnStatusError;
        /// <summary>
        /// E10002
        /// </summary>
        public static readonly ErrorLog CreateConsumerError;
        /// <summary>
        /// E10003
        /// </summary>
        public static readonly ErrorLog CreateProducerError;
        /// <summary>
        /// E20003
        /// </summary>
        public static readonly ErrorLog MessageHandlerExp;
        /// <summary>
        /// E10004
        /// </summary>
        public static readonly ErrorLog CloseConnectionExp;

     
        /// <summary>
        /// E20004
        /// </summary>
        public static readonly ErrorLog MsgNotWaitQueue;
        /// <summary>
        /// E00000
        /// </summary>
        public static readonly ErrorLog UnhandlerExp;
        /// <summary>
        /// E00002
        /// </summary>
        public static readonly ErrorLog ResolveInstanceErr;
        /// <summary>
        /// E00003
        /// </summary>
        public static readonly ErrorLog NullException;
        /// <summary>
        /// E00001
        /// </summary>
        public static readonly ErrorLog FileNotExist;
        /// <summary>
        /// E00004
        /// </summary>
        public static readonly ErrorLog SetConfigExp;
        /// <summary>
        /// E20005
        /// </summary>
        public static readonly ErrorLog ParseError;

        /// <summary>
        /// E20006
        /// </summary>
        public static readonly ErrorLog ConvertError;

        /// <summary>
        /// Log Display
        /// </summary>
        public static readonly string CreateInstanceError = "Dynamic Create Instance Error";
        /// <summary>
        /// Plain status texts for informational log lines, unlike the coded ErrorLog categories
        /// above.
        /// </summary>
        public static readonly string CreateInstanceSuccess ="Dynamic Create Instance OK";
        public static readonly string InitSuccess = "Inition Context Success";
        public static readonly string OpenSuccess = "Open Connection Success";
        public static readonly string LoadConfigSuccess = "Loading Configuration Success";
        public static readonly string SendSuccess = "Send Msg Success";

        public static readonly string ParseSuccess = "Parse Msg Success";
        public static readonly string ConvertSuccess = "Convert Msg Success";

       

       

        #region 动态维护log
        /// <summary>
        /// Shared by both GetLogger overloads, so the cache check and the insert run as one step
        /// and concurrent calls for a new name add it only once.
        /// </summary>
        private static object syncObjc = new object();
        private static Dictionary<int, string> LogDspList = new Dictionary<int, string>();
        /// <summary>
        /// Both overloads share this dictionary: GetLogger("A") is stored under "A", while
        /// GetLogger("Connections","A") is stored under "ConnectionsA". They are separate entries
        /// even though Logger("A") also uses the Connections root.
        /// </summary>
        private static Dictionary<string, Ralvelix.Connection.Logger> Logs = new Dictionary<string, Logger>();

        /// <summary>
        /// 动态维护日志配置文件
        /// </summary>
        /// <param name="logName"></param>
        public static Ralvelix.Connection.Logger GetLogger(string logName)
        {
            lock (syncObjc)
            {
                // A Logger is built, or rebuilt over a stale cache entry, when LogManager has
                // nothing under this name or the cache lacks it; otherwise the cached wrapper is
                // returned.
                if (LogManager.Exists(logName) == null || !Logs.ContainsKey(logName))
                {
                    // Replacing instead of adding avoids the duplicate-key exception
                    // Dictionary.Add would throw when the cache has the name but LogManager does
                    // not.
                    if (Logs.ContainsKey(logName))
                        Logs[logName] = new Logger(logName);
                    else
                        Logs.Add(logName, new Logger(logName));
                }
                // Repeated calls return the same instance until a rebuild replaces it; callers
                // holding the old instance keep using it.
                return Logs[logName];
            }
        }
        /// <summary>
        /// 动态维护日志配置文件
        /// </summary>
        /// <param name="rootdir"></param>
        /// <param name="logName"></param>
        public static Ralvelix.Connection.Logger GetLogger(string rootdir, string logName)
        {
            // Plain concatenation with no separator, so ("ab","c") and ("a","bc") share the key
            // "abc" and get the same cached Logger.
            string key = rootdir + logName;
            lock (syncObjc)
            {
                if (LogManager.Exists(key) == null || !Logs.ContainsKey(key))
                {
                    if (Logs.ContainsKey(key))
                        Logs[key] = new Logger(rootdir, logName);
                    else
                        Logs.Add(key, new Logger(rootdir, logName));
                }
                // Returns the entry just built or the one already cached under the combined key.
                return Logs[key];
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Runs once before first use. Codes group by prefix: E0 for general failures (unhandled,
        /// file, resolve, null, config), E1 for connection setup and state, E2 for message
        /// handling.
        /// </summary>
        static LogFactory()
        {
            try
            {

                //预先初始化异常Log
                UnhandlerExp = new ErrorLog("E00000", "Unhandler Exception.");
                // Only the texts are fixed here; ErrorLog.ToString puts the code in front, as in
                // "[E00001]:File Not Exist or XML format error,PLS check the config File.".
                FileNotExist = new ErrorLog("E00001", "File Not Exist or XML format error,PLS check the config File.");
                ResolveInstanceErr = new ErrorLog("E00002", "Resolve Instance Failed,Class  may not exist.");
                NullException = new ErrorLog("E00003", "Object is null.");
                SetConfigExp = new ErrorLog("E00004", "Config is invalid.");
                InitConnExp = new ErrorLog("E10000", "Init Connection Error .Check the Config");
                ConnStatusError = new ErrorLog("E10001", "Connection status：DisConnected.");
                CreateConsumerError = new ErrorLog("E10002", "Create Queue Consumer Error");
                CreateProducerError = new ErrorLog("E10003", "Create Queue Producer Error");
                CloseConnectionExp = new ErrorLog("E10004", "Close Connection or Dispose Resource Exception.");
                // E20000 and E20004 both cover a primary message that is missing or past its wait;
                // E20004 names the wait queue specifically.
                PrimaryNotExist = new ErrorLog("E20000", "Primary Message Not Exist or Timeout");
                SendMessageExp = new ErrorLog("E20001", "Send Mssage Error, maybe Connection is Broker.");
                InvalidMessage = new ErrorLog("E20002", "Message is Null or Properties is Invalid.");
                MessageHandlerExp = new ErrorLog("E20003", "Handler not Exist or Messagehandler Exception");
                MsgNotWaitQueue = new ErrorLog("E20004", "Primary Message not wait in Queue,Not Exist or Timeout.");
                ParseError = new ErrorLog("E20005", "Parse Msg Error");
                ConvertError = new ErrorLog("E20006", "Convert Message Exception");
               
            }
            catch (Exception ex)
            {
                // An exception leaving a static constructor is wrapped in
                // TypeInitializationException, and every later access to LogFactory throws it
                // again.
                throw ex;
            }
        }

        public LogFactory()
        {
        }
    }
}
