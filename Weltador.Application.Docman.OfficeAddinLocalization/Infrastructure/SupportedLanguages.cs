using System;
using System.Collections.Generic;
using Weltador.Application.Docman.OfficeAddinLocalization.Interfaces;
using Weltador.Application.Docman.OfficeAddinLocalization.Exceptions;

namespace Weltador.Application.Docman.OfficeAddinLocalization.Infrastructure
{
    /// <summary>
    /// Class that manage the languages that are supported by Documentation manager
    /// </summary>
    public class SupportedLanguages : ISupportedLanguages
    {
        /// <summary>
        /// Returned by GetLanguage and GetLanguageCode for unknown input instead of throwing, so
        /// callers must compare results against it.
        /// </summary>
        private const string UNSUPPORTED_LANGUAGE = "Unsupported Language";
        private readonly ILanguagesFolder languagesFolder;
        private readonly IXmlParser supportedLanguagesParser;
        private IDictionary<string, string> languages;
        private bool supportedLanguagesAreLoaded;

        private string SupportedLanguagesFile
        {
            get
            {
                return languagesFolder.SupportedLanguagesFile;
            }
        }

        /// <summary>
        /// Constructor 
        /// </summary>
        public SupportedLanguages(ILanguagesFolder languagesFolder, IXmlParser supportedLanguagesParser)
        {
            this.languagesFolder = languagesFolder;
            this.supportedLanguagesParser = supportedLanguagesParser;
        }

        /// <summary>
        /// Loads the SupportedLanguages.xml file.
        /// </summary>
        public void LoadSupportedLanguages()
        {
            try
            {
                LoadSupportedLanguagesFromFile();
            }
            catch (Exception exception)
            {
                throw new LocalizationException("WELTADOR Documentation Manager Add-in was unable to load the supported languages file", exception);
            }
        }

        private void LoadSupportedLanguagesFromFile()
        {
            // The flag is set only once the file has been read, so a failed load is tried again.
            languages = supportedLanguagesParser.Parse(SupportedLanguagesFile);
            supportedLanguagesAreLoaded = true;
        }
        
        /// <summary>
        /// Return the language full name based on used language code
        /// </summary>
        public string GetLanguage(string languageCode)
        {
            // The supported languages file is loaded on first use by any of the three lookups.
            if (!supportedLanguagesAreLoaded)
            {
                LoadSupportedLanguages();
            }
            if (languages.ContainsKey(languageCode))
            {
                return languages[languageCode];
            }
            return UNSUPPORTED_LANGUAGE;
        }

        /// <summary>
        /// Return the language code based on used language
        /// </summary>
        public string GetLanguageCode(string language)
        {
            if (!supportedLanguagesAreLoaded)
            {
                LoadSupportedLanguages();
            }
            // Linear search for an exact, case-sensitive name match. If two codes share a name,
            // the first in enumeration order is returned.
            foreach (KeyValuePair<string, string> code in languages)
            {
                if (code.Value == language)
                {
                    return code.Key;
                }
            }
            return UNSUPPORTED_LANGUAGE;
        }

        /// <summary>
        /// Checks the languages that are considered in the underlying system's folders and return the language names that are supported by Documentation Manager.
        /// </summary>
        public IList<string> MapLanguageCodes(IList<string> languageCodes)
        {
            if (!supportedLanguagesAreLoaded)
            {
                LoadSupportedLanguages();
            }
            List<string> languages = new List<string>();
            foreach (string code in languageCodes)
            {
                // Codes missing from the file are dropped, so the result can be shorter than the
                // input.
                if (this.languages.ContainsKey(code))
                {
                    languages.Add(this.languages[code]);
                }
            }
            return languages;
        }
    }
}
