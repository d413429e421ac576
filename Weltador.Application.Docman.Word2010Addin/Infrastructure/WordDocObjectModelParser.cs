/*
 * Converts Word interop documents into the add-in's OfficeDocument model, reading the path,
 * extension and name from FullName and passing along the document's Save method.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using Weltador.Application.Docman.Word2010Addin.Interfaces;

namespace Weltador.Application.Docman.Word2010Addin.Infrastructure
{
    public class WordDocObjectModelParser : IWordDocObjectModelParser
    {
        public IEnumerable<Document> ParseDocuments(IEnumerable<Microsoft.Office.Interop.Word.Document> documents)
        {
            return documents.Select(ParseDocument).ToList();
        }

        private OfficeDocument ParseDocument(Microsoft.Office.Interop.Word.Document document)
        {
            return new OfficeDocument
            {
                FilePath = document.FullName,
                FileExtension = Path.GetExtension(document.FullName),
                FileName = Path.GetFileNameWithoutExtension(document.FullName),
#pragma warning disable 612,618
                SaveAsMethod = document.Save
#pragma warning restore 612,618
            };
        }
    }
}
