namespace Weltador.Application.Docman.OfficeAddinDomain.Interfaces
{
    using System.Collections.Generic;
    using Weltador.Application.Docman.OfficeAddinDomain.Model;

    /// <summary>
    /// Represent the document that should be saved <see cref="IDocumentWriter"/>
    /// </summary>
    public interface IDocumentWriter
    {
        /// <summary>
        /// Saves all document to some random location
        /// </summary>
        /// <param name="documents">All document need to be saved.</param>
        /// <param name="randomFolder">The folder to check in files from</param>
        void Write(IEnumerable<Document> documents,string randomFolder);
    }
}
