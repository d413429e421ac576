namespace Weltador.Application.Docman.OfficeAddinDomain.Interfaces
{
    using System;

    /// <summary>
    /// Logger for the logging the logs
    /// </summary>
    public interface ILogManager
    {
        /// <summary>
        /// initialize the logger manager.
        /// </summary>
        void Initialize();

        /// <summary>
        /// return the logger instance for logging
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        ILogger GetLogger(string name);
    }

    /// <summary>
    /// Logger for the logging the logs
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// log a single message to the file.
        /// </summary>
        /// <param name="message">message to log.</param>
        void Log(string message);

        /// <summary>
        /// Log an exception object with the message.
        /// </summary>
        /// <param name="message">Message description for the exception object.</param>
        /// <param name="exception">exceptino object to log.</param>
        void LogException(string message, Exception exception);
    }
}
