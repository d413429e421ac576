using System.Collections.Generic;
using System.Linq;

namespace Weltador.Application.Docman.OfficeAddinLocalization.Interfaces
{
     /// <summary>
     /// This interface represents the folder where the localization files are located.
     /// </summary>
     public interface ILanguagesFolder
     {
          /// <summary>
          /// Sets the Language File Path.
          /// </summary>
          string LanguagesFilesPath { get; set; }

          /// <summary>
          /// Gets the Default Language File.
          /// </summary>
          string DefaultLanguageFile { get; }

          /// <summary>
          /// Gets the Default Language Code.
          /// </summary>
          string DefaultLanguageCode { get; }

          /// <summary>
          /// Gets the Supported Languages File.
          /// </summary>
          string SupportedLanguagesFile { get; }

          /// <summary>
          /// Finds the Language File that has the specified language.
          /// </summary>
          string FindTranslationLanguageFile(string languageCode);

          /// <summary>
          /// Returns the available languages from the VS deployment structure.
          /// </summary>
          IList<string> GetAvailableLanguageCodes();

          /// <summary>
          /// Checks if there is a translation file for the default language.
          /// </summary>
          bool HasTranslationFileForDefaultLanguage();
     }
}
