// Stand-in for the maker's general library (LibAip4, also named LibNorvevia4), written for this project:
// the application logger handing on to NLog. Called members only.
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using NLog;
using NLog.Config;
using NLog.Targets;

namespace LibAip4.Net.Application
{
    /// <summary>Application-wide logger.</summary>
    public static class AppCommon
    {
        /// <summary>The application logger (NLog).</summary>
        public static Logger Logger { get; private set; } = LogManager.GetLogger("App");

        /// <summary>
        /// Sets up NLog: a daily file under &lt;exe folder&gt;\Log, then lets the caller change the configuration.
        /// </summary>
        public static void LoggerInit(Action<LoggingConfiguration> configure)
        {
            var config = new LoggingConfiguration();
            var file = new FileTarget("file")
            {
                FileName = "${basedir}/Log/${processname}_${shortdate}.log",
                Layout = "${longdate} ${level:uppercase=true} ${message} ${exception:format=tostring}",
            };
            config.AddRule(LogLevel.Debug, LogLevel.Fatal, file);
            configure?.Invoke(config);
            LogManager.Configuration = config;
            Logger = LogManager.GetLogger("App");
        }

        /// <summary>Logs the start of the calling method.</summary>
        public static void MethodStartLog(this Logger logger, [CallerMemberName] string method = "")
        {
            logger.Trace("START " + method);
        }

        /// <summary>Logs the end of the calling method.</summary>
        public static void MethodEndLog(this Logger logger, [CallerMemberName] string method = "")
        {
            logger.Trace("END " + method);
        }
    }

    /// <summary>Handlers for exceptions nobody caught.</summary>
    public static class ExceptionUtil
    {
        /// <summary>Application.ThreadException: logs the exception and shows it.</summary>
        public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            AppCommon.Logger.Error(e.Exception, "Unhandled exception on the UI thread");
            global::System.Windows.Forms.MessageBox.Show(e.Exception.Message, global::System.Windows.Forms.Application.ProductName, global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Error);
        }
    }
}

namespace LibAip4.Net.System.Exceptions
{
    /// <summary>An exception that has already been logged and is passed on with its cause.</summary>
    public class HandledException : global::System.Exception
    {
        public HandledException(string message, global::System.Exception inner) : base(message, inner) { }
    }
}
