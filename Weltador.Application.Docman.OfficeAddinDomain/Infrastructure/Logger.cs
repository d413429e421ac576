/*
 * Wraps an NLog logger behind the add-in's ILogger interface and records every message at Error
 * level.
 */
using System;
using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;
using NLog;

namespace Weltador.Application.Docman.OfficeAddinDomain.Infrastructure
{
    /// <summary>
    /// Provides a framework agnostic interface for logging
    /// </summary>
    public class Logger : Weltador.Application.Docman.OfficeAddinDomain.Interfaces.ILogger
    {
        readonly NLog.Logger logger;

        public Logger(NLog.Logger logger)
        {
            this.logger = logger;
        }

        public void Log(string message)
        {
            // Error level matches the minimum level of LogManager's file rule, so these entries
            // reach ErrorLog.txt.
            logger.Error(message);
        }

        public void LogException(string message, Exception exception)
        {
            logger.ErrorException(message, exception);
        }



    }
}
