using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Weltador.Application.Docman.OfficeAddinLocalization.Interfaces;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;

namespace Weltador.Application.Docman.OfficeAddinLocalization.Infrastructure
{
    /// <summary>
    /// This class supplies localized strings to the callers based on the system language settings.
    /// </summary>
    public class ALocalizationService : ILocalizationService
    {
        /// <summary>
        /// Returned when a key exists neither in the requested language nor in the default
        /// language, so callers always get non-null text.
        /// </summary>
        public const string STRING_LITERAL_NOT_FOUND = "String literal not found";

        /// <summary>
        /// Loaded languages keyed by language code. The constructor adds the default language, so
        /// looking up DefaultLanguageCode always finds an entry.
        /// </summary>
        private readonly Dictionary<string, LanguageDictionary> localizedLanguages;
        private readonly ILanguageLoader languageLoader;
        private readonly ICultureInfoWrapper cultureInfoWrapper;
        private readonly IgnoreCaseComparer ignoreCaseComparer;

        /// <summary>
        /// Gets the system's default language.
        /// </summary>
        public string DefaultLanguageCode { get; private set; }

        public string DefaultLanguage { get; private set; }

        public string LanguageFilesPath
        {
            get { return languageLoader.LanguagesFilesPath; }
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        public ALocalizationService(ILanguageLoader languageLoader, ICultureInfoWrapper cultureInfoWrapper)
        {
            this.languageLoader = languageLoader;
            this.cultureInfoWrapper = cultureInfoWrapper;
            localizedLanguages = new Dictionary<string, LanguageDictionary>();
            ignoreCaseComparer = new IgnoreCaseComparer();
            // Runs last because it needs languageLoader. If the default language fails to load,
            // the exception propagates out of the constructor.
            InitializeDefaultLanguage();
        }

        /// <summary>
        /// Gets the Default language
        /// </summary>
        private void InitializeDefaultLanguage()
        {
            var languageDictionary = languageLoader.LoadDefaultLanguage();
            DefaultLanguageCode = languageDictionary.LanguageCode;
            DefaultLanguage = languageDictionary.Language;
            // Uses indexer assignment rather than Add, so a repeated load overwrites the entry
            // instead of throwing.
            localizedLanguages[languageDictionary.LanguageCode] = languageDictionary;
        }

        /// <summary>
        /// Returns the localized string by providing the string identifier.
        /// </summary>
        public string Get(LocalizedStrings localizedString, string languageCode)
        {
            // Languages are loaded on first request only. Codes not listed as available are never
            // loaded, and their lookups fall through to the default language.
            if (!localizedLanguages.ContainsKey(languageCode) && LanguageIsSupported(languageCode))
            {
                AddLocalizedLanguage(languageCode);
            }
            return GetLocalizedString(localizedString.ToString(), languageCode);
        }

        /// <summary>
        /// Checks if the selected language is supported by DOCMAN
        /// </summary>
        private bool LanguageIsSupported(string languageCode)
        {
            return GetAvailableLanguageCodes().Contains(languageCode);
        }

        /// <summary>
        /// Adds new Localized String to the LocalizedLanguages list.
        /// </summary>
        private void AddLocalizedLanguage(string languageCode)
        {
            localizedLanguages.Add(languageCode, languageLoader.LoadLanguage(languageCode));
        }

        /// <summary>
        /// Lookup order is the requested language, then the default language, then
        /// STRING_LITERAL_NOT_FOUND. For example, a key missing in "de" but present in "en" returns
        /// the English text.
        /// </summary>
        private string GetLocalizedString(string localizedString, string languageCode)
        {
            if (localizedLanguages.ContainsKey(languageCode) && localizedLanguages[languageCode].ContainsKey(localizedString))
            {
                return localizedLanguages[languageCode][localizedString];
            }

            if (!localizedLanguages[DefaultLanguageCode].ContainsKey(localizedString))
                return STRING_LITERAL_NOT_FOUND;

            return localizedLanguages[DefaultLanguageCode][localizedString];
        }

        /// <summary>
        /// Composes one string from a list of localized strings.
        /// </summary>
        public string Compose(IList<LocalizedStrings> localizedStrings, string language)
        {
            // Every text is followed by a line break, including the last one. An empty list yields
            // an empty string.
            var stringBuilder = new StringBuilder();
            foreach (var localizedString in localizedStrings)
            {
                stringBuilder.AppendLine(Get(localizedString, language));
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Gets the available language codes defined in the application deployment.
        /// </summary>
        public IList<string> GetAvailableLanguageCodes()
        {
            return languageLoader.GetAvailableLanguageCodes();
        }


        /// <summary>
        /// Gets the available languages defined in the application deployment.
        /// </summary>
        public IList<string> GetAvailableLanguages()
        {
            return languageLoader.GetAvailableLanguages();
        }
        /// <summary>
        /// Gets the initial language to be set in the Docman Office Add-in level.
        /// </summary>
        public string GetInitialLanguageCode()
        {
            // Any exception while resolving the culture or mapping the name back to a code yields
            // DefaultLanguageCode.
            try
            {
                return languageLoader.GetLanguageCode(GetInitialLanguageBasedOnSupportedLanguages());
            }
            catch (Exception)
            {
                return DefaultLanguageCode;
            }
        }

        /// <summary>
        /// Gets the initial language to be set in the Docman Office Add-in level.
        /// </summary>
        public string GetInitialLanguage()
        {
            // Any exception while resolving the culture yields DefaultLanguage.
            try
            {
                return GetInitialLanguageBasedOnSupportedLanguages();
            }
            catch (Exception)
            {
                return DefaultLanguage;
            }
        }


        /// <summary>
        /// Gets the initial language based on the languages that are supported by Docman.
        /// Priority: 
        ///		1/ Same as Environment.CurrentCulture (Language + Region)
        ///		2/ Same as Environemnt.CurrentCulture.TwoLetterISOLanguageName (Language)
        ///		3/ English (Default)
        /// </summary>
        private string GetInitialLanguageBasedOnSupportedLanguages()
        {
            // Compares title-cased native names with the names from the supported languages file
            // using exact, case-sensitive matching. The names in that file must therefore use the
            // same casing.
            if (CurrentCultureIsSupported())
            {
                return cultureInfoWrapper.CurrentCultureNativeName;
            }

            if (CurrentCultureBaseLanguageIsSupported())
            {
                return cultureInfoWrapper.CurrentCultureBaseNativeName;
            }

            return DefaultLanguage;
        }

        private bool CurrentCultureIsSupported()
        {
            var availableLanguages = GetAvailableLanguages();
            return availableLanguages.Contains(cultureInfoWrapper.CurrentCultureNativeName);
        }

        private bool CurrentCultureBaseLanguageIsSupported()
        {
            var availableLanguages = GetAvailableLanguages();
            return availableLanguages.Contains(cultureInfoWrapper.CurrentCultureBaseNativeName);
        }

        public string GetLanguageCode(string language)
        {
            return languageLoader.GetLanguageCode(language);
        }

        public string GetLanguage(string languageCode)
        {
            return languageLoader.GetLanguage(languageCode);
        }

        private bool IsLanguageSupported(string language)
        {
            return GetAvailableLanguages().Contains(language);
        }

        /// <summary>
        /// Compares by ToLower under the current culture. A null argument throws.
        /// </summary>
        public class IgnoreCaseComparer : IEqualityComparer<string>
        {
            public bool Equals(string x, string y)
            {
                return x.ToLower() == y.ToLower();
            }

            public int GetHashCode(string obj)
            {
                return obj.ToLower().GetHashCode();
            }
        }
    }
}
