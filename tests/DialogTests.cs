/*
 * Drives the settings, ask-every-time, about, help and toast dialogs through the two message
 * senders, using a FormDriver that acts on each form as it appears and presses its buttons. Each
 * test registers its handlers with On or Press before the call that shows the dialog, because that
 * call does not return until the form has closed. The handlers store what they read in locals, and
 * the assertions check those locals after the using block has disposed the driver. Settings builds
 * one set of valid URL-mode settings, which the settings tests copy into the type that each sender
 * takes.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Weltador.Application.Docman.OfficeAddinCommonUI.Infrastructure;
using Weltador.Application.Docman.OfficeAddinCommonUI.Model;
using Weltador.Application.Docman.OfficeAddinCommonUI.UserInterface;
using Weltador.Application.Docman.OfficeAddinDomain.Infrastructure;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;

namespace Weltador.Application.Docman.Tests
{
    /// <summary>
    /// The common dialogs, through DialogMessageSender and OutlookDialogMessageSender as the add-ins
    /// join them; the tests press the forms' own buttons.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// In these tests the Outlook sender shows OutlookSettings and AskMeEveryTime, while
        /// OfficeSender below takes the same three arguments and shows OfficeSettings.
        /// </summary>
        private static OutlookDialogMessageSender Sender()
        {
            return new OutlookDialogMessageSender(TestSetup.LocalizationService(), new WebLauncher(), new ClickOnceDeployment());
        }

        private static DialogMessageSender OfficeSender()
        {
            return new DialogMessageSender(TestSetup.LocalizationService(), new WebLauncher(), new ClickOnceDeployment());
        }

        /// <summary>
        /// URL mode is on and the path is empty, so these settings pass validation through the URL
        /// alone. Each call gives a fresh check-out folder, so two calls never share a path.
        /// </summary>
        private static OutlookExportSettings Settings()
        {
            return new OutlookExportSettings
            {
                Language = "en",
                DocBaseURL = "https://documentation.example/",
                LocalCheckOutPath = TestSetup.NewFolder(),
                EnterpriseExplorerIsClickOnceDeployed = true,
                EntrepriseExplorerURL = "http://localhost:8080",
                EnterpriseExplorerPath = "",
                SaveOptions = EmailSaveOptions.AttachmentsOnly,
                EmailFormat = EmailFormat.HTML,
            };
        }

        [Fact]
        public void OfficeSettingsReturnTheEditedSettingsTrimmed()
        {
            var settings = Settings();
            var folder = TestSetup.NewFolder();
            ExportSettings result;
            string shownPath = null, shownLanguage = null;
            var urlChecked = false;
            using (var driver = new FormDriver())
            {
                // The handler first records what the form shows for the incoming settings, then
                // replaces the check-out path and saves, so the assertions can check both the
                // loaded values and the returned ones.
                driver.On<OfficeSettings>(form =>
                {
                    shownPath = FormDriver.Find<TextBox>(form, "txtLocalCheckOutPath").Text;
                    urlChecked = FormDriver.Find<RadioButton>(form, "rbIeeUrl").Checked;
                    shownLanguage = (string)FormDriver.Find<ComboBox>(form, "ddLanguage").SelectedItem;
                    FormDriver.Type(form, "txtLocalCheckOutPath", folder);
                    FormDriver.Click(form, "btnSave");
                });
                // The path box is disabled in URL mode; the text in it is trimmed all the same.
                result = OfficeSender().ShowSettingsDialog(new ExportSettings(settings) { EnterpriseExplorerPath = "  /opt/iee/iee.exe " });
            }

            Assert.Equal(settings.LocalCheckOutPath, shownPath);
            Assert.True(urlChecked);
            // The stored language code en is shown by its display name in the combo box, not as
            // the code itself.
            Assert.Equal("English", shownLanguage);
            Assert.Equal(folder, result.LocalCheckOutPath);
            Assert.Equal("/opt/iee/iee.exe", result.EnterpriseExplorerPath);
            // The URL needs no trimming and comes back unchanged, which shows that saving keeps
            // the URL mode's own field as it was.
            Assert.Equal("http://localhost:8080", result.EntrepriseExplorerURL);
        }

        [Fact]
        public void InvalidSettingsKeepTheFormOpenAndCancelReturnsNullAndDisposesIt()
        {
            OfficeSettings stillOpen = null;
            ExportSettings result;
            using (var driver = new FormDriver())
            {
                // The chain runs in order. The first handler empties the check-out path and saves,
                // validation fails and a message box opens, Press closes it with OK, and the
                // second handler then finds the same settings form still open and cancels it.
                driver.On<OfficeSettings>(form =>
                    {
                        FormDriver.Type(form, "txtLocalCheckOutPath", "");
                        FormDriver.Click(form, "btnSave");
                    })
                    .Press("OK")
                    .On<OfficeSettings>(form =>
                    {
                        stillOpen = form;
                        FormDriver.Click(form, "btnCancel");
                    });
                result = OfficeSender().ShowSettingsDialog(new ExportSettings(Settings()));
                Assert.False(driver.TimedOut);
                // Left to Mono's finalizer, the form that owned the message box ends the process.
                Assert.True(stillOpen.IsDisposed);
            }

            // Cancel yields null, not the settings that were passed in.
            Assert.Null(result);
        }

        [Fact]
        public void OutlookSettingsShowAndStoreTheSaveOption()
        {
            OutlookExportSettings result;
            var attachmentsOnly = false;
            object format = null;
            using (var driver = new FormDriver())
            {
                driver.On<OutlookSettings>(form =>
                {
                    attachmentsOnly = FormDriver.Find<RadioButton>(form, "rbAttachmentsOnly").Checked;
                    format = FormDriver.Find<ComboBox>(form, "ddExportFormats").SelectedItem;
                    FormDriver.Find<RadioButton>(form, "rbCompleteEmail").Checked = true;
                    // The combo box entries follow the order of the EmailFormat values, so the
                    // index cast from RTF selects the RTF entry, and the result below confirms it.
                    FormDriver.Find<ComboBox>(form, "ddExportFormats").SelectedIndex = (int)EmailFormat.RTF;
                    FormDriver.Click(form, "btnSave");
                });
                // The settings are copied into the Outlook type. The result is cast back because
                // ShowSettingsDialog is declared to return the base settings type.
                result = (OutlookExportSettings)Sender().ShowSettingsDialog(new OutlookExportSettings(Settings()));
            }

            Assert.True(attachmentsOnly);
            // HTML, the format in Settings, is listed with its file extension in the combo box
            // text.
            Assert.Equal("HTML (.html)", format);
            Assert.Equal(EmailSaveOptions.CompleteEmail, result.SaveOptions);
            Assert.Equal(EmailFormat.RTF, result.EmailFormat);
        }

        [Fact]
        public void AskUserEveryTimeReturnsTheChoiceOrCancelled()
        {
            FullEmailSaveOptions chosen, closed;
            using (var driver = new FormDriver())
            {
                driver.On<AskMeEveryTime>(form =>
                {
                    FormDriver.Find<RadioButton>(form, "rbAttachmentsOnly").Checked = true;
                    FormDriver.Click(form, "btnOk");
                });
                chosen = Sender().AskUserEveryTime("en");
                // A second handler is registered on the same driver for the second dialog, after
                // the first handler has already answered the first one.
                driver.On<AskMeEveryTime>(form => FormDriver.Click(form, "btnCancel"));
                closed = Sender().AskUserEveryTime("en");
            }

            Assert.Equal(EmailSaveOptions.AttachmentsOnly, chosen.SaveOption);
            Assert.False(chosen.IsCancelled);
            // Cancel sets IsCancelled. The SaveOption of the cancelled result is not checked.
            Assert.True(closed.IsCancelled);
        }

        [Fact]
        public void CompleteEmailNeedsALayout()
        {
            var options = new FullEmailSaveOptions { SaveOption = EmailSaveOptions.CompleteEmail };
            Assert.False(options.IsValid);
            // A complete email with no layout chosen fails with two messages in order: the general
            // save-options message first, then the either-or reason.
            Assert.Equal(new[] { LocalizedStrings.DlgErrorMsgSaveOptionsValidation, LocalizedStrings.EITHERERROR }, options.IsInvalidBecause);

            // Choosing separate documents is enough to make the complete-email choice valid.
            // Attachments-only needs no layout at all.
            options.SaveAsSeparateDocuments = true;
            Assert.True(options.IsValid);
            Assert.True(new FullEmailSaveOptions { SaveOption = EmailSaveOptions.AttachmentsOnly }.IsValid);
        }

        [Fact]
        public void AboutShowsVersionAndBuildDate()
        {
            string version = null, buildDate = null, title = null;
            using (var driver = new FormDriver())
            {
                driver.On<AboutDialog>(form =>
                {
                    title = form.Text;
                    version = FormDriver.Find<Label>(form, "lblProductVersionValue").Text;
                    buildDate = FormDriver.Find<Label>(form, "lblBuildDateValue").Text;
                    FormDriver.Click(form, "btnOk");
                });
                // ShowAboutDialog returns nothing, so the title and labels are read inside the
                // handler before OK closes the form.
                Sender().ShowAboutDialog("en");
            }

            Assert.Equal(TestSetup.LocalizationService().Get(LocalizedStrings.DlgAbout, "en"), title);
            Assert.Equal(new ClickOnceDeployment().VersionNumber, version);
            // The label must match BuildDateTime.txt from the output folder with its surrounding
            // whitespace trimmed.
            Assert.Equal(File.ReadAllText(Path.Combine(TestSetup.OutputFolder, "BuildDateTime.txt")).Trim(), buildDate);
        }

        [Fact]
        public void HelpOpensTheDocumentationPageInTheLanguage()
        {
            // The recording launcher collects the addresses it is given in Launched, so the test
            // can check the help address without anything being opened.
            var launcher = new ExportTests.RecordingLauncher();

            new DialogMessageSender(TestSetup.LocalizationService(), launcher, new ClickOnceDeployment()).ShowHelpDialog(" https://documentation.example ", "de");

            // Worked case: the base address has spaces around it and no trailing slash, and the
            // language is de. The result is the trimmed base, then /de/, then the fixed page path
            // and the StandAlone query. Single also proves that exactly one address was launched.
            Assert.Equal("https://documentation.example/de/CreateAndMaintainDocument/AboutOfficeAddIn.htm?StandAlone=true", launcher.Launched.Single());
        }

        [Fact]
        public void ToastShowsTheMessageAndClosesItself()
        {
            // ShowToast returns before the toast exists, so the test polls OpenForms every 100 ms
            // for up to 50 tries, about five seconds.
            Sender().ShowToast(LocalizedStrings.ToastMsgAfterCloseOffice, "en");

            Toast toast = null;
            for (var i = 0; i < 50 && toast == null; i++)
            {
                Thread.Sleep(100);
                toast = System.Windows.Forms.Application.OpenForms.OfType<Toast>().FirstOrDefault();
            }
            Assert.NotNull(toast);
            // The label is read through toast.Invoke, so the read runs on the thread that owns the
            // toast and not on the test thread.
            Assert.Equal("The document was saved to WELTADOR Document Management and closed.", (string)toast.Invoke(new System.Func<string>(() => FormDriver.Find<Label>(toast, "lblMessage").Text)));
            // The toast then has up to 100 tries of 100 ms, about ten seconds, to close by itself.
            for (var i = 0; i < 100 && System.Windows.Forms.Application.OpenForms.OfType<Toast>().Any(); i++)
            {
                Thread.Sleep(100);
            }
            Assert.Empty(System.Windows.Forms.Application.OpenForms.OfType<Toast>());
        }
    }
}
