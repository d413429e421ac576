namespace Weltador.Application.Docman.Word2010Addin
{
    using System;

    using Microsoft.Office.Core;
    using Microsoft.VisualStudio.Tools.Applications.Runtime;

    using Weltador.Application.Docman.OfficeAddin.Infrastructure;
    using Weltador.Application.Docman.OfficeAddin.Interfaces;
    using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;
    using Weltador.Application.Docman.Word2010Addin.Infrastructure;
    using Weltador.Application.Docman.Word2010Addin.Interfaces;

    /// <summary>
    /// This class is the main entry point of the Word Add-in application,
    /// which VSTO loads; it creates the add-in's classes and sets them going.
    /// </summary>
    [StartupObject(0)]
    public sealed partial class ThisAddIn : Microsoft.Office.Tools.AddInBase, IWordThisAddin
    {
        /// <summary>
        /// Gets the word application.
        /// </summary>
        public Microsoft.Office.Interop.Word.Application WordApplication { get { return this.Application; } }

        /// <summary>
        /// Stores the reference to the DI wrapper.
        /// </summary>
        public IDependencyInjectionContainer Container { get; set; }

        /// <summary>
        /// Creates the ribbon extensibility object, after building the add-in's classes.
        /// </summary>
        /// <returns>the add-in ribbon</returns>
        protected override IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            this.Container = new WordUnityDIContainer(this);
            this.Container.Resolve<ILogManager>().Initialize();
            this.Container.Resolve<IOfficeAddin>().SetApplicationType("WORD");

            return this.Container.Resolve<IAddinRibbon>() as OfficeAddinRibbon;
        }

        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
        }

        private void ThisAddIn_Shutdown(object sender, EventArgs e)
        {
        }

        #region VSTO generated code
        /// <summary>
        /// The host Word application.
        /// </summary>
        internal Microsoft.Office.Interop.Word.Application Application;

        /// <summary>
        /// Created by the VSTO runtime, which hands over the factory for the host's objects.
        /// </summary>
        public ThisAddIn(Microsoft.Office.Tools.Word.ApplicationFactory factory, IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "AddIn", "ThisAddIn")
        {
            Globals.Factory = factory;
        }

        protected override void Initialize()
        {
            base.Initialize();
            this.Application = this.GetHostItem<Microsoft.Office.Interop.Word.Application>(typeof(Microsoft.Office.Interop.Word.Application), "Application");
            Globals.ThisAddIn = this;
        }

        protected override void FinishInitialization()
        {
            this.InternalStartup();
            this.OnStartup();
        }

        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }
        #endregion
    }
}
