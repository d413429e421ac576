/*
 * Tests the Office and Outlook settings repositories against the current user's registry. Each
 * test builds repositories the way the containers do, calls Get or Save, and then checks both the
 * returned settings and the raw stored strings. The tests cover four cases: defaults written on
 * first read, round trips through a fresh repository, Outlook-only fields, and the reporting and
 * repair of unknown stored values.
 */
using System;
using Microsoft.Win32;
using Xunit;
using Weltador.Application.Docman.OfficeAddinDomain.Infrastructure;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;
using Weltador.Application.Docman.OfficeAddinStorage.Infrastructure;

namespace Weltador.Application.Docman.Tests
{
    /// <summary>
    /// The settings repositories over WindowsRegistryFacade and Mono's registry, as the DI
    /// containers join them (Registry injected as a property).
    /// </summary>
    public class SettingsRepositoryTests
    {
        private const string SettingsKey = @"Software\WELTADOR\Document Management\Settings";

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with no stored settings.
        /// Passing false keeps a missing tree from throwing.
        /// </summary>
        public SettingsRepositoryTests()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\WELTADOR", false);
        }

        private static T Repository<T>() where T : OfficeSettingsRegistryRepository
        {
            // Creates the repository through reflection, so T needs a public constructor that
            // takes just the localization service.
            var repository = (T)Activator.CreateInstance(typeof(T), TestSetup.LocalizationService());
            // Registry is a property rather than a constructor argument, so it is set here before
            // any Get or Save.
            repository.Registry = new WindowsRegistryFacade();
            return repository;
        }

        private static string Stored(string name)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(SettingsKey))
            {
                // Gives null when the key or the value is absent, so the tests can compare raw
                // strings without extra checks.
                return (string)key?.GetValue(name);
            }
        }

        private static void Store(string name, string value)
        {
            // Names the key with dots where SettingsKey uses backslashes. The repair test relies
            // on both forms reaching the same key, because the repository must see the values
            // written here.
            new WindowsRegistryFacade().Write("Software.WELTADOR.Document Management.Settings", name, value);
        }

        [Fact]
        public void FirstGetWritesTheDefaults()
        {
            // The registry is empty at this point, so Get must create every default that the
            // assertions below read back.
            var settings = Repository<OfficeSettingsRegistryRepository>().Get();

            Assert.Equal("YES", Stored("OfficeAddinIsInitialized"));
            Assert.Equal("en", Stored("Language"));
            Assert.Equal("YES", Stored("IsClickOnceDeployed"));
            Assert.Equal("DocumentRevision", Stored("TargetScreen"));
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), settings.LocalCheckOutPath);
            Assert.Equal(TargetScreen.DocumentRevision, settings.TargetScreen);
            Assert.True(settings.EnterpriseExplorerIsClickOnceDeployed);
        }

        [Fact]
        public void SavedSettingsAreReadByANewRepository()
        {
            var repository = Repository<OfficeSettingsRegistryRepository>();
            // Copies the current settings and overrides five fields. "xx" stands for a language
            // that is not installed.
            var settings = new ExportSettings(repository.Get())
            {
                EnterpriseExplorerIsClickOnceDeployed = false,
                EnterpriseExplorerPath = "/opt/iee/iee.exe",
                LocalCheckOutPath = "/srv/checkout",
                TargetScreen = TargetScreen.AlternateLayout,
                Language = "xx",
            };
            repository.Save(settings);

            // A second instance has to get these values from the registry, not from state kept by
            // the first instance.
            var read = Repository<OfficeSettingsRegistryRepository>().Get();

            Assert.Equal("NO", Stored("IsClickOnceDeployed"));
            Assert.False(read.EnterpriseExplorerIsClickOnceDeployed);
            Assert.Equal("/opt/iee/iee.exe", read.EnterpriseExplorerPath);
            Assert.Equal("/srv/checkout", read.LocalCheckOutPath);
            Assert.Equal(TargetScreen.AlternateLayout, read.TargetScreen);
            // A language that is not available is replaced by the initial language.
            Assert.Equal("en", read.Language);
            Assert.Equal("en", Stored("Language"));
        }

        [Fact]
        public void OutlookSettingsAreSavedAndReadBack()
        {
            var repository = Repository<OutlookSettingsRegistryRepository>();
            var defaults = (OutlookExportSettings)repository.Get();
            Assert.Equal(EmailFormat.MSG, defaults.EmailFormat);
            Assert.Equal(EmailSaveOptions.AskMeEveryTime, defaults.SaveOptions);

            repository.Save(new OutlookExportSettings(defaults) { EmailFormat = EmailFormat.HTML, SaveOptions = EmailSaveOptions.AttachmentsOnly });

            var read = (OutlookExportSettings)Repository<OutlookSettingsRegistryRepository>().Get();
            Assert.Equal(EmailFormat.HTML, read.EmailFormat);
            Assert.Equal(EmailSaveOptions.AttachmentsOnly, read.SaveOptions);
        }

        [Fact]
        public void InvalidStoredValuesAreReportedAndRepaired()
        {
            // Writes the defaults first so that the three overwrites below land in an existing
            // key.
            Repository<OutlookSettingsRegistryRepository>().Get();
            Store("TargetScreen", "NET");
            Store("EmailFormat", "Draft");
            Store("EmailSaveOptions", "Dialog");

            var repository = Repository<OutlookSettingsRegistryRepository>();
            var settings = (OutlookExportSettings)repository.Get();

            // One general registry message comes first, then one message for each bad value, in
            // the order of the checks.
            Assert.False(repository.IsValid);
            Assert.Equal(new[]
            {
                LocalizedStrings.DlgErrorMsgRegistryError,
                LocalizedStrings.DlgErrorMsgTargetScreenInRegistryIsInvalid,
                LocalizedStrings.DlgErrorMsgEmailFormatInRegistryIsInvalid,
                LocalizedStrings.DlgErrorMsgEmailSaveOptionInRegistryIsInvalid,
            }, repository.IsInvalidBecause);
            // Each unknown value falls back to its default in the result and is also written back
            // to the registry.
            Assert.Equal(TargetScreen.DocumentRevision, settings.TargetScreen);
            Assert.Equal("DocumentRevision", Stored("TargetScreen"));
            Assert.Equal("MSG", Stored("EmailFormat"));
            Assert.Equal("AskMeEveryTime", Stored("EmailSaveOptions"));

            // A fresh repository reads the repaired values, so it reports no problems.
            var repaired = Repository<OutlookSettingsRegistryRepository>();
            repaired.Get();
            Assert.True(repaired.IsValid);
        }
    }
}
