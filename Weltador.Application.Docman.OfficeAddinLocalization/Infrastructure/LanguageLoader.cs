using System.Collections.Generic;
using System.Linq;
using Weltador.Application.Docman.OfficeAddinLocalization.Interfaces;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;
using Weltador.Application.Docman.OfficeAddinLocalization.Exceptions;

namespace Weltador.Application.Docman.OfficeAddinLocalization.Infrastructure
{
    /// <summary>
    /// An implementstion of the language loader that can load languages from the .XML files.
    /// </summary>
    public class LanguageLoader : ILanguageLoader
    {
        private readonly ILanguagesFolder languagesFolder;
        private readonly ISupportedLanguages supportedLanguages;
        private readonly ILanguageXmlParser defaultLanguageParser;
        private readonly ILanguageXmlParser translationXmlParser;
        private IList<string> availableLanguagesCache;
        private IList<string> availableLanguageCodesCache;

        public string LanguagesFilesPath
        {
            get
            {
                return languagesFolder.LanguagesFilesPath;
            }
        }
        
        /// <summary>
        /// Constructor.
        /// </summary>
        public LanguageLoader(ILanguagesFolder languagesFolder, ISupportedLanguages supportedLanguages, ILanguageXmlParser defaultLanguageParser, ILanguageXmlParser translationXmlParser)
        {
            this.languagesFolder = languagesFolder;
            this.supportedLanguages = supportedLanguages;
            this.defaultLanguageParser = defaultLanguageParser;
            this.translationXmlParser = translationXmlParser;
        }

        /// <summary>
        /// Loads a Dictionary of language key/string pairs from a given source.
        /// </summary>
        public LanguageDictionary LoadLanguage(string languageCode)
        {
            // The cast in ParseLanguage holds because the parser returns a LanguageDictionary.
            var languageDictionary = translationXmlParser.ParseLanguage(languagesFolder.FindTranslationLanguageFile(languageCode));
            // The full name comes from the supported languages file, as for the default language.
            languageDictionary.Language = supportedLanguages.GetLanguage(languageCode);
            return languageDictionary;
        }

        /// <summary>
        /// Loads a Dictionary of default language key/string pairs from a given source.
        /// </summary>
        public LanguageDictionary LoadDefaultLanguage()
        {
            LanguageDictionary languageDictionary = null;
            // A translation file for the default language takes precedence over the default
            // language file, so its texts replace the default ones.
            if (languagesFolder.HasTranslationFileForDefaultLanguage())
            {
                var translationFile = languagesFolder.FindTranslationLanguageFile(languagesFolder.DefaultLanguageCode);
                languageDictionary = translationXmlParser.ParseLanguage(translationFile);
            }
            else
            {
                languageDictionary = defaultLanguageParser.ParseLanguage(languagesFolder.DefaultLanguageFile);
            }
            // The full name always comes from the supported languages file, replacing the name set
            // by parsing. It is "Unsupported Language" if the code is not listed there.
            languageDictionary.Language = supportedLanguages.GetLanguage(languageDictionary.LanguageCode);
            return languageDictionary;
        }
        
        /// <summary>
        /// Retrieves the available languages from the deployment structure.
        /// </summary>
        public IList<string> GetAvailableLanguageCodes()
        {
            // Cached for the lifetime of this instance, so files added to the folder later are not
            // seen.
            return availableLanguageCodesCache ?? (availableLanguageCodesCache = languagesFolder.GetAvailableLanguageCodes());
        }

        /// <summary>
        /// Retrieves the available languages from the deployment structure.
        /// </summary>
        public IList<string> GetAvailableLanguages()
        {
            // Cached like the codes. Only codes listed in the supported languages file produce
            // names, and the names follow the order of the codes.
            return availableLanguagesCache ?? (availableLanguagesCache = GetAvailableLanguagesFromLanguagesFolder());
        }

        private IList<string> GetAvailableLanguagesFromLanguagesFolder()
        {
            return supportedLanguages.MapLanguageCodes(GetAvailableLanguageCodes());
        }
        
        public string GetLanguageCode(string language)
        {
            return supportedLanguages.GetLanguageCode(language);
        }

        public string GetLanguage(string languageCode)
        {
            return supportedLanguages.GetLanguage(languageCode);
        }
    }
}
