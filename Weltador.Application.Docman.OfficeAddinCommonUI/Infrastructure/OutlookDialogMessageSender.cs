/*
 * Outlook variant of the dialog sender: it swaps in the Outlook settings form and adds the
 * per-email question of what to save, and takes every other dialog from DialogMessageSender.
 */
using Weltador.Application.Docman.OfficeAddinCommonUI.Interfaces;
using Weltador.Application.Docman.OfficeAddinCommonUI.Model;
using Weltador.Application.Docman.OfficeAddinCommonUI.UserInterface;
using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using Weltador.Application.Docman.OfficeAddinLocalization.Interfaces;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;
using System.Windows.Forms;

namespace Weltador.Application.Docman.OfficeAddinCommonUI.Infrastructure
{
    public class OutlookDialogMessageSender : DialogMessageSender, IOutlookMessageSender
    {

        public OutlookDialogMessageSender(ILocalizationService localizationService, ILauncher launcher, IClickOnceDeploymentWrapper clickOnceDeployment) : base(localizationService, launcher, clickOnceDeployment)
        {
        }

        public override ExportSettings ShowSettingsDialog(ExportSettings settings)
        {
            // The as-cast passes null to the form when settings is not an OutlookExportSettings.
            using (OutlookSettings settingsForm = new OutlookSettings(this, this.localizationService, (settings) as OutlookExportSettings))
            {
                DialogResult result = settingsForm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    return settingsForm.Settings;
                }
            }
            return null;
        }

        public FullEmailSaveOptions AskUserEveryTime(string language)
        {
            using (AskMeEveryTime askMeEveryTimeDialog = new AskMeEveryTime(localizationService, language))
            {
                askMeEveryTimeDialog.ShowDialog();
                // The options are returned whichever button closed the dialog; a cancel shows up
                // through IsCancelled, which the form sets while closing.
                return askMeEveryTimeDialog.FullSaveOptions;
            }
        }
    }
}
