/*
 * Decides which Word documents count as selected: only the active document, and only while Word
 * has at least one document open. Otherwise it raises a localized error.
 */
using System.Collections.Generic;
using Weltador.Application.Docman.OfficeAddinDomain.Exceptions;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;
using Weltador.Application.Docman.Word2010Addin.Interfaces;
using Microsoft.Office.Interop.Word;

namespace Weltador.Application.Docman.Word2010Addin.Infrastructure
{
    public class WordDocumentSelector : IDocumentSelector
    {
        private readonly IWordThisAddin thisAddin;

        private Microsoft.Office.Interop.Word.Application Application { get { return thisAddin.WordApplication; } }

        public WordDocumentSelector(IWordThisAddin thisAddin)
        {
            this.thisAddin = thisAddin;
        }

        public IEnumerable<Microsoft.Office.Interop.Word.Document> GetSelectedDocuments()
        {
            var selectedDocuments = new List<Microsoft.Office.Interop.Word.Document>();
            // The open-document count is checked first, so ActiveDocument is read only when a
            // document exists.
            if (ThereAreOpenDocuments() && Application.ActiveDocument != null) selectedDocuments.Add(Application.ActiveDocument);

            // The result holds at most one document and is never empty, because an empty selection
            // ends in OfficeInteropException.
            if (selectedDocuments.Count > 0) return selectedDocuments;
            throw new OfficeInteropException(LocalizedStrings.DlgErrorMsgNoDocumentsWereSelected);
        }

        private bool ThereAreOpenDocuments()
        {
            return Application.Documents.Count > 0;
        }
    }
}
