/*
 * Drives the Word side of an export. SetSelectedItems captures the selection from the selector,
 * then GetSelectedDocuments converts it and SaveNewDocumentsInHardDrive offers to save documents
 * that have no file yet. The captured list is shared state, so SetSelectedItems must run before
 * either of those. Conversion yields nothing while any selected document is still new, and
 * CloseActiveDocument queries the selector afresh instead of using the captured list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Weltador.Application.Docman.OfficeAddin.Interfaces;
using Weltador.Application.Docman.OfficeAddinCommonUI.Interfaces;
using Weltador.Application.Docman.OfficeAddinCommonUI.Model;
using Weltador.Application.Docman.OfficeAddinDomain.Exceptions;
using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;
using Weltador.Application.Docman.Word2010Addin.Interfaces;
using Microsoft.Office.Interop.Word;

namespace Weltador.Application.Docman.Word2010Addin.Infrastructure
{
    public class WordFacade : IOfficeFacade
    {
        private readonly ExportSettings settings;
        private readonly IDocumentSelector docSelector;
        private readonly IWordDocObjectModelParser docParser;
        private readonly IMessageSender messageSender;
        /// <summary>
        /// Null until SetSelectedItems runs, so GetSelectedDocuments and
        /// SaveNewDocumentsInHardDrive throw if called earlier.
        /// </summary>
        private IEnumerable<Microsoft.Office.Interop.Word.Document> userSelectedItems;

        public WordFacade(ExportSettings settings, IDocumentSelector docSelector, IWordDocObjectModelParser docParser, IMessageSender messageSender)
        {
            this.settings = settings;
            this.docSelector = docSelector;
            this.docParser = docParser;
            this.messageSender = messageSender;
        }

        public void SetSelectedItems()
        {
            userSelectedItems = docSelector.GetSelectedDocuments();
        }

        public IEnumerable<OfficeAddinDomain.Model.Document> GetSelectedDocuments()
        {
            return ParseDocuments(userSelectedItems);
        }

        public void SaveNewDocumentsInHardDrive()
        {
            foreach (var item in userSelectedItems)
            {
                try
                {
                    // The user is asked once for each new document. Any exception from asking or
                    // saving is dropped, so the loop moves on to the next document.
                    if (item.IsNewDocument() && UserAgreesToSaveIt()) item.Save();
                }
                catch (Exception)
                {
                }
            }
        }

        private IEnumerable<OfficeAddinDomain.Model.Document> ParseDocuments(IEnumerable<Microsoft.Office.Interop.Word.Document> selectedDocuments)
        {
            // All or nothing: one new document makes the whole result an empty list. For example,
            // two selected documents with one of them new give zero parsed documents.
            if (!AllDocumentsAreSaved(selectedDocuments)) return new List<OfficeAddinDomain.Model.Document>();
            return docParser.ParseDocuments(selectedDocuments);
        }

        private bool AllDocumentsAreSaved(IEnumerable<Microsoft.Office.Interop.Word.Document> selectedDocuments)
        {
            return selectedDocuments.All(selectedDocument => !selectedDocument.IsNewDocument());
        }

        private bool UserAgreesToSaveIt()
        {
            return messageSender.AskUser(LocalizedStrings.DlgAskUserToSaveADocument, settings.Language, LocalizedStrings.DlgCaption) == UserAnswer.Yes;
        }

        public void CloseActiveDocument()
        {
            // A fresh query: if no document is open, the selector throws before the Count check is
            // reached.
            var documents = docSelector.GetSelectedDocuments();
            if (documents.Count() > 0)
            {
                var doc = documents.First();
                doc.Close();
            }
        }
    }

    public static class WordFacadeHelpers
    {
        public static bool IsNewDocument(this Microsoft.Office.Interop.Word.Document document)
        {
            // An empty Path is taken to mean the document has no file on disk yet.
            return document.Path == string.Empty;
        }
    }
}
