/*
 * Runs the Excel and Word add-ins inside an AddinHost and calls their ribbon callbacks, then
 * checks export, closing, messages, settings and ribbon state. ExcelHost and WordHost each tie one
 * add-in assembly to a static application object. DocumentAddinJobs holds the tests that both
 * hosts share and receives its host as an xUnit class fixture, so one host serves all the tests of
 * a class. A typical job opens a file, calls a callback on the host's UI thread and waits for the
 * export worker and the toasts. It then reads the exported path back from the line that the IEE
 * program appends to iee.log.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Xunit;
using Weltador.Application.Docman.Excel2010Addin;
using Weltador.Application.Docman.OfficeAddinCommonUI.UserInterface;
using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using Weltador.Application.Docman.OfficeAddinStorage.Interfaces;

namespace Weltador.Application.Docman.Tests
{
    public class ExcelHost : AddinHost
    {
        /// <summary>
        /// This is static so that the fixture constructor and the test class use the same
        /// application object that the add-in was loaded into.
        /// </summary>
        public static readonly ExcelApplication Excel = new ExcelApplication();

        public ExcelHost() : base(typeof(ThisAddIn).Assembly, Excel)
        {
        }
    }

    public class WordHost : AddinHost
    {
        public static readonly Microsoft.Office.Interop.Word.WordApplication Word = new Microsoft.Office.Interop.Word.WordApplication();

        public WordHost() : base(typeof(Weltador.Application.Docman.Word2010Addin.ThisAddIn).Assembly, Word)
        {
        }
    }

    /// <summary>The Word add-in in the Word stand-in.</summary>
    public class WordAddinTests : DocumentAddinJobs<WordHost>
    {
        public WordAddinTests(WordHost host) : base(host, WordHost.Word, ".docx")
        {
        }

        [Fact]
        public void WithNoDocumentOpenTheUserIsToldThatNoDocumentIsOpen()
        {
            string message = null;
            host.OnUi(() =>
            {
                using (var driver = new FormDriver())
                {
                    // Press answers the message box with OK and captures its text. The driver is
                    // disposed before OnUi returns, so its handlers cover only this one callback.
                    driver.Press("OK", text => message = text);
                    host.Ribbon.SaveAsNewDocument(AddinHost.Control("btnSaveAsNewDocument"));
                }
            });

            // With no document open, the save callback reports a two-line message, and each line
            // ends with Environment.NewLine.
            Assert.Equal("The add-in could not export the document from Office." + Environment.NewLine + "No document is open." + Environment.NewLine, message);
        }

        [Fact]
        public void WhenTheIeeCannotBeStartedTheUserIsToldAndTheDocumentStaysOpen()
        {
            // The settings repository is taken from the add-in's own container, so the test can
            // point the IEE path at a missing file and put the old path back afterwards.
            var repository = ((Weltador.Application.Docman.Word2010Addin.ThisAddIn)host.AddIn).Container.Resolve<IRepository<ExportSettings>>();
            var iee = repository.Get().EnterpriseExplorerPath;
            WordHost.Word.Open(NewFile("letter"));
            string message = null;
            FormDriver driver = null;
            try
            {
                // A fresh folder holds no iee.exe, so starting the program from this path fails.
                repository.Save(new ExportSettings(repository.Get()) { EnterpriseExplorerPath = Path.Combine(TestSetup.NewFolder(), "iee.exe") });
                host.OnUi(() =>
                {
                    // The driver is created inside OnUi but disposed later, also on the UI thread,
                    // because the message arrives only after the callback has returned. WaitFor
                    // polls message until the reply handler has set it.
                    driver = new FormDriver().Press("OK", text => message = text);
                    host.Ribbon.SaveAsNewDocument(AddinHost.Control("btnSaveAsNewDocument"));
                });
                AddinHost.WaitFor(() => message);
            }
            finally
            {
                host.OnUi(() => driver?.Dispose());
                // The original path is restored even when a step fails, because the host and its
                // registry settings serve every other test in the class.
                repository.Save(new ExportSettings(repository.Get()) { EnterpriseExplorerPath = iee });
            }

            // This message joins its two parts with a bare \n, not with Environment.NewLine as the
            // no-document message does.
            Assert.StartsWith("Communication with WELTADOR Enterprise Explorer failed.\nWELTADOR Document Management Office add-in was unable to launch WELTADOR Enterprise Explorer from the path in the settings: ", message);
            // The document is still open: the count is one, not zero as it is after a successful
            // export.
            Assert.Equal(1, WordHost.Word.Count);
        }
    }

    /// <summary>
    /// The jobs that the Excel and Word add-ins share, through ThisAddIn started by the VSTO
    /// stand-in in the host's application object and the ribbon callbacks, as the host calls them.
    /// </summary>
    public abstract class DocumentAddinJobs<THost> : IClassFixture<THost> where THost : AddinHost
    {
        protected readonly THost host;
        /// <summary>
        /// This is the host application's document list, through which the tests open, create,
        /// close and count documents.
        /// </summary>
        private readonly Microsoft.Office.Tools.HostFiles files;
        private readonly string extension;

        protected DocumentAddinJobs(THost host, Microsoft.Office.Tools.HostFiles files, string extension)
        {
            this.host = host;
            this.files = files;
            this.extension = extension;
            // xUnit builds the test class again for each test, so this loop closes any documents
            // that an earlier test left in the shared host, and the counts start from zero.
            foreach (var file in files.Files)
            {
                files.Close(file);
            }
        }

        protected string NewFile(string content)
        {
            // Worked example: with .xlsx this gives "Budget " plus the first six hex digits of a
            // new GUID, such as Budget 3f9a1c.xlsx, in a fresh folder. The unique name keeps
            // IeeLine from matching a line that an earlier test wrote.
            var file = Path.Combine(TestSetup.NewFolder(), "Budget " + Guid.NewGuid().ToString("N").Substring(0, 6) + extension);
            File.WriteAllText(file, content);
            return file;
        }

        [Fact]
        public void SavedDocumentIsExportedClosedAndToasted()
        {
            var file = NewFile("figures");
            files.Open(file);

            host.OnUi(() =>
            {
                host.Ribbon.SaveAsNewDocument(AddinHost.Control("btnSaveAsNewDocument"));
                // A second click while the export runs starts nothing.
                host.Ribbon.SaveAsNewDocument(AddinHost.Control("btnSaveAsNewDocument"));
            });
            // The toast shows that the export has started. WaitUntilExported then waits for the
            // worker to finish and for the toast to close.
            AddinHost.WaitFor(() => System.Windows.Forms.Application.OpenForms.OfType<Toast>().Any());
            host.WaitUntilExported();

            var exported = AddinHost.ExportedFile(Path.GetFileName(file));
            Assert.Equal("figures", File.ReadAllText(exported));
            Assert.StartsWith(Path.Combine(host.CheckOut, "Temp"), exported);
            // Two folders above the exported file, a folder named Correspondence temp files holds
            // the check-in list, and that list must contain the exported path.
            var list = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(exported)), "Correspondence temp files", "Check In File List.txt");
            Assert.Contains(exported, File.ReadAllText(list));
            // A successful export closes the document, so none is left open.
            Assert.Equal(0, files.Count);
        }

        [Fact]
        public void NewDocumentIsExportedOnlyWhenTheUserSavesIt()
        {
            // New gives an unsaved document, and the check below shows that its Path is empty.
            var refused = files.New();
            host.OnUi(() =>
            {
                using (var driver = new FormDriver())
                {
                    // Answering No to the save prompt leaves the document unsaved and exports
                    // nothing.
                    driver.Press("No");
                    host.Ribbon.SaveAsNewDocument(AddinHost.Control("taskBtnFileSaveAsNewDocument"));
                }
            });
            host.WaitUntilExported();
            Assert.Equal(string.Empty, refused.Path);
            files.Close(refused);

            var accepted = files.New();
            host.OnUi(() =>
            {
                using (var driver = new FormDriver())
                {
                    // Answering Yes saves the new document into the Personal folder, and the
                    // document is then exported.
                    driver.Press("Yes");
                    host.Ribbon.SaveAsNewDocument(AddinHost.Control("taskBtnFileSaveAsNewDocument"));
                }
            });
            host.WaitUntilExported();
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), accepted.Path);
            Assert.True(File.Exists(AddinHost.ExportedFile(accepted.Name)));
            // The refused document's name, with its extension, never reaches the IEE log.
            Assert.DoesNotContain(refused.Name + extension, File.ReadAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "iee.log")));
        }
    }

    /// <summary>The Excel add-in in the Excel stand-in; the tests call the ribbon callbacks as the host does.</summary>
    public class ExcelAddinTests : DocumentAddinJobs<ExcelHost>
    {
        private ExcelApplication Excel => ExcelHost.Excel;

        public ExcelAddinTests(ExcelHost host) : base(host, ExcelHost.Excel, ".xlsx")
        {
        }

        [Fact]
        public void ChangedCheckOutFolderIsSavedAndUsedByTheNextExport()
        {
            // The old check-out folder has no Temp folder yet, as when nothing was exported before the change.
            var oldTemp = Path.Combine(host.CheckOut, "Temp");
            if (Directory.Exists(oldTemp))
            {
                Directory.Delete(oldTemp, true);
            }
            // The new folder is typed into the settings form. Saving writes it to the
            // DocumentFolder value under the key that AddinHost fills.
            var folder = TestSetup.NewFolder();
            host.OnUi(() =>
            {
                using (var driver = new FormDriver())
                {
                    driver.On<OfficeSettings>(form =>
                    {
                        FormDriver.Type(form, "txtLocalCheckOutPath", folder);
                        FormDriver.Click(form, "btnSave");
                    });
                    host.Ribbon.ShowSettingsDialog(AddinHost.Control("btnSettings"));
                }
            });
            Assert.Equal(folder, new OfficeAddinDomain.Infrastructure.WindowsRegistryFacade().Read<string>(AddinHost.SettingsKey, "DocumentFolder"));

            var file = NewFile("plan");
            Excel.Open(file);
            host.OnUi(() => host.Ribbon.SaveAsNewDocument(AddinHost.Control("btnSaveAsNewDocument")));
            host.WaitUntilExported();

            // The next export must land under the new folder's Temp folder and not under the old
            // one.
            Assert.StartsWith(Path.Combine(folder, "Temp"), AddinHost.ExportedFile(Path.GetFileName(file)));
        }

        [Fact]
        public void ClosingTheLastWorkbookDisablesSaveAndNewEnablesIt()
        {
            // This local function reads the save button's enabled state. The ribbon is cast to
            // OfficeAddinRibbon, the type that declares GetEnabled.
            bool Enabled() => ((Weltador.Application.Docman.OfficeAddin.Infrastructure.OfficeAddinRibbon)host.Ribbon).GetEnabled(AddinHost.Control("btnSaveAsNewDocument"));
            var first = (Workbook)Excel.New();
            var second = (Workbook)Excel.New();

            // Closing one of two workbooks keeps the button enabled. Closing the last one disables
            // it, and a new workbook enables it again.
            first.Close(null, null, null);
            Assert.True(Enabled());
            second.Close(null, null, null);
            Assert.False(Enabled());
            Excel.New();
            Assert.True(Enabled());
        }

        [Fact]
        public void LanguageChosenInSettingsChangesTheLabels()
        {
            var repository = ((ThisAddIn)host.AddIn).Container.Resolve<IRepository<ExportSettings>>();
            try
            {
                host.OnUi(() =>
                {
                    using (var driver = new FormDriver())
                    {
                        driver.On<OfficeSettings>(form =>
                        {
                            // Deutsch is the display name for de. The translation file written by
                            // AddinHost has text only for the settings button, so the About label
                            // stays in English.
                            FormDriver.Find<ComboBox>(form, "ddLanguage").SelectedItem = "Deutsch";
                            FormDriver.Click(form, "btnSave");
                        });
                        host.Ribbon.ShowSettingsDialog(AddinHost.Control("btnSettings"));
                    }
                });

                Assert.Equal("Einstellungen", host.Ribbon.GetLabel(AddinHost.Control("btnSettings")));
                Assert.Equal("About", host.Ribbon.GetLabel(AddinHost.Control("btnAbout")));
            }
            finally
            {
                // The language goes back to en, so the other tests in the class see English
                // labels.
                repository.Save(new ExportSettings(repository.Get()) { Language = "en" });
            }
        }
    }
}
