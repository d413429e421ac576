/*
 * Supplies the Word documents that an operation should act on, as chosen by the implementation.
 */
using System.Collections.Generic;
using Microsoft.Office.Interop.Word;

namespace Weltador.Application.Docman.Word2010Addin.Interfaces
{
    public interface IDocumentSelector
    {
        IEnumerable<Microsoft.Office.Interop.Word.Document> GetSelectedDocuments();
    }
}
