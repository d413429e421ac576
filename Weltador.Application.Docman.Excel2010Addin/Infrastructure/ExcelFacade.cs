namespace Weltador.Application.Docman.Excel2010Addin.Infrastructure
{
    using System.Collections.Generic;
    using System.Reflection;
    using Weltador.Application.Docman.Excel2010Addin.Interfaces;
    using Weltador.Application.Docman.OfficeAddin.Interfaces;
    using Weltador.Application.Docman.OfficeAddinCommonUI.Interfaces;
    using Weltador.Application.Docman.OfficeAddinCommonUI.Model;
    using Weltador.Application.Docman.OfficeAddinDomain.Model;
    using Weltador.Application.Docman.OfficeAddinLocalization.Model;
    using Microsoft.Office.Interop.Excel;

    /// <summary>
    /// Defines a http://en.wikipedia.org/wiki/Facade_pattern.
    /// for the Excel app which stands in between the app
    /// object and the object that uses it.
    /// </summary>
    public class ExcelFacade : IOfficeFacade
    {
        /// <summary>
        /// stores the user applied settings
        /// </summary>
        private readonly ExportSettings settings;

        /// <summary>
        /// stores the document selector used to get the active workbook
        /// </summary>
        private readonly IWorkbookSelector docSelector;

        /// <summary>
        /// stores the document parser used to parse the workbook into a document
        /// </summary>
        private readonly IExcelDocObjectModelParser docParser;
        
        /// <summary>
        /// used to send messages to the user
        /// </summary>
        private readonly IMessageSender messageSender;
        
        /// <summary>
        /// used to save the new workbooks in the hard drive
        /// </summary>
        private readonly IWorkbookSaver workbookSaver;

        /// <summary>
        /// used to hold the user selected items
        /// </summary>
        private Workbook userSelectedItems;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExcelFacade" /> class.
        /// </summary>
        /// <param name="settings">POCO that holds the settings</param>
        /// <param name="docSelector">Imlementation used to get the active workbook</param>
        /// <param name="docParser">Imlementation use to parse the workbooks into documents</param>
        /// <param name="messageSender">Imlementation use to send messages to user</param>
        /// <param name="workbookSaver">Implemetation use to save new workbooks.</param>
        public ExcelFacade(ExportSettings settings, IWorkbookSelector docSelector, IExcelDocObjectModelParser docParser, IMessageSender messageSender, IWorkbookSaver workbookSaver)
        {
            this.workbookSaver = workbookSaver;

            this.settings = settings;
            
            this.docSelector = docSelector;
            
            this.docParser = docParser;

            this.messageSender = messageSender;
        }

        /// <summary>
        /// Gets the current active workbook selecting it.
        /// </summary>
        public void SetSelectedItems()
        {
            // SetSelectedItems must run before GetSelectedDocuments or
            // SaveNewDocumentsInHardDrive, since both use this field and dereference it.
            this.userSelectedItems = this.docSelector.GetActiveWorkbook();
        }

        /// <summary>
        /// Gets the selected object as a set of Document objects
        /// saved into the hard drive.
        /// </summary>
        /// <returns>the set of selected documents</returns>
        public IEnumerable<Document> GetSelectedDocuments()
        {                      
            return this.ParseWorkbook(this.userSelectedItems);
        }
        /// <summary>
        /// If the active document is a new workbook (never saved)
        /// it saves it in the hard drive.
        /// </summary>
        public void SaveNewDocumentsInHardDrive()
        {
            // Only workbooks that were never saved are offered for saving; the user is asked only
            // when IsNewDocument is true, because the && stops before the prompt otherwise.
            if (this.userSelectedItems.IsNewDocument() && UserAgreesToSaveIt())
            {
                this.workbookSaver.SaveActiveWorkbook();
            }
        }

        /// <summary>
        /// Gets a set of documents from the active workbook.
        /// </summary>
        /// <returns>the set of documents in the active workbook</returns>
        private IEnumerable<Document> ParseWorkbook(Workbook activeWorkbook)
        {
            // A never-saved workbook has no file to export, so it yields an empty list rather than
            // a document with an empty path.
            if (activeWorkbook.IsNewDocument())
            {
                return new List<Document>();
            }

            var documents = new List<Document>();

            // The list always holds exactly one document when the workbook has been saved.
            documents.Add(this.docParser.ParseWorkbook(activeWorkbook));

            return documents;
        }
        
        /// <summary>
        /// Verifies if the user agress to do something.
        /// Used when documents were not saved or if changes where made to them.
        /// </summary>
        /// <returns>Flag represting if the user agrees.</returns>
        private bool UserAgreesToSaveIt()
        {
            LocalizedStrings title = LocalizedStrings.DlgCaption;
            LocalizedStrings message = LocalizedStrings.DlgAskUserToSaveADocument;

            UserAnswer answer = this.messageSender.AskUser(message, settings.Language, title);
            // Any answer other than Yes, including a cancelled dialog, counts as refusal.
            return answer == UserAnswer.Yes;
        }

        /// <summary>
        /// Does the necessary steps to close the current document.
        /// </summary>
        public void CloseActiveDocument()
        {
            // The active workbook is fetched again here, so the workbook closed can differ from
            // the one stored by SetSelectedItems.
            Workbook activeWorkbook = this.docSelector.GetActiveWorkbook();
            // Passing Missing.Value for all three arguments leaves saving and routing to Excel's
            // defaults, which may prompt about unsaved changes.
            activeWorkbook.Close(Missing.Value, Missing.Value, Missing.Value);
        }
    }
}
