/*
 * Looks up localized strings by identifier and language code, lists the available languages and
 * codes, and converts between a language name and its code. It also picks the starting language.
 * Compose joins several lookups into one text.
 */
using System.Collections.Generic;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;

namespace Weltador.Application.Docman.OfficeAddinLocalization.Interfaces
{
    public interface ILocalizationService
    {
        string DefaultLanguageCode { get; }
        
        string DefaultLanguage { get; }

        string LanguageFilesPath { get; }

        string Get(LocalizedStrings localizedString, string language);
        
        string Compose(IList<LocalizedStrings> localizedStrings, string language);

        IList<string> GetAvailableLanguageCodes();

        IList<string> GetAvailableLanguages();

        string GetInitialLanguageCode();

        string GetInitialLanguage();

        string GetLanguageCode(string language);

        string GetLanguage(string languageCode);
    }
}
