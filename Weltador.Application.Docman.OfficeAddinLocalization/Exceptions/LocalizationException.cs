using System;
using System.Runtime.Serialization;

namespace Weltador.Application.Docman.OfficeAddinLocalization.Exceptions
{
    /// <summary>
    /// Encapsulates exceptions that are related to the localization functionality.
    /// </summary>
    [Serializable]
    public class LocalizationException : ApplicationException
    {
        /// <summary>
        /// Parameterless constructor of the LocalizationException class.
        /// </summary>
        public LocalizationException()
            : base()
        {
        }

        /// <summary>
        /// Constructor of the LocalizationException class accepting the exeption's message.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        public LocalizationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructor of the LocalizationException class accepting the exeption's message along with a 
        /// reference to the inner exception that's the cause of the current one.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="inner">The exception that is the cause of the current exception.</param>
        public LocalizationException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Constructor of the LocalizationException accepting the serialized object data about the 
        /// exception being thrown.
        /// </summary>
        /// <param name="info">The object that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        public LocalizationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
