/*
 * Shared base for the add-in's ribbons. It keeps the IRibbonUI handed over in Ribbon_Load, routes
 * each button callback to the IOfficeAddin through ShowAddinErrorsOf, and reads embedded resources
 * for the custom UI XML. Enabling or disabling the document controls sets
 * DocumentControlsAreEnabled and then invalidates each id from ControlIds, so that Office queries
 * the derived class's callbacks again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Weltador.Application.Docman.OfficeAddin.Interfaces;
using Weltador.Application.Docman.OfficeAddin.Properties;
using Weltador.Application.Docman.OfficeAddinDomain.Exceptions;
using Weltador.Application.Docman.OfficeAddinLocalization.Interfaces;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;

namespace Weltador.Application.Docman.OfficeAddin.Infrastructure
{
    /* This is the abstract class for every Office Ribbon implementation.
       * Since different Office Apps need a different XML for their Ribbon customization, we need different Ribbon implementations to be able to customize our Ribbon.
       * Since there's no way to inherit XML - each new Ribbon implementation will have its own XML file that will describe its UI.
     */
    [ComVisible(true)]
    public abstract class OfficeRibbon : IRibbonExtensibility, IAddinRibbon
    {
        /// <summary>
        /// Null until Office calls Ribbon_Load; RefreshUI does nothing before then.
        /// </summary>
        public IRibbonUI Ribbon { get; set; }
        protected IOfficeAddin OfficeAddin { get; private set; }
        protected ILocalizationService LocalizationService { get; private set; }

        protected abstract IEnumerable<string> ControlIds { get; }
        public bool DocumentControlsAreEnabled { get; private set; }

        protected OfficeRibbon(IOfficeAddin officeAddin, ILocalizationService localizationService)
        {
            OfficeAddin = officeAddin;
            LocalizationService = localizationService;
            DocumentControlsAreEnabled = true;
        }
        

        public abstract String GetCustomUI(string ribbonID);

        public void Ribbon_Load(IRibbonUI ribbonUI)
        {
            this.Ribbon = ribbonUI;
        }

        protected static string GetResourceText(string resourceName)
        {
            var asm = Assembly.GetExecutingAssembly();
            var resourceNames = asm.GetManifestResourceNames();
            // The name is compared case-insensitively against each manifest resource, and the
            // first match is read to the end; with no match, null is returned.
            for (var i = 0; i < resourceNames.Length; ++i)
            {
                if (string.Compare(resourceName, resourceNames[i], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (var resourceReader = new StreamReader(asm.GetManifestResourceStream(resourceNames[i])))
                    {
                        if (resourceReader != null)
                            return resourceReader.ReadToEnd();
                    }
                }
            }
            return null;
        }

        public void SaveAsNewDocument(IRibbonControl control)
        {
            ShowAddinErrorsOf(OfficeAddin.ExportToIEEAndPerformActions);
        }
         
        public void SendAndSaveAsNewDocument(IRibbonControl control)
        {

            // The mail is exported only when the control sits in an inspector showing a MailItem;
            // in any other context, the click does nothing.
            if (control.Context is Inspector inspector)
            {
                if (inspector.CurrentItem is MailItem mailItem)
                {
                    ShowAddinErrorsOf(() => OfficeAddin.SendMailExportToIEEAndPerformActions(mailItem));
                }
            }
        }

        public void ShowSettingsDialog(IRibbonControl control)
        {
            ShowAddinErrorsOf(OfficeAddin.ShowSettingsDialog);
            // Runs after the dialog even when it ended with a caught AddinException, so the
            // controls are queried again with the settings as they are now.
            RefreshUI();
        }

        public void ShowAboutDialog(IRibbonControl control)
        {
            ShowAddinErrorsOf(OfficeAddin.ShowAboutDialog);
        }

        public void ShowHelpDialog(IRibbonControl control)
        {
            ShowAddinErrorsOf(OfficeAddin.ShowHelpDialog);
        }

        /// <summary>
        /// Runs a button's action; an add-in error that leaves it is shown to the user.
        /// </summary>
        private void ShowAddinErrorsOf(Action action)
        {
            try
            {
                // Only AddinException is caught; any other exception leaves this method to the
                // caller.
                action();
            }
            catch (AddinException exception)
            {
                OfficeAddin.ShowExceptionMessage(exception);
            }
        }

        public void RefreshUI()
        {
            if (Ribbon != null)
            {
                foreach (var controlId in ControlIds)
                {
                    // Invalidating a control makes Office query its callbacks again.
                    Ribbon.InvalidateControl(controlId);
                }
            }
        }

        public abstract Bitmap GetButtonImage(IRibbonControl ribbonControl);

        public abstract string GetLabel(IRibbonControl ribbonControl);
        public abstract string GetSupertip(IRibbonControl ribbonControl);

        public virtual void DisableDocumentControls()
        {
            // The flag is set before RefreshUI so that the re-queried enabled callbacks read the
            // new value.
            DocumentControlsAreEnabled = false;
            RefreshUI();
        }

        public virtual void EnableDocumentControls()
        {
            DocumentControlsAreEnabled = true;
            RefreshUI();
        }
    }
}
