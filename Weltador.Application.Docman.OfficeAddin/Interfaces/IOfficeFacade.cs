/*
 * Declares four document operations as one interface, so callers can work on the host's documents
 * without depending on a concrete implementation.
 */
namespace Weltador.Application.Docman.OfficeAddin.Interfaces
{
    using Weltador.Application.Docman.OfficeAddinDomain.Model;
    using System.Collections.Generic;

    /// <summary>
    /// Defines the office facade.
    /// </summary>
    public interface IOfficeFacade
    {
        void SetSelectedItems();

        IEnumerable<Document> GetSelectedDocuments();

        void CloseActiveDocument();

        void SaveNewDocumentsInHardDrive();
    }
}
