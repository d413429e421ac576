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
        public static readonly ExcelApplication Excel = new ExcelApplication();

        public ExcelHost() : base(typeof(ThisAddIn).Assembly, Excel)
        {
        }
    }

    /// <summary>The Excel add-in in the Excel stand-in; the tests call the ribbon callbacks as the host does.</summary>
    public class ExcelAddinTests : IClassFixture<ExcelHost>
    {
        private readonly ExcelHost host;
        private ExcelApplication Excel => ExcelHost.Excel;

        public ExcelAddinTests(ExcelHost host)
        {
            this.host = host;
            foreach (var workbook in Excel.Files)
            {
                Excel.Close(workbook);
            }
        }

        private static string NewFile(string content)
        {
            var file = Path.Combine(TestSetup.NewFolder(), "Budget " + Guid.NewGuid().ToString("N").Substring(0, 6) + ".xlsx");
            File.WriteAllText(file, content);
            return file;
        }

        [Fact]
        public void SavedWorkbookIsExportedClosedAndToasted()
        {
            var file = NewFile("figures");
            Excel.Open(file);

            host.OnUi(() => host.Ribbon.SaveAsNewDocument(AddinHost.Control("btnSaveAsNewDocument")));
            AddinHost.WaitFor(() => System.Windows.Forms.Application.OpenForms.OfType<Toast>().Any());
            host.WaitUntilExported();

            var exported = AddinHost.ExportedFile(Path.GetFileName(file));
            Assert.Equal("figures", File.ReadAllText(exported));
            Assert.StartsWith(Path.Combine(host.CheckOut, "Temp"), exported);
            var list = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(exported)), "Correspondence temp files", "Check In File List.txt");
            Assert.Contains(exported, File.ReadAllText(list));
            Assert.Equal(0, Excel.Workbooks.Count);
        }

        [Fact]
        public void NewWorkbookIsExportedOnlyWhenTheUserSavesIt()
        {
            var refused = (ExcelWorkbook)Excel.New();
            host.OnUi(() =>
            {
                using (var driver = new FormDriver())
                {
                    driver.Press("No");
                    host.Ribbon.SaveAsNewDocument(AddinHost.Control("taskBtnFileSaveAsNewDocument"));
                }
            });
            host.WaitUntilExported();
            Assert.Equal(string.Empty, refused.Path);
            Excel.Close(refused);

            var accepted = (ExcelWorkbook)Excel.New();
            host.OnUi(() =>
            {
                using (var driver = new FormDriver())
                {
                    driver.Press("Yes");
                    host.Ribbon.SaveAsNewDocument(AddinHost.Control("taskBtnFileSaveAsNewDocument"));
                }
            });
            host.WaitUntilExported();
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), accepted.Path);
            Assert.True(File.Exists(AddinHost.ExportedFile(accepted.Name)));
            Assert.DoesNotContain(refused.Name + ".xlsx", File.ReadAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "iee.log")));
        }

        [Fact]
        public void ChangedCheckOutFolderIsSavedAndUsedByTheNextExport()
        {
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

            Assert.StartsWith(Path.Combine(folder, "Temp"), AddinHost.ExportedFile(Path.GetFileName(file)));
        }

        [Fact]
        public void ClosingTheLastWorkbookDisablesSaveAndNewEnablesIt()
        {
            bool Enabled() => ((Weltador.Application.Docman.OfficeAddin.Infrastructure.OfficeAddinRibbon)host.Ribbon).GetEnabled(AddinHost.Control("btnSaveAsNewDocument"));
            var first = (Workbook)Excel.New();
            var second = (Workbook)Excel.New();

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
                repository.Save(new ExportSettings(repository.Get()) { Language = "en" });
            }
        }
    }
}
