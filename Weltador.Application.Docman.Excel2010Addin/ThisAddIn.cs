namespace Weltador.Application.Docman.Excel2010Addin
{
    using System;

    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.Excel;
    using Microsoft.VisualStudio.Tools.Applications.Runtime;

    using Weltador.Application.Docman.Excel2010Addin.Infrastructure;
    using Weltador.Application.Docman.Excel2010Addin.Interfaces;
    using Weltador.Application.Docman.OfficeAddin.Infrastructure;
    using Weltador.Application.Docman.OfficeAddin.Interfaces;
    using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;
    using System.Security.Permissions;
    using System.Runtime.InteropServices;

    using WF = System.Windows.Forms;

    /// <summary>
    /// This class is the main entry point of the Excel Add-in application.
    /// Here is where the application is initialized and all the
    /// necessary references are made.
    /// </summary>
    [StartupObject(0)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public sealed partial class ThisAddIn : Microsoft.Office.Tools.AddInBase, IExcelThisAddin
    {
        /// <summary>
        /// Stores the Excel Add-in
        /// </summary>
        private IOfficeAddin excelAddin;

        /// <summary>
        /// Stores the Add-in ribbon reference.
        /// </summary>
        private IAddinRibbon AddinRibbon { get; set; }
        
        /// <summary>
        /// Gets the excel application.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Application ExcelApplication { get { return this.Application; } }

        /// <summary>
        /// Stores the reference to the DI wrapper.
        /// </summary>
        public IDependencyInjectionContainer Container { get; set; }

        /// <summary>
        /// The excel addin logging manager.
        /// </summary>
        private ILogManager logManager;

        /// <summary>
        /// Defines the start actions for the add-in
        /// like for example registering events.
        /// </summary>
        /// <param name="sender">called from - optimal even handler parameter</param>
        /// <param name="e">event data - optimal even handler parameter</param>
        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
            var applicationEvents = (AppEvents_Event)this.Application;
            applicationEvents.NewWorkbook += this.OnNewWorkbook;
            applicationEvents.WorkbookOpen += this.OnWorkbookOpen;
            applicationEvents.WorkbookBeforeClose += this.OnWorkbookBeforeClose;
        }
        
        /// <summary>
        /// Shuts down the add-in.
        /// </summary>
        /// <param name="sender">called from - optimal even handler parameter</param>
        /// <param name="e">event data - optimal even handler parameter</param>
        private void ThisAddIn_Shutdown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called when a new document is created.
        /// Changes the UI state.
        /// </summary>
        /// <param name="wb">the excel workbook</param>
        private void OnNewWorkbook(Workbook wb)
        {
            this.EnableDocumentControlsInRibbon();

            this.ComRelease(wb);
        }

        /// <summary>
        /// Enables the document controls in the ribbon.
        /// </summary>
        private void EnableDocumentControlsInRibbon()
        {
            if (!this.AddinRibbon.DocumentControlsAreEnabled)
            {
                this.AddinRibbon.EnableDocumentControls();
            }
        }

        /// <summary>
        /// Called when a document is opened.
        /// Changes the UI state.
        /// </summary>
        /// <param name="wb">the excel workbook</param>
        private void OnWorkbookOpen(Workbook wb)
        {
            this.EnableDocumentControlsInRibbon();

            this.ComRelease(wb);
        }
        
        /// <summary>
        /// Called before a workbook is closed.
        /// Manages the Ribbon state (enabled/disabled).
        /// </summary>
        /// <param name="wb">the excel workbook</param>
        /// <param name="cancel">flag if closing Excel should be cancelled</param>
        private void OnWorkbookBeforeClose(Workbook wb, ref bool cancel)
        {
            if (this.IsLastOpenDocument(wb))
            {
                this.AddinRibbon.DisableDocumentControls();
            }
        }

        /// <summary>
        /// Checks if is the last open document.
        /// </summary>
        /// <param name="wb">the workbook to check</param>
        /// <returns>flag representing if the document is the last one opened</returns>
        private bool IsLastOpenDocument(Workbook wb)
        {
            return wb.Application.Workbooks.Count == 1;
        }

        /// <summary>
        /// Creates the ribbon extensibility object.
        /// </summary>
        /// <returns>the add-in ribbon</returns>
        protected override IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            this.InitializeExcelAddin();
            // After a failed initialization there is no container, and the host gets no ribbon.
            this.AddinRibbon = Container?.Resolve<IAddinRibbon>();

            return this.AddinRibbon as OfficeAddinRibbon;
        }
        
        /// <summary>
        /// Helper method for initializing the excel addin.
        /// </summary>
        private void InitializeExcelAddin()
        {
            try
            {
                this.Container = new ExcelUnityDIContainer(this);
                this.logManager = this.Container.Resolve<ILogManager>();
                this.logManager.Initialize();

                this.excelAddin = this.Container.Resolve<IOfficeAddin>();
                this.excelAddin.SetApplicationType("EXCEL");
            }
            catch (Exception ex)
            {
                if (this.logManager != null)
                {
                    this.logManager.GetLogger("Excel_ThisAddin").LogException(ex.Message, ex);
                }

                WF.MessageBox.Show(ex.Message, "WELTADOR Document Management Add-in For Office");
            }
        }

        /// <summary>
        /// Performs a COM release for the passed object.
        /// If an exception is thrown breaks silently execution.
        /// </summary>
        /// <param name="obj">the object to be released</param>
        private void ComRelease(object obj)
        {
            try
            {
                Marshal.ReleaseComObject(obj);
            }
            catch
            {                
            }
            finally
            {
                obj = null;
            }
        }

        #region VSTO generated code
        /// <summary>
        /// Created by the VSTO runtime, which hands over the factory for the host's objects.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public ThisAddIn(Microsoft.Office.Tools.Excel.ApplicationFactory factory, System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "AddIn", "ThisAddIn")
        {
            Globals.Factory = factory;
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }

        /// <summary>
        /// The custom task panes of the add-in.
        /// </summary>
        internal Microsoft.Office.Tools.CustomTaskPaneCollection CustomTaskPanes;

        /// <summary>
        /// The smart tags of the add-in.
        /// </summary>
        internal Microsoft.Office.Tools.SmartTagCollection VstoSmartTags;

        /// <summary>
        /// The host Excel application.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        internal Microsoft.Office.Interop.Excel.Application Application;

        /// <summary>
        /// Required for move address of "Missing.Value".
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        object missing;

        /// <summary>
        /// Required for designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        protected override void Initialize()
        {
            base.Initialize();
            Application = this.GetHostItem<Microsoft.Office.Interop.Excel.Application>(typeof(Microsoft.Office.Interop.Excel.Application), "Application");
            Globals.ThisAddIn = this;

            WF.Application.EnableVisualStyles();
            this.InitializeCachedData();
            this.InitializeControls();
            this.InitializeComponents();
            this.InitializeData();
        }

        /// <summary>
        /// Required for supporting new Visual Studio Tools for Office host items.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        protected override void FinishInitialization()
        {
            this.InternalStartup();
            this.OnStartup();
        }

        /// <summary>
        /// Required for setting data bindings - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        protected override void InitializeDataBindings()
        {
            this.BeginInitialization();
            this.BindToData();
            this.EndInitialization();
        }

        /// <summary>
        /// Required for setting data bindings - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        private void InitializeCachedData()
        {
            if (this.DataHost == null)
            {
                return;
            }

            if (this.DataHost.IsCacheInitialized)
            {
                this.DataHost.FillCachedData(this);
            }
        }

        /// <summary>
        /// Required for setting data bindings - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        private void InitializeData()
        {
        }

        /// <summary>
        /// Required for setting data bindings - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        private void BindToData()
        {
        }

        /// <summary>
        /// Required method for Design Fidelity - do not remove.
        /// </summary>
        /// <param name="MemberName">unique string id that represents the member to be cached</param>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Diagnostics.DebuggerNonUserCode()]
        private void StartCaching(string MemberName)
        {
            this.DataHost.StartCaching(this, MemberName);
        }

        /// <summary>
        /// Required method for Design Fidelity - do not remove.
        /// </summary>
        /// <param name="MemberName">unique string id that represents the member to be cached</param>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Diagnostics.DebuggerNonUserCode()]
        private void StopCaching(string MemberName)
        {
            this.DataHost.StopCaching(this, MemberName);
        }

        /// <summary>
        /// Required method for Design Fidelity - do not remove.
        /// </summary>
        /// <param name="MemberName">unique string id that represents the member to be cached</param>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Diagnostics.DebuggerNonUserCode()]
        private bool IsCached(string MemberName)
        {
            return this.DataHost.IsCached(this, MemberName);
        }

        /// <summary>
        /// Required for designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        private void BeginInitialization()
        {
            this.BeginInit();
            this.CustomTaskPanes.BeginInit();
            this.VstoSmartTags.BeginInit();
        }
        
        /// <summary>
        /// Required for designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private void EndInitialization()
        {
            this.VstoSmartTags.EndInit();
            this.CustomTaskPanes.EndInit();
            this.EndInit();
        }
        
        /// <summary>
        /// Required for designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        private void InitializeControls()
        {
            this.CustomTaskPanes = ((Microsoft.Office.Tools.Factory)(Globals.Factory)).CreateCustomTaskPaneCollection(null, null, "CustomTaskPanes", "CustomTaskPanes", this);
            this.VstoSmartTags = ((Microsoft.Office.Tools.Factory)(Globals.Factory)).CreateSmartTagCollection(null, null, "VstoSmartTags", "VstoSmartTags", this);
        }

        /// <summary>
        /// Required for designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        private void InitializeComponents()
        {
        }

        /// <summary>
        /// Required method for Design Fidelity - do not remove.
        /// </summary>
        /// <param name="MemberName">unique string id that represents the member to be cached</param>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Diagnostics.DebuggerNonUserCode()]
        private bool NeedsFill(string MemberName)
        {
            return this.DataHost.NeedsFill(this, MemberName);
        }

        /// <summary>
        /// Called when host shuts down - user code may execute after this method
        /// if host defers shut down if it has references to any objects that live in the add-in.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        protected override void OnShutdown()
        {
            this.VstoSmartTags.Dispose();
            this.CustomTaskPanes.Dispose();

            base.OnShutdown();
        }
        #endregion
    }
}
