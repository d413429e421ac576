namespace Weltador.Application.Docman.OfficeAddinDomain.Model
{
    using System;

    /// <summary>
    /// represent the attachment type of <see cref="Document"/>
    /// The aim is to provide file specfic handling such as saving the file to file system using SaveAs methods
    /// </summary>
    public class OfficeDocument : Document
    {
        /// <summary>
        /// Gets or sets the physical path of the document <see cref="FilePath"/>
        /// </summary>
        public virtual string FilePath { get; set; }

        /// <summary>
        /// Gets or sets the method to save the document <see cref="SaveAsMethod"/>
        /// </summary>
        public Action SaveAsMethod { get; set; }

        /// <summary>
        /// Saves the document <see cref="SaveAs"/>
        /// </summary>
        /// <param name="path"></param>
        public override void SaveAs(string path)
        {
            // The path is ignored; the delegate decides where the file goes and must be set before
            // saving.
            this.SaveAsMethod();
        }
    }
}
