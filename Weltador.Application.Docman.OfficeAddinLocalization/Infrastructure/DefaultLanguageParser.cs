/*
 * Reads the default language XML file into a LanguageDictionary. The root's languageFullName and
 * language attributes give the name and code, and each literal element adds its key attribute
 * mapped to its text. Parse wraps any failure in a LocalizationException that keeps the original
 * message. ParseLanguage casts the result back to LanguageDictionary, and the cast holds because
 * ParseXmlLanguageFile builds that type. The two fields are overwritten on each parse.
 */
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
    /// Parses 'DocmanOfficeAddin.XML' into a localized language implementation that can be easily added to a collection of IDictionary.
    /// </summary>
    public class DefaultLanguageParser : ILanguageXmlParser
    {
        string defaultLanguage;
        string defaultLanguageCode;

        private string DefaultLanguage 
        { 
            get 
            {
                // The "English" fallback applies only before a parse has set the field.
                return defaultLanguage ?? "English"; 
            } set
            {
                defaultLanguage = value;
            }
        }

        private string DefaultLanguageCode
        {
            get
            {
                return defaultLanguageCode ?? "en";
            }
        }
        
        /// <summary>
        /// Parses the default language file into a Dictionary of string.
        /// </summary>
        public IDictionary<string, string> Parse(string sourcePath)
        {
            try
            {
                return ParseXmlLanguageFile(sourcePath);
            }
            catch (Exception exception)
            {
                throw new LocalizationException("An error occurred when parsing the default language file: " + exception.Message, exception);
            }
        }

        private IDictionary<string, string> ParseXmlLanguageFile(string sourcePath)
        {
            var languageFile = XDocument.Load(sourcePath);
            // If the languageFullName or language attribute is missing, Attribute returns null and
            // .Value throws, and Parse turns that into a LocalizationException.
            defaultLanguage = languageFile.Root.Attribute("languageFullName").Value;
            defaultLanguageCode = languageFile.Root.Attribute("language").Value;
            // The query runs lazily inside the foreach, so a literal with no key attribute throws
            // there.
            var languageEntries = languageFile.Descendants("literal")
                .Select(x => new { Key = x.Attribute("key").Value, Value = x.Value });
            var localizedLanguageDictionary = new LanguageDictionary { Language = DefaultLanguage, LanguageCode = defaultLanguageCode };
            foreach (var languageEntry in languageEntries)
            {
                // Add throws on a repeated key, so two literals with the same key fail the whole
                // parse.
                localizedLanguageDictionary.Add(languageEntry.Key, languageEntry.Value);
            }
            return localizedLanguageDictionary;
        }


        /// <summary>
        /// Parses the default language file into a LanguageDictionary
        /// </summary>
        /// <param name="sourcePath"></param>
        public LanguageDictionary ParseLanguage(string sourcePath)
        { return (LanguageDictionary)Parse(sourcePath); }
    }
}
