/*
 * Supplies the Outlook ribbon and context-menu entries: the custom UI XML from an embedded
 * resource and, for each control id, the icon, localized label, supertip, enabled state and
 * visibility. The context-menu entries use small icons and right-click label texts, and the ribbon
 * buttons use large icons. GetVisible shows only one of the two ribbon save buttons, depending on
 * whether the control sits in an inspector on a mail that has not been sent. That is also the only
 * context in which the base class's send-and-save callback acts.
 */
using System.Collections.Generic;
using System.Drawing;
using Weltador.Application.Docman.OfficeAddin.Interfaces;
using Weltador.Application.Docman.OfficeAddin.Properties;
using Weltador.Application.Docman.OfficeAddinLocalization.Interfaces;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;

namespace Weltador.Application.Docman.OfficeAddin.Infrastructure
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public class OutlookAddinRibbon : OfficeRibbon
    {
        /// <summary>
        /// RefreshUI invalidates only the ids listed here, so any control whose state can change
        /// must appear in this list.
        /// </summary>
        private readonly IEnumerable<string> controlIds = new List<string>
        {
            "cmMailItemSave",
            "cmMultipleItemsSave",
            "cmTextSave",
            "cmTextSendAndSave",
            "btnSaveAsNewDocument",
            "btnSendAndSaveAsNewDocument",
            "btnAbout",
            "btnSettings",
            "btnHelp",
            "weltador:tabWELTADOR",
            "grpDocMan",
        };

        protected override IEnumerable<string> ControlIds
        {
            get { return this.controlIds; }
        }

        public OutlookAddinRibbon(IOfficeAddin officeAddin, ILocalizationService localizationService)
            : base(officeAddin, localizationService)
        {
        }

        public override string GetCustomUI(string ribbonID)
        {
            // The ribbonID argument is ignored; if the resource is not embedded, GetResourceText
            // returns null.
            return GetResourceText("Weltador.Application.Docman.OfficeAddin.Infrastructure.OutlookAddinRibbon.xml");
        }

        public override Bitmap GetButtonImage(IRibbonControl ribbonControl)
        {
            switch (ribbonControl.Id)
            {
                case "cmTextSave":
                case "cmMailItemSave":
                case "cmMultipleItemsSave":
                {
                    // All three save entries in the context menus share the 16x16 icon.
                    return Resources._16x16_save_new_doc;
                }

                case "cmTextSendAndSave":
                {
                    return Resources._16x16_send_and_save_new_doc;
                }

                case "btnSaveAsNewDocument":
                {
                    return Resources._32x32_save_new_doc;
                }
                    
                case "btnSendAndSaveAsNewDocument":
                   {
                    return Resources._32x32_send_and_save_new_doc;
                   }

                case "btnHelp":
                {
                    return Resources.help_16;
                }

                case "btnAbout":
                {
                    return Resources.info_16;
                }

                case "btnSettings":
                {
                    return Resources.settings_16;
                }

                default:
                {
                    // The tab and the group have no icon and get null.
                    return null;
                }
            }
        }

        public override string GetLabel(IRibbonControl ribbonControl)
        {
            // Every id in controlIds has a case below; any other id keeps this default text.
            var resourceId = LocalizedStrings.FrmDocManOfficeAddin;

            switch (ribbonControl.Id)
            {
                case "cmMailItemSave":
                case "cmMultipleItemsSave":
                case "cmTextSave":
                {
                    resourceId = LocalizedStrings.BtnSaveAsNewDocumentRMB;
                    break;
                }

                // The send-and-save context entry has its own right-click label, but GetSupertip
                // gives it no tooltip of its own.
                case "cmTextSendAndSave":
                {
                    resourceId = LocalizedStrings.BtnSendAndSaveAsNewDocumentRMB;
                    break;
                }

                case "btnSaveAsNewDocument":
                {
                    resourceId = LocalizedStrings.BtnSaveAsNewDocument;
                    break;
                }
                    
                case "btnSendAndSaveAsNewDocument":
                    {
                        resourceId = LocalizedStrings.BtnSendAndSaveAsNewDocument;
                        break;
                    }

                case "btnAbout":
                {
                    resourceId = LocalizedStrings.BtnAbout;
                    break;
                }

                case "btnSettings":
                {
                    resourceId = LocalizedStrings.BtnSettings;
                    break;
                }

                case "btnHelp":
                {
                    resourceId = LocalizedStrings.BtnHelp;
                    break;
                }
                
                case "weltador:tabWELTADOR":
                {
                    resourceId = LocalizedStrings.TabWELTADOR;
                    break;
                }

                case "grpDocMan":
                {
                    resourceId = LocalizedStrings.GrpDocMan;
                    break;
                }
            }

            // The language is fetched through GetSettings on every call and is not stored in the
            // ribbon.
            var language = OfficeAddin.GetSettings().Language;
            return LocalizationService.Get(resourceId, language);
        }

        public override string GetSupertip(IRibbonControl ribbonControl)
        {
            var resourceId = LocalizedStrings.FrmDocManOfficeAddin;

            // Both ribbon save buttons and the three save context entries share one tooltip;
            // cmTextSendAndSave, the tab and the group keep the default.
            switch (ribbonControl.Id)
            {
                case "cmMailItemSave":
                case "cmMultipleItemsSave":
                case "cmTextSave":
                case "btnSaveAsNewDocument":
                case "btnSendAndSaveAsNewDocument":
                {
                    resourceId = LocalizedStrings.StipSaveAsNewDocument;
                    break;
                }

                case "btnAbout":
                {
                    resourceId = LocalizedStrings.StipAbout;
                    break;
                }

                case "btnSettings":
                {
                    resourceId = LocalizedStrings.StipSettings;
                    break;
                }

                case "btnHelp":
                {
                    resourceId = LocalizedStrings.StipHelp;
                    break;
                }
            }

            var language = OfficeAddin.GetSettings().Language;
            return LocalizationService.Get(resourceId, language);
        }

        /// <summary>
        /// Every save entry follows the document controls; the other buttons stay enabled.
        /// </summary>
        public bool GetEnabled(IRibbonControl ribbonControl)
        {
            switch (ribbonControl.Id)
            {
                case "btnSaveAsNewDocument":
                case "btnSendAndSaveAsNewDocument":
                case "cmMailItemSave":
                case "cmMultipleItemsSave":
                case "cmTextSave":
                case "cmTextSendAndSave":
                    {
                       return DocumentControlsAreEnabled;
                    }
            }

            return true;
        }

        /// <summary>
        /// Only the two ribbon save buttons can be hidden. In an inspector on an unsent mail, the
        /// send-and-save button is shown in place of the save button. In any other context,
        /// including a sent mail or a context that is not an inspector, the save button is shown
        /// instead. Every other id is visible.
        /// </summary>
        public bool GetVisible(IRibbonControl ribbonControl)
        {
            var isVisible = true;

            switch (ribbonControl.Id)
            {
                case "btnSaveAsNewDocument":
                {
                    if (isUnsentEmailInspector(ribbonControl))
                    {
                        isVisible = false;
                        break;
                    }

                    break;
                }

                case "btnSendAndSaveAsNewDocument":
                {
                    if (!isUnsentEmailInspector(ribbonControl))
                    {
                        isVisible = false;
                        break;
                    }

                    break;
                }
            }

            return isVisible;
        }

        /// <summary>
        /// True only when the context is an Inspector whose current item is a MailItem with Sent
        /// false; a sent mail, another item type or a non-inspector context gives false.
        /// </summary>
        private bool isUnsentEmailInspector(IRibbonControl ribbonControl)
        {
            var controlHasInspectorContext = false;

            if (ribbonControl.Context is Inspector inspector)
            {
                if (inspector.CurrentItem is MailItem mailItem)
                {
                    if (!mailItem.Sent)
                    {
                        controlHasInspectorContext = true;
                    }
                }
            }

            return controlHasInspectorContext;
        }
    }
}
