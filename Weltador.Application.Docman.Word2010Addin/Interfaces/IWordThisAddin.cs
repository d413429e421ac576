/*
 * Exposes the Word Application object that the add-in's services work against.
 */
using Microsoft.Office.Interop.Word;

namespace Weltador.Application.Docman.Word2010Addin.Interfaces
{
    public interface IWordThisAddin
    {
        Microsoft.Office.Interop.Word.Application WordApplication { get; }
    }
}
