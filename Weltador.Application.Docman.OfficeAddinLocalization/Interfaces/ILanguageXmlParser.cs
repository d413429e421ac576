/*
 * Adds a parse that returns a LanguageDictionary, which also carries name and code.
 */
using Weltador.Application.Docman.OfficeAddinLocalization.Model;

namespace Weltador.Application.Docman.OfficeAddinLocalization.Interfaces
{
    public interface ILanguageXmlParser : IXmlParser
    {
        LanguageDictionary ParseLanguage(string sourcePath);
    }
}
