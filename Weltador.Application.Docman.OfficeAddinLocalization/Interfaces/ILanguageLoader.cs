using System.Collections.Generic;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;

namespace Weltador.Application.Docman.OfficeAddinLocalization.Interfaces
{
    /// <summary>
    /// Interface for all language loaders. They are responsbile of loading and getting the language files.
    /// </summary>

    public interface ILanguageLoader
    {
        string LanguagesFilesPath { get; }
        
        /// <summary>
        /// Implemented to take a language code.
        /// </summary>
        LanguageDictionary LoadLanguage(string language);
        
        LanguageDictionary LoadDefaultLanguage();
        
        IList<string> GetAvailableLanguageCodes();

        IList<string> GetAvailableLanguages();

        string GetLanguageCode(string language);
        
        string GetLanguage(string languageCode);
    }
}
