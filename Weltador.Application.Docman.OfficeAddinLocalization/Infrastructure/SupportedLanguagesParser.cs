using System;
using System.Collections.Generic;
using System.Linq;
using Weltador.Application.Docman.OfficeAddinLocalization.Interfaces;
using System.Xml.Linq;
using Weltador.Application.Docman.OfficeAddinLocalization.Exceptions;

namespace Weltador.Application.Docman.OfficeAddinLocalization.Infrastructure
{
    /// <summary>
    /// Maps each language element's weltadorCode attribute to its text. A duplicate code or a
    /// missing attribute throws, and the exception is not wrapped here.
    /// </summary>
    public class SupportedLanguagesParser : IXmlParser
    {

        public IDictionary<string, string> Parse(string sourcePath)
        {
            var languageFile = XDocument.Load(sourcePath);
            var languageEntries = languageFile.Descendants("language")
                .Select(x => new { Key = x.Attribute("weltadorCode").Value, Value = x.Value });
            var localizedLanguageDictionary = new Dictionary<string, string>();
            foreach (var languageEntry in languageEntries)
            {
                localizedLanguageDictionary.Add(languageEntry.Key, languageEntry.Value);
            }
            return localizedLanguageDictionary;
        }
    }
}
