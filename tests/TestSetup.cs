using System;
using System.IO;
using Xunit;
using Weltador.Application.Docman.OfficeAddinLocalization.Infrastructure;
using Weltador.Application.Docman.OfficeAddinLocalization.Interfaces;

// The tests share Mono's registry and the user's home folder, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Weltador.Application.Docman.Tests
{
    /// <summary>
    /// Builds the program's own classes as its DI containers join them.
    /// </summary>
    public static class TestSetup
    {
        public static string OutputFolder => AppDomain.CurrentDomain.BaseDirectory;

        public static ILocalizationService LocalizationService(ILanguagesFolder languagesFolder = null)
        {
            languagesFolder = languagesFolder ?? new LanguagesFolder();
            var supportedLanguages = new SupportedLanguages(languagesFolder, new SupportedLanguagesParser());
            var loader = new LanguageLoader(languagesFolder, supportedLanguages, new DefaultLanguageParser(), new TranslationXmlParser(supportedLanguages));
            return new ALocalizationService(loader, new CultureInfoWrapper());
        }

        public static string NewFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "docman-tests", Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
