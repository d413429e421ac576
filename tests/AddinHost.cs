using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Microsoft.Office.Core;
using Microsoft.Office.Tools;
using Microsoft.Win32;
using System.ComponentModel;
using Weltador.Application.Docman.OfficeAddin.Infrastructure;
using Weltador.Application.Docman.OfficeAddin.Interfaces;
using Weltador.Application.Docman.OfficeAddinDomain.Infrastructure;
using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;

namespace Weltador.Application.Docman.Tests
{
    /// <summary>
    /// An add-in started by the VSTO stand-in in a host's application object, with its ribbon
    /// loaded, as OfficeHost starts it. The settings point at the IEE stand-in by path and at a
    /// fresh check-out folder. VSTO's Globals take one add-in per process, so a test class shares
    /// one such host.
    /// </summary>
    public class AddinHost : IDisposable
    {
        public const string SettingsKey = "Software.WELTADOR.Document Management.Settings";

        public OfficeRibbon Ribbon { get; private set; }
        public AddInBase AddIn { get; private set; }
        public readonly string CheckOut = TestSetup.NewFolder();
        private readonly string translation = Path.Combine(TestSetup.OutputFolder, "AppData", "DocmanOfficeAddin_de.xml");

        public AddinHost(Assembly addIn, object application)
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\WELTADOR", false);
            var registry = new WindowsRegistryFacade();
            registry.Write(SettingsKey, "IsClickOnceDeployed", "NO");
            registry.Write(SettingsKey, "IeePath", Path.Combine(TestSetup.OutputFolder, "iee.exe"));
            registry.Write(SettingsKey, "DocumentFolder", CheckOut);
            File.WriteAllText(translation, "<TextTranslation language=\"de\"><Attribute name=\"BtnSettings\"><Text>Einstellungen</Text></Attribute></TextTranslation>");

            OnUi(() =>
            {
                AddIn = VstoRuntime.Load(addIn, application);
                Ribbon = (OfficeRibbon)VstoRuntime.CreateRibbon(AddIn);
                Ribbon.Ribbon_Load(new RibbonTests.RibbonUI());
                VstoRuntime.Start(AddIn);
            });
        }

        /// <summary>Runs the action on the host's UI thread, as Office calls the add-in, and waits for it.</summary>
        public void OnUi(Action action)
        {
            Exception failure = null;
            TestSetup.Ui.Invoke(new Action(() =>
            {
                try
                {
                    action();
                }
                catch (Exception exception)
                {
                    failure = exception;
                }
            }));
            if (failure != null)
            {
                throw new TargetInvocationException(failure);
            }
        }

        public static IRibbonControl Control(string id, object context = null) => new RibbonTests.Control(id, context);

        /// <summary>Waits for the IEE stand-in's line that holds the text.</summary>
        public static string IeeLine(string text)
        {
            var log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "iee.log");
            return WaitFor(() => File.Exists(log) ? File.ReadAllLines(log).LastOrDefault(l => l.Contains(text)) : null);
        }

        /// <summary>Waits for the IEE stand-in's line that names the file, and gives the exported file's path.</summary>
        public static string ExportedFile(string fileName)
        {
            var line = IeeLine("VarFileName:" + fileName + ",");
            var path = line.Substring(line.IndexOf("VarFilePath:") + "VarFilePath:".Length);
            return path.Substring(0, path.IndexOf(",VarFileName")).Replace(@"\\", "/");
        }

        public static T WaitFor<T>(Func<T> read, int seconds = 15)
        {
            var deadline = DateTime.Now.AddSeconds(seconds);
            T value;
            while ((value = read()) == null || value.Equals(false))
            {
                if (DateTime.Now > deadline)
                {
                    throw new TimeoutException();
                }
                Thread.Sleep(100);
            }
            return value;
        }

        /// <summary>Waits until the add-in's export, which runs on a background worker, has ended.</summary>
        public void WaitUntilExported()
        {
            var container = (IDependencyInjectionContainer)AddIn.GetType().GetProperty("Container").GetValue(AddIn);
            var addin = container.Resolve<IOfficeAddin>();
            for (var type = addin.GetType(); type != null; type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(f => f.FieldType == typeof(BackgroundWorker)))
                {
                    var worker = (BackgroundWorker)field.GetValue(addin);
                    WaitFor(() => !worker.IsBusy);
                }
            }
            // Mono runs one toast's loop at a time: a toast shown while another is open stays open.
            WaitFor(() => !System.Windows.Forms.Application.OpenForms.OfType<OfficeAddinCommonUI.UserInterface.Toast>().Any());
        }

        public void Dispose()
        {
            OnUi(() => VstoRuntime.Shutdown(AddIn));
            File.Delete(translation);
        }
    }
}
