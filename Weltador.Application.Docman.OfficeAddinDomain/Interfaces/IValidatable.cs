namespace Weltador.Application.Docman.OfficeAddinDomain.Interfaces
{
    using System.Collections.Generic;

    using Weltador.Application.Docman.OfficeAddinLocalization.Model;

    /// <summary>
    /// Provide the validation mechanism for objects
    /// </summary>
    public interface IValidatable
    {
        /// <summary>
        /// Gets a value indicating whether the IsValid <see cref="IsValid"/>"/>
        /// </summary>
        bool IsValid { get; }

        /// <summary>
        /// Gets Information about why the object is not valid <see cref="IsInvalidBecause"/>
        /// </summary>
        IList<LocalizedStrings> IsInvalidBecause { get; }

        /// <summary>
        /// The Reset operation validation about the object
        /// </summary>
        void ResetValidation();
    }
}
