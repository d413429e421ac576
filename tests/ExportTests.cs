/*
 * Runs the export end to end on real folders, with no dialogs. Each test builds export settings, a
 * DocumentWriter over an IO facade and a DefaultIEECommunicationProvider, then drives
 * SaveAndPerformActions through Export, which gathers the progress states the provider reports. It
 * then reads what the export left behind: the copied documents, the metadata and check-in list
 * files, and the launch. The launch is seen either as the line the executable appends to iee.log
 * or as the URL a RecordingLauncher captured. The last test calls SetAttentionAndLetterDate on its
 * own and reads the static values it sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using Weltador.Application.Docman.OfficeAddinDomain.Infrastructure;
using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;

namespace Weltador.Application.Docman.Tests
{
    /// <summary>
    /// The export: DocumentWriter over an IO facade writes under the check-out folder's
    /// Temp/&lt;random&gt;/, then DefaultIEECommunicationProvider hands the files to the IEE.
    /// </summary>
    public class ExportTests
    {
        /// <summary>
        /// Unit sits between a metadata key and its value in the written text files, as in
        /// FILE_NAME, Unit, then the path.
        /// </summary>
        private const char Unit = (char)31;
        /// <summary>
        /// Record ends each key/value pair. In the check-in list a newline follows it, so each
        /// exported file takes exactly one line: two mails give two lines.
        /// </summary>
        private const char Record = (char)30;

        /// <summary>
        /// Starts nothing and only records. Each call stores the path and arguments joined, so a
        /// test can read the exact URL the provider built. Launch and HelpLaunch both append to the
        /// same list.
        /// </summary>
        internal class RecordingLauncher : ILauncher
        {
            public readonly List<string> Launched = new List<string>();
            public void Launch(string urlOrPath, string arguments = "") { Launched.Add(urlOrPath + arguments); }
            public void HelpLaunch(string urlOrPath, string arguments = "") { Launched.Add(urlOrPath + arguments); }
        }

        /// <summary>
        /// The progress handler casts each UserState to LocalizedStrings, so every report the
        /// provider makes must carry one or the cast throws. The list keeps the states in the order
        /// the handler received them.
        /// </summary>
        private static List<LocalizedStrings> Export(DefaultIEECommunicationProvider provider, params Document[] documents)
        {
            var statuses = new List<LocalizedStrings>();
            // WorkerReportsProgress has to be true, otherwise BackgroundWorker.ReportProgress
            // throws InvalidOperationException as soon as the provider reports.
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            worker.ProgressChanged += (s, e) => statuses.Add((LocalizedStrings)e.UserState);
            provider.SaveAndPerformActions(documents, worker);
            return statuses;
        }

        [Fact]
        public void OfficeDocumentIsCopiedListedAndHandedToTheIeeByPath()
        {
            var checkOut = TestSetup.NewFolder();
            // The source workbook sits in its own folder, apart from checkOut, so the later search
            // under checkOut/Temp can only find the copy the writer made.
            var workbook = Path.Combine(TestSetup.NewFolder(), "Budget 2027.xlsx");
            File.WriteAllText(workbook, "figures");
            var settings = new ExportSettings
            {
                LocalCheckOutPath = checkOut,
                EnterpriseExplorerIsClickOnceDeployed = false,
                EnterpriseExplorerPath = Path.Combine(TestSetup.OutputFolder, "iee.exe"),
            };
            var saved = false;
            // SaveAsMethod only sets a flag, so the assertion on saved proves that the provider
            // called it during the export.
            var document = new OfficeDocument { FilePath = workbook, FileName = "Budget 2027", FileExtension = ".xlsx", SaveAsMethod = () => saved = true };
            var provider = new DefaultIEECommunicationProvider(new DocumentWriter(new OfficeAddinIOFacade(settings)), settings, new WebLauncher(), new ExeLauncher(), new RandomFolderGenerator());

            var statuses = Export(provider, document);

            Assert.True(saved);
            Assert.Equal(new[]
            {
                LocalizedStrings.ThreadOpGenerateTempFolderStructure,
                LocalizedStrings.ThreadOpWritingFilesToDisk,
                LocalizedStrings.ThreadOpLaunchingWELTADOREnterpExplorer,
                LocalizedStrings.ThreadOpCompletingRequest,
            }, statuses.ToArray());
            // Single fails on zero or several folders, so it also checks that one export makes
            // exactly one random folder, named as provider.RandomFolder.
            var random = Directory.GetDirectories(Path.Combine(checkOut, "Temp")).Single();
            Assert.Equal(provider.RandomFolder, Path.GetFileName(random));
            var copy = Path.Combine(random, "Office Add-In temp files", "Budget 2027.xlsx");
            Assert.Equal("figures", File.ReadAllText(copy));
            // For an office document the check-in list holds one FILE_NAME pair with the full path
            // of the copy, not of the source.
            Assert.Equal("FILE_NAME" + Unit + copy + Record + Environment.NewLine,
                File.ReadAllText(Path.Combine(random, "Correspondence temp files", "Check In File List.txt")));

            var log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "iee.log");
            // The line is picked by the random folder name, so lines from other exports in the
            // same log are ignored. WaitFor polls because the started process writes after the
            // call returns.
            var line = WaitFor(() => File.Exists(log) ? File.ReadAllLines(log).LastOrDefault(l => l.Contains(provider.RandomFolder)) : null);
            Assert.StartsWith("?$action=SetupSourceInfo{", line);
            Assert.Contains("VarFileName:Budget 2027.xlsx", line);
            Assert.Contains("VarTitle:Budget 2027", line);
            // The file name carries its extension while the title does not.
            Assert.Contains("VarFileCount:1}", line);
        }

        [Fact]
        public void MailsAreSavedWithMetadataAndTheUrlNamesThem()
        {
            var checkOut = TestSetup.NewFolder();
            // With ClickOnce on, the URL goes to the web launcher. The assertion below shows that
            // only the scheme, host and port of EntrepriseExplorerURL are kept and a fixed
            // assistant path replaces the rest.
            var settings = new OutlookExportSettings
            {
                LocalCheckOutPath = checkOut,
                EnterpriseExplorerIsClickOnceDeployed = true,
                EntrepriseExplorerURL = "https://iee.example:8443/anything",
            };
            // The received time has no time zone. The metadata expects the same clock time with a
            // Z appended, so no zone shift is applied.
            var received = new DateTime(2026, 11, 30, 9, 15, 0);
            // Each call builds a new document. SaveAsMethod writes "mail " plus the save type, so
            // the file content shows which SaveAsType reached the save. The padded MessageBody
            // checks that the body is trimmed.
            OutlookDocument Mail(string name) => new OutlookDocument
            {
                FileName = name,
                FileExtension = ".msg",
                Subject = "Offer",
                PostType = EmailPostType.IN,
                SenderName = "Ann Sender",
                ReceivedTime = received,
                MessageBody = "  Hello  ",
                SaveAsMethod = (path, type) => File.WriteAllText(path, "mail " + type),
                SaveAsType = "olMSG",
            };
            var web = new RecordingLauncher();
            // A second recording launcher takes the executable's place, so nothing is started in
            // either launch mode.
            var provider = new DefaultIEECommunicationProvider(new DocumentWriter(new OutlookAddinIOFacade(settings)), settings, web, new RecordingLauncher(), new RandomFolderGenerator());

            // The second name holds an apostrophe and a '#', the characters the URL encoding has
            // to protect.
            Export(provider, Mail("Offer"), Mail("Client's offer #2"));

            var random = Directory.GetDirectories(Path.Combine(checkOut, "Temp")).Single();
            var documents = Path.Combine(random, "Office Add-In temp files");
            Assert.Equal("mail olMSG", File.ReadAllText(Path.Combine(documents, "Offer.msg")));
            Assert.True(File.Exists(Path.Combine(documents, "Client's offer #2.msg")));
            // The metadata file for each mail is named after its FileName, with .txt.
            var metadata = File.ReadAllText(Path.Combine(random, "Correspondence temp files", "Offer.txt"));
            Assert.StartsWith("FILE_NAME" + Unit + Path.Combine(documents, "Offer.msg") + Record, metadata);
            Assert.Contains("POST_TYPE" + Unit + "IN" + Record, metadata);
            Assert.Contains("RECEIVED_DATE_STD" + Unit + "2026-11-30T09:15:00Z" + Record, metadata);
            Assert.Contains("MESSAGE_BODY" + Unit + "Hello" + Record, metadata);
            Assert.Equal(2, File.ReadAllLines(Path.Combine(random, "Correspondence temp files", "Check In File List.txt")).Length);

            // Single means both mails go into one launch, not one launch each.
            var url = web.Launched.Single();
            Assert.StartsWith("https://iee.example:8443/main/ifsapplications/web/assistant/CreateDocumentUsingAddin/CreateDocumentAssistant?$action=SetupSourceInfo{VarFilePath:'", url);
            // Each value is percent-encoded, with its quote doubled, so that it stays one value.
            Assert.DoesNotContain("#", url);
            // File names with extensions are joined by "||" and titles by ",". PostType IN becomes
            // "In" and the attention is the sender name. The '#' appears only encoded, so it
            // cannot cut the URL short as a fragment.
            Assert.Contains("VarFileName:'" + Uri.EscapeDataString("Offer.msg||Client''s offer #2.msg") + "',VarTitle:'" + Uri.EscapeDataString("Offer,Client''s offer #2")
                + "',VarPostType:'In',VarLetterDate:'" + Uri.EscapeDataString("2026-11-30T09:15:00Z") + "',VarAttention:'Ann%20Sender',VarFileCount:2}", url);
        }

        [Fact]
        public void SentMailNamesItsRecipientsAsAttention()
        {
            // For an outgoing mail the attention joins the To and Cc names with ";" and the letter
            // date comes from SentTime, not ReceivedTime.
            var document = new OutlookDocument { PostType = EmailPostType.OUT, ToReceiverNames = "Bo", CcReceiverNames = "Cy", SentTime = new DateTime(2026, 12, 1, 8, 0, 0) };

            document.SetAttentionAndLetterDate();

            // The results are read from static members of OutlookDocument, so each call overwrites
            // what an earlier document set.
            Assert.Equal("Out", OutlookDocument.DocPostType);
            Assert.Equal("Bo;Cy", OutlookDocument.Attention);
            Assert.Equal("2026-12-01T08:00:00Z", OutlookDocument.LetterDate);
        }

        /// <summary>
        /// Tries up to 100 times, 100 ms apart, about ten seconds in all. It returns the first
        /// value that is not null and throws TimeoutException if none comes.
        /// </summary>
        private static string WaitFor(Func<string> read)
        {
            for (var i = 0; i < 100; i++)
            {
                var value = read();
                if (value != null)
                {
                    return value;
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("The IEE stand-in wrote nothing.");
        }
    }
}
