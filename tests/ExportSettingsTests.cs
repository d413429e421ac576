/*
 * Checks ExportSettings validation: IsValid and the ordered list of reasons in IsInvalidBecause,
 * which starts with a general heading and then names each field that failed. Valid builds settings
 * that pass in either mode, using fresh folders and a real empty file as the program path. Each
 * test then breaks fields one or a few at a time.
 */
using System.IO;
using Xunit;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;

namespace Weltador.Application.Docman.Tests
{
    public class ExportSettingsTests
    {
        private static ExportSettings Valid(bool urlMode)
        {
            var iee = Path.Combine(TestSetup.NewFolder(), "iee.exe");
            // The file is created empty so that the path-exists check passes. The URL below
            // carries a path that the setter removes.
            File.WriteAllText(iee, "");
            return new ExportSettings
            {
                Language = "en",
                DocBaseURL = "https://documentation.example/",
                LocalCheckOutPath = TestSetup.NewFolder(),
                EnterpriseExplorerIsClickOnceDeployed = urlMode,
                EntrepriseExplorerURL = "http://localhost:8080/some/page",
                EnterpriseExplorerPath = iee,
            };
        }

        [Fact]
        public void UrlModeChecksTheUrlOnly()
        {
            var settings = Valid(urlMode: true);
            settings.EnterpriseExplorerPath = "";
            Assert.True(settings.IsValid);
            Assert.Empty(settings.IsInvalidBecause);
            Assert.Equal("http://localhost:8080", settings.EntrepriseExplorerURL);
            // Copying default settings leaves the URL null.
            Assert.Null(new ExportSettings(new ExportSettings()).EntrepriseExplorerURL);

            // An ftp address fails the format check. An empty URL gets its own cannot-be-empty
            // reason instead.
            settings.EntrepriseExplorerURL = "ftp://localhost";
            Assert.False(settings.IsValid);
            Assert.Equal(new[] { LocalizedStrings.DlgErrorMsgTheFollowingFieldsAreInvalid, LocalizedStrings.DlgErrorMsgIeeUrlEmptyOrWrongFormat }, settings.IsInvalidBecause);

            settings.EntrepriseExplorerURL = "";
            Assert.Equal(new[] { LocalizedStrings.DlgErrorMsgTheFollowingFieldsAreInvalid, LocalizedStrings.DlgErrorMsgIeeUrlCannotBeEmpty }, settings.IsInvalidBecause);
        }

        [Fact]
        public void PathModeChecksThePathOnly()
        {
            var settings = Valid(urlMode: false);
            // In path mode the URL is not checked, so a placeholder URL still passes.
            settings.EntrepriseExplorerURL = "http://<server>:<port>";
            Assert.True(settings.IsValid);

            settings.EnterpriseExplorerPath = "/no/such/iee.exe";
            Assert.False(settings.IsValid);
            Assert.Equal(new[] { LocalizedStrings.DlgErrorMsgTheFollowingFieldsAreInvalid, LocalizedStrings.DlgErrorMsgIeePathDoesntExist }, settings.IsInvalidBecause);

            settings.EnterpriseExplorerPath = "";
            Assert.Equal(new[] { LocalizedStrings.DlgErrorMsgTheFollowingFieldsAreInvalid, LocalizedStrings.DlgErrorMsgIeePathCannotBeEmpty }, settings.IsInvalidBecause);
        }

        [Fact]
        public void EmptyFieldsAreEachReported()
        {
            var settings = Valid(urlMode: false);
            settings.Language = "";
            settings.DocBaseURL = null;
            // The empty check-out path is reported twice, as empty and as missing, so the list
            // holds the heading and four reasons in field order.
            settings.LocalCheckOutPath = "";

            Assert.False(settings.IsValid);
            Assert.Equal(new[]
            {
                LocalizedStrings.DlgErrorMsgTheFollowingFieldsAreInvalid,
                LocalizedStrings.DlgErrorMsgLanguageCannotBeEmpty,
                LocalizedStrings.DlgErrorMsgDocBaseUrlCannotBeEmpty,
                LocalizedStrings.DlgErrorMsgLocalCheckOutPathCannoBeEmpty,
                LocalizedStrings.DlgErrorMsgLocalCheckOutPathDoesntExist,
            }, settings.IsInvalidBecause);

            // A path that is not empty but names no folder still yields the doesn't-exist reason.
            settings.LocalCheckOutPath = "/no/such/folder";
            Assert.Contains(LocalizedStrings.DlgErrorMsgLocalCheckOutPathDoesntExist, settings.IsInvalidBecause);
        }
    }
}
