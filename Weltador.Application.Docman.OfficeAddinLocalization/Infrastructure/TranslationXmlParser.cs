using System;
using System.Collections.Generic;
using System.Linq;
using Weltador.Application.Docman.OfficeAddinLocalization.Interfaces;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;
using System.Xml.Linq;
using Weltador.Application.Docman.OfficeAddinLocalization.Exceptions;

namespace Weltador.Application.Docman.OfficeAddinLocalization.Infrastructure
{
    /// <summary>
    /// Parses 'DocmanOfficeAddin_XX_XX.XML' into a localized language implementation that can be easily added to a collection of IDictionary.
    /// </summary>
    public class TranslationXmlParser : ILanguageXmlParser
    {
        private readonly ISupportedLanguages supportedLanguages;

        public TranslationXmlParser(ISupportedLanguages supportedLanguages)
        {
            this.supportedLanguages = supportedLanguages;
        }
        
        /// <summary>
        /// Parses 'DocmanOfficeAddin_XX_XX.XML' into a localized language implementation that can be easily added to a collection of IDictionary.
        /// </summary>
        public IDictionary<string, string> Parse(string sourcePath)
        {
            try
            {
                return ParseTranslationFile(sourcePath);
            }
            catch (Exception exception)
            {
                throw new LocalizationException("An error occurred when parsing the translation file : " + exception.Message, exception);
            }
        }

        private IDictionary<string, string> ParseTranslationFile(string sourcePath)
        {
            var languageFile = XDocument.Load(sourcePath);
            string languageCode = languageFile.Root.Attribute("language").Value;
            // The full name comes from the supported languages file, loading it on first use. It
            // is "Unsupported Language" when the code is not listed.
            string language = supportedLanguages.GetLanguage(languageCode);
            // Texts are trimmed, unlike in the default parser. An Attribute without a Text child
            // throws, and the exception is wrapped by Parse.
            var languageEntries = languageFile.Descendants("Attribute").Select(d => new { Key = d.Attribute("name").Value, Translation = d.Element("Text").Value.Trim() });
            var localizedLanguageDictionary = new LanguageDictionary { Language = language, LanguageCode = languageCode };
            foreach (var languageEntry in languageEntries)
            {
                // A duplicate name throws, which fails the whole file.
                localizedLanguageDictionary.Add(languageEntry.Key, languageEntry.Translation);
            }
            return localizedLanguageDictionary;
        }

        /// <summary>
        /// Parses the translation file into a LanguageDictionary
        /// </summary>
        public LanguageDictionary ParseLanguage(string sourcePath)
        { return (LanguageDictionary)Parse(sourcePath); }
    }
}
