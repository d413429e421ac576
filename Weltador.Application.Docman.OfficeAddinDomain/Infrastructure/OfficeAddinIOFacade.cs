namespace Weltador.Application.Docman.OfficeAddinDomain.Infrastructure
{
    using System;
    using System.IO;

    using Weltador.Application.Docman.OfficeAddinDomain.Model;
    using Microsoft.Win32;
    using System.Windows.Forms;

    /// <summary>
    /// Office addin implamentation of <see cref="AddinIOFacade"/>
    /// </summary>
    public class OfficeAddinIOFacade : AddinIOFacade
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OfficeAddinIOFacade"/> class.
        /// </summary>
        /// <param name="settings">Settings for the excel add-in</param>
        public OfficeAddinIOFacade(ExportSettings settings) : base(settings)
        {
        }

        /// <summary>
        /// Write the metadata of the given document
        /// </summary>
        /// <param name="document">Document for which metadata need to be created</param>
        public override void WriteMetadataFile(Document document)
        {
        }

        /// <summary>
        /// Write the document to the local folders
        /// </summary>
        /// <param name="document">Document to be written</param>
        public override void WriteFile(Document document)
        {
            var officeDocument = document as OfficeDocument;
            this.WriteOfficeDocument(officeDocument);
        }
        /// <summary>
        /// Saves excel file to local file system
        /// </summary>
        /// <param name="officeDocument">Document to be saved</param>
        private void WriteOfficeDocument(OfficeDocument officeDocument)
        {
            // The document is saved first so its file on disk is current before it is copied; the
            // path argument is ignored by OfficeDocument.
            officeDocument.SaveAs(string.Empty);

            var localFilePath = GetLocalFilePath(officeDocument.FilePath);
            // File.Copy without overwrite throws if a file with the same name already exists in
            // DocumentsPath.
            File.Copy(localFilePath, Path.Combine(this.DocumentsPath, officeDocument.FullFileName));
        }

        /// <summary>
        /// Finds the local path of the document. For online documents the synced OneDrive folders are searched;
        /// if the document is not found there a message is shown.
        /// </summary>
        /// <param name="filePath">Document path</param>
        private static string GetLocalFilePath(string filePath)
        {
            string localFilePath = null;
            bool fileExists = false;

            string pathRoot = null; // parent folder path

            string SyncPath = null; // relative path
            if (filePath.Contains("https://")) // only sharepoint files
            {
                // Environment values are tried in order commercial, consumer, then plain OneDrive;
                // the first folder holding the file wins.
                for (int idx = 1; idx <= 3; idx++)
                {
                    string key = null;
                    switch (idx)
                    {
                        case 1:
                            key = "OneDriveCommercial";
                            break;
                        case 2:
                            key = "OneDriveConsumer";
                            break;
                        case 3:
                            key = "OneDrive";
                            break;
                    }

                    pathRoot = (string)Registry.GetValue("HKEY_CURRENT_USER\\Environment\\", key, null);
                    if (!string.IsNullOrEmpty(pathRoot))
                    {
                        // The relative part is whatever follows "/Documents/"; if "/Documents" is
                        // absent there is no relative part, and no folder is searched.
                        var libraryAndFolderInfo = filePath.IndexOf("/Documents") + "/Documents".Length + 1;
                        // The slashes in the URL stay in SyncPath; Path.Combine keeps them, and
                        // Windows accepts them as separators.
                        SyncPath = filePath.Contains("/Documents") ? filePath.Substring(libraryAndFolderInfo) : null;
                    }
                    if (!string.IsNullOrEmpty(pathRoot) && !string.IsNullOrEmpty(SyncPath))
                    {
                        localFilePath = Path.Combine(pathRoot, SyncPath);
                        if (File.Exists(localFilePath))
                        {
                            fileExists = true;
                            break;
                        }
                        fileExists = false;
                    }
                }
                // When nothing matched, the last tried path is still returned, so the following
                // copy fails.
                if (!fileExists)
                {
                    // pathRoot holds the last root read, which may be null when no OneDrive
                    // variable is set.
                    MessageBox.Show(filePath + " File could not be found in " + pathRoot + " OneDrive folders.");
                }

            }
            else
            {
                localFilePath = filePath;
            }

            return localFilePath;
        }

    }
}
