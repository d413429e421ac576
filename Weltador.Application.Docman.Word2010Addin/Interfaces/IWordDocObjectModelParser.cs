/*
 * Turns Word interop documents into the add-in's own domain Document objects.
 */
using System.Collections.Generic;
using Weltador.Application.Docman.OfficeAddinDomain.Model;

namespace Weltador.Application.Docman.Word2010Addin.Interfaces
{
    public interface IWordDocObjectModelParser
    {
        IEnumerable<Document> ParseDocuments(IEnumerable<Microsoft.Office.Interop.Word.Document> documents);
    }
}
