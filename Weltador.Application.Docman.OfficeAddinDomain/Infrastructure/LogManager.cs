/*
 * Configures NLog and hands out Logger wrappers. The configuration is built lazily on the first
 * GetLogger call. It writes Error-level and higher entries to ErrorLog.txt in the ClickOnce data
 * folder and replaces NLog's global configuration.
 */
using System.IO;
using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;
using NLog.Config;
using NLog.Targets;

namespace Weltador.Application.Docman.OfficeAddinDomain.Infrastructure
{
    /// <summary>
    /// Provides an abstraction over the underlying logger implementation
    /// </summary>
    public class LogManager : ILogManager
    {
        readonly IClickOnceDeploymentWrapper clickOnce;

        public LogManager(IClickOnceDeploymentWrapper clickOnce)
        {
            this.clickOnce = clickOnce;
        }

        /// <summary>
        /// Does nothing. Configuration happens in GetLogger.
        /// </summary>
        public void Initialize()
        {
        }

        void ConfigLogManager()
        {
            LoggingConfiguration config = new LoggingConfiguration();
            FileTarget fileTarget = new FileTarget();

            config.AddTarget("file", fileTarget);

            fileTarget.Header = "== Error log entry for WELTADOR Document Management Office Add-in ==";
            fileTarget.Footer = "========================== End log entry ======================";

            fileTarget.FileName = Path.Combine(clickOnce.DataFolder, "ErrorLog.txt");
            fileTarget.Layout = ">> ${date:format=yyyy-MM-dd HH\\:mm\\:ss} ${logger} ${message} << ${newline}" +
                                "    ==Exception Information==: ${exception:innerformat=Message,Type,Method,StackTrace:format=Message,Type,Method,StackTrace}${newline}" +
                    "    ==StackTrace==: ${stacktrace:format=DetailedFlat}${newline}";
                      

            // The rule matches every logger name but admits only Error and Fatal, which is why
            // Logger writes everything at Error level.
            config.LoggingRules.Add(new LoggingRule("*", NLog.LogLevel.Error, fileTarget));                                

            NLog.LogManager.Configuration = config;
        }

        /* returns a new instance of an ILogger interface */
        public ILogger GetLogger(string name)
        {
            // The flag belongs to the instance, so each LogManager instance reapplies the global
            // NLog configuration on its first GetLogger call.
            if (!bLogManagerInitialized)
            {
                ConfigLogManager();
                bLogManagerInitialized = true;
            }
            return new Logger(NLog.LogManager.GetLogger(name));
        }

        bool bLogManagerInitialized = false;
    }
}
