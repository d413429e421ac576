using System;
using System.IO;
using Xunit;
using Weltador.Application.Docman.OfficeAddinLocalization.Infrastructure;
using Weltador.Application.Docman.OfficeAddinLocalization.Interfaces;

// The tests share Mono's registry and the user's home folder, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Weltador.Application.Docman.Tests
{
    /// <summary>
    /// Builds the program's own classes as its DI containers join them.
    /// </summary>
    public static class TestSetup
    {
        public static string OutputFolder => AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// The UI thread, with its message loop, that a host such as Office gives the add-ins.
        /// Mono's WinForms posts every SynchronizationContext callback, such as a background
        /// worker's end, to the thread that first used WinForms, so this thread is started before
        /// any test runs.
        /// </summary>
        public static System.Windows.Forms.Control Ui { get; private set; }

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void StartUiThread()
        {
            var ready = new System.Threading.ManualResetEvent(false);
            var thread = new System.Threading.Thread(() =>
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Windows.Forms.WindowsFormsSynchronizationContext());
                Ui = new System.Windows.Forms.Control();
                Ui.CreateControl();
                ready.Set();
                System.Windows.Forms.Application.Run();
            });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
        }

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
