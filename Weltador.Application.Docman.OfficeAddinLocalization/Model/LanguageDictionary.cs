/*
 * Maps string identifiers to localized text, and records the language's full name and code.
 */
using System.Collections.Generic;

namespace Weltador.Application.Docman.OfficeAddinLocalization.Model
{
    public class LanguageDictionary : Dictionary<string, string>
    {
        public string Language { get; set; }
        
        public string LanguageCode { get; set; } 
    }
}
