namespace Weltador.Application.Docman.OfficeAddinDomain.Interfaces
{
    using System.Collections.Generic;
    using Model;
    /// <summary>
    /// IOFacade interface class for managing outlook specific requirements
    /// </summary>
    public interface IAddinIOFacade
    {
        /// <summary>
        /// Gets the absolute path to the metadata folder <see cref="MetadataPath"/>        
        /// </summary>
        string MetadataPath { get; }

        /// <summary>
        /// Gets the absolute path to the document folder <see cref="DocumentsPath"/> 
        /// </summary>
        string DocumentsPath { get; }

        /// <summary>
        /// Gets the absolute path to the index file <see cref="IndexFilePath"/> 
        /// </summary>
        string IndexFilePath { get; }

        /// <summary>
        /// Setup all Addin Folders
        /// </summary> 
        void SetupAddinFolders();

        /// <summary>
        /// Updates the addin folders.
        /// All the folders are placed in temp location of the current user
        /// </summary> 
        /// <param name="randomFolder">Folder to check in files from</param>
        void UpdateAddinFolders(string randomFolder="");

        /// <summary>
        /// Writes index file <i>Outlook.IDX</i> for all documents passed
        /// </summary>
        /// <param name="documents">Documents to be written to index file</param>
        void WriteFileIndex(IEnumerable<Document> documents);

        /// <summary>
        /// Write the metadata of the given document
        /// </summary>
        /// <param name="document">Document for which metadata need to be created</param>
        void WriteMetadataFile(Document document);

        /// <summary>
        /// Write the document to the local folders
        /// </summary>
        /// <param name="document">Document to be written</param>
        void WriteFile(Document document);
    }
}
