/*
 * Drives the Outlook add-in inside an in-process Outlook application. OutlookHost loads the add-in
 * assembly once for the whole class, as an xUnit class fixture. Each test builds mails from .eml
 * text, selects them in the explorer and calls ribbon callbacks on the host's UI thread. It then
 * checks what the export left behind: the IEE log line, the temp files, the mail categories and
 * the registry settings. FormDriver answers the dialogs the add-in opens. Because the host, stores
 * and log are shared, each test puts a random id into its subjects to find its own results.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Xunit;
using Weltador.Application.Docman.OfficeAddin.Infrastructure;
using Weltador.Application.Docman.OfficeAddinCommonUI.UserInterface;
using Weltador.Application.Docman.OfficeAddinDomain.Exceptions;
using Weltador.Application.Docman.OfficeAddinDomain.Infrastructure;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;
using Weltador.Application.Docman.OfficeAddinStorage.Interfaces;
using Weltador.Application.Docman.Outlook2010Addin;
using Weltador.Application.Docman.Outlook2010Addin.Infrastructure;

namespace Weltador.Application.Docman.Tests
{
    public class OutlookHost : AddinHost
    {
        /// <summary>
        /// One static Outlook application serves every test. Its user is the recipient in the To
        /// header of every loaded mail.
        /// </summary>
        public static readonly OutlookApplication Outlook = new OutlookApplication("Office User", "user@example.net");

        public OutlookHost() : base(typeof(ThisAddIn).Assembly, Outlook)
        {
        }
    }

    /// <summary>
    /// The Outlook add-in in the Outlook stand-in, through ThisAddIn started by the VSTO stand-in
    /// and the ribbon callbacks, as the host calls them.
    /// </summary>
    public class OutlookAddinTests : IClassFixture<OutlookHost>
    {
        private const string Category = "Transferred to WELTADOR";
        private readonly OutlookHost host;
        /// <summary>
        /// The first six hex digits of a new GUID keep subjects and file names apart from earlier
        /// runs in the shared log and stores.
        /// </summary>
        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 6);

        /// <summary>
        /// xUnit builds a new instance per test, so each test starts with the explorer on the Inbox
        /// and active.
        /// </summary>
        public OutlookAddinTests(OutlookHost host)
        {
            this.host = host;
            Explorer.CurrentFolder = Outlook.DefaultStore.Inbox;
            Explorer.Activate();
        }

        private static OutlookApplication Outlook => OutlookHost.Outlook;

        private static OutlookExplorer Explorer => (OutlookExplorer)Outlook.ActiveExplorer();

        private OutlookAddinRibbon Ribbon => (OutlookAddinRibbon)host.Ribbon;

        /// <summary>
        /// Writes a minimal MIME message and loads it through LoadEml. With an attachment name it
        /// becomes multipart, with one base64 PDF part whose content is what the exported
        /// attachment is later compared with.
        /// </summary>
        private static object Mail(string from, string subject, string attachment = null)
        {
            var body = "Content-Type: text/plain\n\nThe figures.\n";
            if (attachment != null)
            {
                body = "Content-Type: multipart/mixed; boundary=\"B\"\n\n--B\nContent-Type: text/plain\n\nAttached.\n--B\n" +
                       "Content-Type: application/pdf\nContent-Disposition: attachment; filename=\"" + attachment + "\"\nContent-Transfer-Encoding: base64\n\nJVBERi0xLjQK\n--B--\n";
            }
            var eml = Path.Combine(TestSetup.NewFolder(), "mail.eml");
            File.WriteAllText(eml, "From: " + from + "\nTo: Office User <user@example.net>\nSubject: " + subject + "\nDate: Mon, 30 Nov 2026 09:15:00 +0000\nMIME-Version: 1.0\n" + body);
            return Outlook.LoadEml(eml);
        }

        /// <summary>
        /// The FormDriver is made before the button press, so its timer already runs inside any
        /// modal dialog the press opens. It is disposed once the press returns, and the wait for
        /// the export happens off the UI thread.
        /// </summary>
        private void Save(Action<FormDriver> answer = null)
        {
            host.OnUi(() =>
            {
                using (var driver = new FormDriver())
                {
                    answer?.Invoke(driver);
                    host.Ribbon.SaveAsNewDocument(AddinHost.Control("btnSaveAsNewDocument", Explorer));
                }
            });
            host.WaitUntilExported();
        }

        /// <summary>
        /// Takes the text after "VarFilePath:" up to the first comma and turns doubled backslashes
        /// into slashes. For example, "VarFilePath:C:\\T\\d,VarFileName:x" gives "C:/T/d", the
        /// documents folder; its parent holds the metadata folder.
        /// </summary>
        private static string Folder(string line) => line.Substring(line.IndexOf("VarFilePath:") + 12).Split(',')[0].Replace(@"\\", "/");

        [Fact]
        public void SelectedMailsAreSavedWithMetadataAndTagged()
        {
            var subject = "Quarterly report " + id;
            var first = (MailItem)Mail("Ann Sender <ann@example.org>", subject);
            var second = (MailItem)Mail("Bob Writer <bob@example.org>", subject);
            Explorer.Select(first, second);

            Save();

            // Two mails with the same subject get "(1)" and "(2)" in their file names and an
            // upper-case ".MSG", and the names are joined by "||".
            var line = AddinHost.IeeLine(subject + "(1).MSG||" + subject + "(2).MSG");
            Assert.Contains("VarPostType:In", line);
            Assert.Contains("VarFileCount:2}", line);
            var documents = Folder(line);
            var metadata = Path.Combine(Path.GetDirectoryName(documents), "Correspondence temp files");
            Assert.True(File.Exists(Path.Combine(documents, subject + "(1).MSG")));
            Assert.True(File.Exists(Path.Combine(documents, subject + "(2).MSG")));
            Assert.Contains("POST_TYPE\u001fIN\u001e", File.ReadAllText(Path.Combine(metadata, subject + "(1).txt")));
            Assert.Contains("SENDER_NAME\u001fBob Writer\u001e", File.ReadAllText(Path.Combine(metadata, subject + "(2).txt")));
            Assert.Equal(2, File.ReadAllLines(Path.Combine(metadata, "Check In File List.txt")).Length);
            Assert.Equal(Category, first.Categories);
            Assert.Equal(Category, second.Categories);
            // Both mails were tagged, yet the session holds the category only once.
            Assert.Single(Outlook.Session.Categories.Cast<Category>().Where(c => c.Name == Category));
        }

        [Fact]
        public void AskedSaveOptionDecidesWhatIsSaved()
        {
            var subject = "Offer " + id;
            var mail = Mail("Ann Sender <ann@example.org>", subject, "offer-" + id + ".pdf");
            Explorer.Select(mail);

            Save(driver => driver.On<AskMeEveryTime>(form =>
            {
                // Choosing attachments only exports just the PDF, without the mail.
                FormDriver.Find<RadioButton>(form, "rbAttachmentsOnly").Checked = true;
                FormDriver.Click(form, "btnOk");
            }));
            Assert.Equal("%PDF-1.4\n", File.ReadAllText(AddinHost.ExportedFile("offer-" + id + ".pdf")));

            var log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "iee.log");
            // The log's line count before a cancelled save must stay the same, which shows
            // cancelling starts no export.
            var exports = File.ReadAllLines(log).Length;
            Save(driver => driver.On<AskMeEveryTime>(form => FormDriver.Click(form, "btnCancel")));
            Assert.Equal(exports, File.ReadAllLines(log).Length);

            // OK without changing the choice exports the mail itself as .MSG.
            Save(driver => driver.On<AskMeEveryTime>(form => FormDriver.Click(form, "btnOk")));
            Assert.True(File.Exists(AddinHost.ExportedFile(subject + ".MSG")));
        }

        [Fact]
        public void NewMailIsSentFoundInSentItemsExportedAndTagged()
        {
            var mail = (MailItem)Outlook.CreateItem(OlItemType.olMailItem);
            mail.To = "Dana Client <dana@example.com>";
            mail.Subject = "Contract " + id;
            var inspector = Outlook.OpenInspector(mail);
            // For an unsent mail in an inspector, only the send-and-save button shows.
            Assert.True(Ribbon.GetVisible(AddinHost.Control("btnSendAndSaveAsNewDocument", inspector)));
            Assert.False(Ribbon.GetVisible(AddinHost.Control("btnSaveAsNewDocument", inspector)));

            var next = (MailItem)Outlook.CreateItem(OlItemType.olMailItem);
            next.To = "Dana Client <dana@example.com>";
            next.Subject = mail.Subject + " annex";
            var nextInspector = Outlook.OpenInspector(next);

            host.OnUi(() =>
            {
                host.Ribbon.SendAndSaveAsNewDocument(AddinHost.Control("btnSendAndSaveAsNewDocument", inspector));
                // A mail sent while the first is still looked for in Sent Items waits for it.
                host.Ribbon.SendAndSaveAsNewDocument(AddinHost.Control("btnSendAndSaveAsNewDocument", nextInspector));
            });
            // The trailing comma ties the match to the whole file name, so the first mail's
            // subject cannot match the annex mail's line.
            AddinHost.IeeLine("VarFileName:" + next.Subject + ".MSG,");
            host.WaitUntilExported();

            // Single also checks that sending left exactly one copy in Sent Items.
            var sent = Outlook.DefaultStore.SentItems.Items.Cast<MailItem>().Single(m => m.Subject == mail.Subject);
            Assert.True(sent.Sent);
            Assert.Equal(Category, sent.Categories);
            var line = AddinHost.IeeLine("VarFileName:" + mail.Subject + ".MSG,");
            Assert.Contains("VarPostType:Out", line);
            Assert.Contains("VarAttention:Dana Client", line);
            // A sent mail's letter date is its SentOn time with a Z appended.
            Assert.Contains("VarLetterDate:" + sent.SentOn.ToString("yyyy-MM-ddTHH:mm:ssZ"), line);
            var sentInspector = Outlook.OpenInspector(sent);
            // Once a mail has been sent, send-and-save is hidden.
            Assert.False(Ribbon.GetVisible(AddinHost.Control("btnSendAndSaveAsNewDocument", sentInspector)));
            sentInspector.Close();
        }

        [Fact]
        public void SaveOptionChosenInSettingsIsStoredAndUsed()
        {
            // The repository comes from the add-in's own container, so the finally block can put
            // back the ask-every-time option and MSG format that the other tests rely on.
            var repository = ((ThisAddIn)host.AddIn).Container.Resolve<IRepository<ExportSettings>>();
            try
            {
                host.OnUi(() =>
                {
                    using (var driver = new FormDriver())
                    {
                        driver.On<OutlookSettings>(form =>
                        {
                            FormDriver.Find<RadioButton>(form, "rbAttachmentsOnly").Checked = true;
                            FormDriver.Click(form, "btnSave");
                        });
                        host.Ribbon.ShowSettingsDialog(AddinHost.Control("btnSettings", Explorer));
                    }
                });
                // The settings dialog stores the chosen option by name under EmailSaveOptions.
                Assert.Equal("AttachmentsOnly", new WindowsRegistryFacade().Read<string>(AddinHost.SettingsKey, "EmailSaveOptions"));

                var asked = false;
                Explorer.Select(Mail("Ann Sender <ann@example.org>", "Plan " + id, "plan-" + id + ".pdf"));
                // With a stored option the dialog should not open. The step sets asked only if it
                // does, and the attachment is exported directly.
                Save(driver => driver.On<AskMeEveryTime>(form =>
                {
                    asked = true;
                    FormDriver.Click(form, "btnCancel");
                }));

                Assert.False(asked);
                Assert.True(File.Exists(AddinHost.ExportedFile("plan-" + id + ".pdf")));

                // A copy of the stored settings with only the format changed. A TXT export begins
                // with a "From:" line with a tab.
                repository.Save(new OutlookExportSettings((OutlookExportSettings)repository.Get()) { EmailFormat = EmailFormat.TXT });
                Explorer.Select(Mail("Ann Sender <ann@example.org>", "Minutes " + id));
                Save();
                Assert.StartsWith("From:\tAnn Sender", File.ReadAllText(AddinHost.ExportedFile("Minutes " + id + ".TXT")));
            }
            finally
            {
                repository.Save(new OutlookExportSettings((OutlookExportSettings)repository.Get()) { SaveOptions = EmailSaveOptions.AskMeEveryTime, EmailFormat = EmailFormat.MSG });
            }
        }

        [Fact]
        public void SaveButtonsFollowTheSelectionAndTheContextMenu()
        {
            bool Enabled(string control) => Ribbon.GetEnabled(AddinHost.Control(control, Explorer));
            var mail = Mail("Ann Sender <ann@example.org>", "Note " + id);
            var eml = Path.Combine(TestSetup.NewFolder(), "report.eml");
            // A delivery report, sent as multipart/report, must not be offered for saving, and
            // neither must an empty selection.
            File.WriteAllText(eml, "From: postmaster@example.org\nTo: user@example.net\nSubject: Undeliverable\nMIME-Version: 1.0\n" +
                "Content-Type: multipart/report; report-type=delivery-status; boundary=\"R\"\n\n--R\nContent-Type: text/plain\n\nNot delivered.\n--R--\n");
            var report = Outlook.LoadEml(eml);

            Explorer.Select();
            Assert.False(Enabled("btnSaveAsNewDocument"));
            Explorer.Select(report);
            Assert.False(Enabled("btnSaveAsNewDocument"));
            Outlook.ShowItemContextMenu(Explorer);
            Assert.False(Enabled("cmMailItemSave"));

            Explorer.Select(mail);
            Assert.True(Enabled("btnSaveAsNewDocument"));
            Outlook.ShowItemContextMenu(Explorer);
            Assert.True(Enabled("cmMailItemSave"));
            // The context-menu label is asked for with the selection as the control's context.
            Assert.Equal("Save as new document in WELTADOR", Ribbon.GetLabel(AddinHost.Control("cmMailItemSave", Explorer.Selection)));
        }

        [Fact]
        public void AttachmentsOnlyWithoutAttachmentsIsReported()
        {
            var mail = (MailItem)Mail("Ann Sender <ann@example.org>", "Plain " + id);

            // Calls the parser directly. A mail without attachments makes ParseAttachments throw,
            // and the localized message carries the matching key.
            var error = Assert.Throws<OfficeInteropException>(() => new OutlookDocObjectModelParser().ParseAttachments(new[] { mail }));

            Assert.Contains(LocalizedStrings.DlgErrorMsgNoEmailsWithAttachmentsWereSelected, error.LocalizedErrorMessage);
        }
    }
}
