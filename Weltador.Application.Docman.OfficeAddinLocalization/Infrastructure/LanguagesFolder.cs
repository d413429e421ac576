/*
 * Locates the localization files and answers questions about them. The folder is the AppData
 * subfolder of either the ClickOnce data directory, when the application is network deployed, or
 * the executing assembly's directory. It is worked out once and then cached, unless it is set from
 * outside. Translation files are found by loading each file in the folder as XML and checking for
 * a TextTranslation root, and their language attribute gives the code. The fixed default code
 * heads the list of available codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Deployment.Application;
using Weltador.Application.Docman.OfficeAddinLocalization.Interfaces;
using Weltador.Application.Docman.OfficeAddinLocalization.Exceptions;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Reflection;
using System.IO;

namespace Weltador.Application.Docman.OfficeAddinLocalization.Infrastructure
{
    /// <summary>
    /// This class is the model used to retrieve information about Language files.
    /// </summary>
    public class LanguagesFolder : ILanguagesFolder
    {
        #region Private constants

        private const string DEFAULT_LANGUAGE_FILENAME = "DocmanOfficeAddin.xml";
        private const string SUPPORTED_LANGUAGES_FILENAME = "SupportedLanguages.xml";
        private const string DEFAULT_LANGUAGE_CODE = "en";
        #endregion

        private string languageFilesPath;

        /// <summary>
        /// Gets the Languages Files Path.
        /// </summary>
        public string LanguagesFilesPath
        {
            get
            {
                // The path is computed on the first read only. A value assigned through the setter
                // takes its place, and assigning null makes the next read compute it again.
                if (languageFilesPath == null)
                {
                    var path = IsProductionEnvironment
                        ? GetLanguageFilesPathForProductionEnvironment()
                        : GetLanguageFilesPathForDevelopmentEnvironment();
                    
                    languageFilesPath = Path.Combine(path, @"AppData\");
                }
                return languageFilesPath;
            }
            set
            {
                languageFilesPath = value;
            }
        }

        private static bool IsProductionEnvironment
        {
            get
            {
                // True only when the application was launched through ClickOnce. CurrentDeployment
                // throws otherwise, which is why it is checked first.
                return ApplicationDeployment.IsNetworkDeployed;
            }
        }

        private string GetLanguageFilesPathForProductionEnvironment()
        {
            return ApplicationDeployment.CurrentDeployment.DataDirectory;
        }

        private string GetLanguageFilesPathForDevelopmentEnvironment()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            // CodeBase is a file URI, so LocalPath turns it into a file system path before its
            // directory is taken.
            var uri = new Uri(assembly.CodeBase);
            return Path.GetDirectoryName(uri.LocalPath);
        }

        public string DefaultLanguageFile
        {
            get { return Path.Combine(LanguagesFilesPath, DEFAULT_LANGUAGE_FILENAME); }
        }
            public string DefaultLanguageCode
        {
            get { return DEFAULT_LANGUAGE_CODE; }
        }

        public string SupportedLanguagesFile
        {
            get { return Path.Combine(LanguagesFilesPath, SUPPORTED_LANGUAGES_FILENAME); }
        }

        /// <summary>
        /// Returns the file that has the specific language.
        /// </summary>
        public string FindTranslationLanguageFile(string languageCode)
        {
            // Files are checked in Directory.GetFiles order and the first match wins. Every file
            // is loaded as XML, so a file that does not parse makes this throw.
            foreach (var file in Directory.GetFiles(LanguagesFilesPath))
            {
                if (IsTranslationFileWithLanguage(file, languageCode))
                {
                    return file;
                }
            }
            // An empty string means no match, and HasTranslationFileForDefaultLanguage tests for
            // exactly this.
            return string.Empty;
        }

        private bool IsTranslationFileWithLanguage(string file, string languageCode)
        {
            var xmlDocument = XDocument.Load(file);
            // Element on the document tests the root's name, so only a TextTranslation root
            // counts. The language attribute must then exist, or .Value throws.
            return (xmlDocument.Element("TextTranslation") != null && xmlDocument.Root.Attribute("language").Value == languageCode);
        }

        /// <summary>
        /// Returns a Collection of iso codes which are available in the VS deployment structure.
        /// </summary>
        public IList<string> GetAvailableLanguageCodes()
        {
            var availableLanguageCodes = new List<string>();
            availableLanguageCodes.Add(GetDefaultLanguageCode());
            availableLanguageCodes.AddRange(GetTranslationsLanguageCodes());
            // Distinct drops a translation code that repeats the default and keeps first-seen
            // order, so ["en", "de", "en"] becomes ["en", "de"].
            return availableLanguageCodes.Distinct().ToList();
        }

        private string GetDefaultLanguageCode()
        {
            return DEFAULT_LANGUAGE_CODE;
        }

        private IEnumerable<string> GetTranslationsLanguageCodes()
        {
            var availableLanguageCodes = new List<string>();
            foreach (string file in Directory.GetFiles(LanguagesFilesPath))
            {
                if (IsTranslationFile(file))
                {
                    availableLanguageCodes.Add(GetLanguageCodeFromFile(file));
                }
            }
            return availableLanguageCodes;
        }

        private bool IsTranslationFile(string file)
        {
            var xmlDocument = XDocument.Load(file);
            return (xmlDocument.Element("TextTranslation") != null);
        }

        private string GetLanguageCodeFromFile(string languageFile)
        {
            var xmlDocument = XDocument.Load(languageFile);
            return xmlDocument.Root.Attribute("language").Value;
        }

        public bool HasTranslationFileForDefaultLanguage()
        {
            // The code comes from the language attribute of the default file's root, and the
            // folder is then scanned for a TextTranslation file with that code.
            var defaultLanguageCode = GetLanguageCodeFromFile(DefaultLanguageFile);
            return FindTranslationLanguageFile(defaultLanguageCode) != string.Empty;
        }
    }
}
