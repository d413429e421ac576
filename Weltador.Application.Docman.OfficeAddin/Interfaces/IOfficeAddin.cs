namespace Weltador.Application.Docman.OfficeAddin.Interfaces
{
    using System.Collections.Generic;

    using Weltador.Application.Docman.OfficeAddinDomain.Exceptions;
    using Weltador.Application.Docman.OfficeAddinDomain.Model;
    using Weltador.Application.Docman.OfficeAddinLocalization.Model;

    using Microsoft.Office.Interop.Outlook;

    /// <summary>
    /// Defines an outlook addin.
    /// </summary>
    public interface IOfficeAddin
    {
        /// <summary>
        /// Exports the document to the IEE and applies default actions.
        /// </summary>
        void ExportToIEEAndPerformActions();

        /// <summary>
        /// Sends and exports a mail item to the IEE and performs the default actions.
        /// </summary>
        /// <param name="mailItem">The mail item.</param>
        void SendMailExportToIEEAndPerformActions(MailItem mailItem);

        /// <summary>
        /// Displays a dialog with the localized message.
        /// </summary>
        /// <param name="localizedMessage">The localized message.</param>
        void ShowMessage(IList<LocalizedStrings> localizedMessage);

        /// <summary>
        /// Shows an error dialog whose caption is localized while the message text is passed
        /// through as given.
        /// </summary>
        void ShowExceptionMessage(LocalizedStrings caption, string message);

        /// <summary>
        /// Shows an add-in error: its localized message, or else its default caption and its text.
        /// </summary>
        void ShowExceptionMessage(AddinException exception);

        /// <summary>
        /// Opens the settings dialog from the add-in side.
        /// </summary>
        void ShowSettingsDialog();

        /// <summary>
        /// Opens the about dialog from the add-in side.
        /// </summary>
        void ShowAboutDialog();

        /// <summary>
        /// Opens the help dialog from the add-in side.
        /// </summary>
        void ShowHelpDialog();

        /// <summary>
        /// Returns the export settings used by the export actions.
        /// </summary>
        ExportSettings GetSettings();

        /// <summary>
        /// Records which host application type the add-in runs in.
        /// </summary>
        void SetApplicationType(string type);

        /// <summary>
        /// Runs before an export; a false result means the export should not go ahead.
        /// </summary>
        bool DoPreProcessingBeforeExport();

        /// <summary>
        /// Runs after an export over the documents that were selected for it.
        /// </summary>
        void DoPostProcessingAfterExport(IEnumerable<Document> selectedDocuments);
    }
}
