/*
 * Tests the localization service and its parts against the language files in the output's AppData
 * folder. It covers English lookups for every key, a German translation added to a private copy of
 * that folder, failure when the supported-languages file is missing, fallback for an unknown code,
 * and building a TextDefinition file from the default file. TestSetup.LocalizationService builds
 * the service, over a given LanguagesFolder when one is passed.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;
using Weltador.Application.Docman.OfficeAddinLocalization.Infrastructure;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;

namespace Weltador.Application.Docman.Tests
{
    public class LocalizationTests
    {
        [Fact]
        public void DefaultLanguageGivesEnglishTextForEveryKey()
        {
            var service = TestSetup.LocalizationService();

            Assert.Equal("en", service.DefaultLanguageCode);
            Assert.Equal("English", service.DefaultLanguage);
            Assert.Equal("What do you want to save?", service.Get(LocalizedStrings.LblWhatToSave, "en"));
            // Every enum value must resolve to real English text, not the not-found marker, so a
            // key added to LocalizedStrings without default text fails here.
            foreach (LocalizedStrings key in System.Enum.GetValues(typeof(LocalizedStrings)))
            {
                Assert.NotEqual(ALocalizationService.STRING_LITERAL_NOT_FOUND, service.Get(key, "en"));
            }
            // Compose puts a newline after each text. The expected value is written with \r\n and
            // then mapped to Environment.NewLine, so it holds on any platform.
            Assert.Equal("OK\r\nCancel\r\n".Replace("\r\n", System.Environment.NewLine), service.Compose(new[] { LocalizedStrings.BtnOk, LocalizedStrings.BtnCancel }, "en"));
        }

        [Fact]
        public void TranslationFileIsOfferedAndFallsBackToEnglish()
        {
            var appData = TestSetup.NewFolder();
            // The shipped files are copied so the translation can be added beside them without
            // touching the output folder other tests read.
            foreach (var file in Directory.GetFiles(Path.Combine(TestSetup.OutputFolder, "AppData")))
            {
                File.Copy(file, Path.Combine(appData, Path.GetFileName(file)));
            }
            // The translation holds only BtnSettings, padded with spaces. The lookups below expect
            // it trimmed, and a key it lacks, BtnAbout, falls back to English.
            new XDocument(new XElement("TextTranslation", new XAttribute("language", "de"),
                new XElement("Context",
                    new XElement("Attribute", new XAttribute("name", "BtnSettings"), new XElement("Text", " Einstellungen "))))).Save(Path.Combine(appData, "DocmanOfficeAddin_de.xml"));

            var service = TestSetup.LocalizationService(new LanguagesFolder { LanguagesFilesPath = appData });

            // The default language comes first, then the languages found in translation files.
            Assert.Equal(new[] { "en", "de" }, service.GetAvailableLanguageCodes());
            Assert.Equal(new[] { "English", "Deutsch" }, service.GetAvailableLanguages());
            Assert.Equal("de", service.GetLanguageCode("Deutsch"));
            Assert.Equal("Einstellungen", service.Get(LocalizedStrings.BtnSettings, "de"));
            Assert.Equal("About", service.Get(LocalizedStrings.BtnAbout, "de"));
            var folder = new LanguagesFolder { LanguagesFilesPath = appData };
            var supported = new SupportedLanguages(folder, new SupportedLanguagesParser());
            // A LanguageLoader built by hand over the same folder shows that a loaded translation
            // takes its display name from the supported-languages list.
            var loader = new LanguageLoader(folder, supported, new DefaultLanguageParser(), new TranslationXmlParser(supported));
            Assert.Equal("Deutsch", loader.LoadLanguage("de").Language);
        }

        [Fact]
        public void MissingSupportedLanguagesFileFailsEveryLookupAlike()
        {
            // A new empty folder has no supported-languages file, so lookups by code and by name
            // both throw the same LocalizationException.
            var supported = new SupportedLanguages(new LanguagesFolder { LanguagesFilesPath = TestSetup.NewFolder() }, new SupportedLanguagesParser());

            Assert.Throws<Weltador.Application.Docman.OfficeAddinLocalization.Exceptions.LocalizationException>(() => supported.GetLanguage("en"));
            Assert.Throws<Weltador.Application.Docman.OfficeAddinLocalization.Exceptions.LocalizationException>(() => supported.GetLanguageCode("English"));
        }

        [Fact]
        public void UnknownLanguageCodeFallsBackToEnglish()
        {
            var service = TestSetup.LocalizationService();

            // An unknown code still gets English text, but its language name is the placeholder
            // "Unsupported Language".
            Assert.Equal("Settings", service.Get(LocalizedStrings.BtnSettings, "xx"));
            Assert.Equal("Unsupported Language", service.GetLanguage("xx"));
        }

        [Fact]
        public void TextDefinitionIsGeneratedFromTheDefaultFile()
        {
            // No path is set, so DefaultLanguageFile points at the folder's default location.
            var folder = new LanguagesFolder();
            var destination = Path.Combine(TestSetup.NewFolder(), "TextDefinition.xml");

            new TextDefinitionXmlGenerator().Generate(folder.DefaultLanguageFile, destination);

            var root = XDocument.Load(destination).Root;
            Assert.Equal("TextDefinition", root.Name.LocalName);
            Assert.Equal("en", root.Attribute("language").Value);
            var attributes = root.Element("Context").Elements("Attribute").ToList();
            // The attributes must follow the enum's declaration order exactly, and the first text
            // is "OK".
            Assert.Equal(System.Enum.GetNames(typeof(LocalizedStrings)), attributes.Select(a => a.Attribute("name").Value));
            Assert.Equal("OK", attributes.First().Element("Text").Value);
        }
    }
}
