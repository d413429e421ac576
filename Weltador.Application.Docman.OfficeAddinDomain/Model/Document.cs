namespace Weltador.Application.Docman.OfficeAddinDomain.Model
{
    /// <summary>
    /// The base document for all attachments. The aim is to provide more information that can later be used for publishing to Docman
    /// such as Attachment Category and Attachment Type for Outlook, or Site and doc type for excel
    /// </summary>
    public abstract class Document
    {
        /// <summary>
        /// Saves the document to file system in the given location
        /// </summary>
        /// <param name="path">The location to save the document</param>
        public abstract void SaveAs(string path);

        /// <summary>
        /// Gets or sets the name of the document <see cref="FileName"/>
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets the file extension of the document <see cref="FileExtension"/>
        /// </summary>
        public string FileExtension { get; set; }

        /// <summary>
        /// Gets the full file name including fileExtension<see cref="FullFileName"/>
        /// </summary>
        public virtual string FullFileName => this.FileName + this.FileExtension;
    }
}
