/*
 * Supplies a ribbon: the custom UI XML from an embedded resource and, for each control id, the
 * icon, the localized label and supertip, and whether the control is enabled. Labels and supertips
 * are looked up in the language of the add-in's current settings on each call. The save controls
 * follow the base class's DocumentControlsAreEnabled flag, and RefreshUI invalidates each id
 * listed in controlIds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using Weltador.Application.Docman.OfficeAddin.Interfaces;
using Weltador.Application.Docman.OfficeAddin.Properties;
using Weltador.Application.Docman.OfficeAddinLocalization.Interfaces;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;

namespace Weltador.Application.Docman.OfficeAddin.Infrastructure
{
    [ComVisible(true)]
    public class OfficeAddinRibbon : OfficeRibbon
    {
        /// <summary>
        /// Every id whose image, label or enabled state can change must be listed here, because
        /// RefreshUI invalidates only these ids.
        /// </summary>
        private readonly IEnumerable<string> controlIds = new List<string>
        {
            "btnSaveAsNewDocument",
            "btnAbout",
            "btnSettings",
            "btnHelp",
            "weltador:tabWELTADOR",
            "grpDocMan",
            "taskFileSaveAsNewDocument",
            "grpTaskFileSaveAsNewDocument",
            "taskLblFileSaveAsNewDocument",
            "taskBtnFileSaveAsNewDocument"
        };

        protected override IEnumerable<string> ControlIds
        {
            get { return this.controlIds; }
        }

        public OfficeAddinRibbon(IOfficeAddin officeAddin, ILocalizationService localizationService)
            : base(officeAddin, localizationService)
        {
        }

        public override String GetCustomUI(string ribbonID)
        {
            // The ribbonID argument is ignored, and GetResourceText matches the resource name
            // case-insensitively; if the resource is not embedded, null comes back.
            return GetResourceText("Weltador.Application.Docman.OfficeAddin.Infrastructure.OfficeAddinRibbon.xml");
        }

        public override Bitmap GetButtonImage(IRibbonControl ribbonControl)
        {
            switch (ribbonControl.Id)
            {
                case "taskFileSaveAsNewDocument":
                case "taskBtnFileSaveAsNewDocument":
                case "btnSaveAsNewDocument":
                {
                    // The task-pane entries and the ribbon button share the large icon.
                    return Resources._32x32_save_new_doc;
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
                    // Ids without an icon, such as the tab, the group and the task label, get
                    // null.
                    return null;
                }
            }
        }

        public override string GetLabel(IRibbonControl ribbonControl)
        {
            // Ids not matched below keep this default, so an unknown control shows the
            // FrmDocManOfficeAddin text.
            var resourceId = LocalizedStrings.FrmDocManOfficeAddin;

            switch (ribbonControl.Id)
            {
                case "taskFileSaveAsNewDocument":
                case "grpTaskFileSaveAsNewDocument":
                case "taskBtnFileSaveAsNewDocument":
                case "btnSaveAsNewDocument":
                {
                    resourceId = LocalizedStrings.BtnSaveAsNewDocument;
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
                case "taskLblFileSaveAsNewDocument":
                {
                    // The task-pane label uses the save supertip text as its label.
                    resourceId = LocalizedStrings.StipSaveAsNewDocument;
                    break;
                }
            }

            // The language is fetched through GetSettings on every call and is not cached in the
            // ribbon.
            var language = OfficeAddin.GetSettings().Language;
            return LocalizationService.Get(resourceId, language);
        }

        public override string GetSupertip(IRibbonControl ribbonControl)
        {
            var resourceId = LocalizedStrings.FrmDocManOfficeAddin;

            // Only the two save buttons and the three dialog buttons get their own tooltip; the
            // task group, the task label, the tab and the group fall back to the default.
            switch (ribbonControl.Id)
            {
                case "taskBtnFileSaveAsNewDocument":
                case "btnSaveAsNewDocument":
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

        public bool GetEnabled(IRibbonControl ribbonControl)
        {
            switch (ribbonControl.Id)
            {
                case "btnSaveAsNewDocument":
                case "taskBtnFileSaveAsNewDocument":
                {
                    // Both save buttons are enabled only while DocumentControlsAreEnabled is true;
                    // every other id is always enabled.
                    return DocumentControlsAreEnabled;
                }
            }

            return true;
        }
    }
}
