/*
 * Maps language codes to full names and back, and turns a code list into names.
 */
using System.Collections.Generic;

namespace Weltador.Application.Docman.OfficeAddinLocalization.Interfaces
{
    public interface ISupportedLanguages
    {
        string GetLanguage(string languageCode);
        string GetLanguageCode(string language);

        IList<string> MapLanguageCodes(IList<string> languageCodes);
    }
}
