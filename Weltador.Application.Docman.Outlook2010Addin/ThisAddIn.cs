using System;

using Microsoft.Office.Tools.Outlook;

using Weltador.Application.Docman.Outlook2010Addin.Infrastructure;
using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;
using Weltador.Application.Docman.OfficeAddin.Interfaces;
using Weltador.Application.Docman.OfficeAddin.Infrastructure;
using Weltador.Application.Docman.Outlook2010Addin.Interfaces;

namespace Weltador.Application.Docman.Outlook2010Addin
{
    public partial class ThisAddIn : Microsoft.Office.Tools.Outlook.OutlookAddInBase, IOutlookThisAddin
    {
        /// <summary>
        /// Stores the reference to the DI wrapper.
        /// </summary>
        public IDependencyInjectionContainer Container { get; set; }

        /// <summary>
        /// The Outlook add-in's logging manager.
        /// </summary>
        private ILogManager logManager;

        /// <summary>
        /// Stores the Outlook add-in.
        /// </summary>
        private IOfficeAddin outlookAddin;

        /// <summary>
        /// Follows Outlook's windows and keeps the ribbon's state in step with them.
        /// </summary>
        private IUIManager addinUIManager;

        /// <summary>
        /// Exposes the host's Application so code resolved through the container can reach Outlook
        /// through the IOutlookThisAddin interface without holding this class.
        /// </summary>
        public Microsoft.Office.Interop.Outlook.Application OutlookApplication
        {
            // This is getter to Outlook interface DI of Weltador.Application.Docman.OfficeAddin.Infrastructure.OfficeAddin
            get { return this.Application; }
        }

        /// <summary>
        /// Runs after CreateRibbonExtensibilityObject, so the container and the fields it fills are
        /// already set here. If InitializeOutlookAddin failed, addinUIManager can still be null and
        /// the add-in then follows no windows.
        /// </summary>
        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            // Starts the UI before the integration is given the Outlook instance, so UI code that
            // runs inside this call cannot yet see CurrentOutlookApplicationInstance.
            addinUIManager?.StartManagingUI();

            // Indirectly required, because WELTADOR.DOCMAN add-in needs to know the current Outlook instance
            if (outlookAddin is OutlookAddin)
                (outlookAddin as OutlookAddin).CurrentOutlookApplicationInstance = Application;

        }

        /// <summary>
        /// Left empty; any cleanup placed here would not be reached when Outlook closes.
        /// </summary>
        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
            // Note: Outlook no longer raises this event. If you have code that 
            //    must run when Outlook shuts down, see 
            //    http://go.microsoft.com/fwlink/?LinkId=506785
        }

        /// <summary>
        /// Called from FinishInitialization in the designer file, which raises OnStartup right
        /// after, so both handlers must be attached here.
        /// </summary>
        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }

        /// <summary>
        /// The ribbon object is requested before Startup fires, so this override is the first point
        /// where the container can be built.
        /// </summary>
        protected override Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            // CreateRibbonExtensibilityObject is executed at an earlier stage than the 
            // private void ThisAddIn_Startup(object sender, System.EventArgs e) method inside this class.
            // Therefore deferring DI initialization to an earlier stage which takes place here.
            InitializeOutlookAddin();

            // The "as" cast returns null when the registered IAddinRibbon is not an
            // OutlookAddinRibbon, and the host then gets no ribbon; it gets none either when
            // Container is still null after a failed initialization.
            return Container?.Resolve<IAddinRibbon>() as OutlookAddinRibbon;
        }

        /// <summary>
        /// Fills Container, logManager, outlookAddin and addinUIManager in that order. A failure
        /// leaves every later field unset, and the host keeps loading the add-in.
        /// </summary>
        private void InitializeOutlookAddin()
        {
            // Any exception is caught so the host does not drop the add-in during ribbon creation.
            // The user sees the message box instead.
            try
            {
                // DI initialization
                Container = new OutlookUnityDIContainer(this);
                // The logger is resolved first so that failures in the later resolutions can still
                // be logged.
                logManager = Container.Resolve<ILogManager>();
                outlookAddin = Container.Resolve<IOfficeAddin>();
                addinUIManager = Container.Resolve<IUIManager>();

                // This using defines whether the binary is for Excel or else for other target application, Outlook, PowerPoint, Word
                outlookAddin.SetApplicationType("OUTLOOK");
            }
            catch (Exception ex)
            {
                // logManager is null when the container or the logger itself failed, and the error
                // is then only shown, not logged.
                if (logManager != null)
                    logManager.GetLogger("Outlook_ThisAddin").LogException(ex.Message, ex);

                // Ex. Relevant when add-in is in process to be installed at the 1st time, etc.
                System.Windows.Forms.MessageBox.Show(ex.Message, "WELTADOR Document Management Outlook Add-in");
            }

        }
    }
}
