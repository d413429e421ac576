/*
 * Shows a settings dialog that edits the OutlookExportSettings object handed to the constructor,
 * and the caller reads the result back through Settings. The constructor first fills every label
 * and both combo boxes through the localization service, then LoadSettings binds the text boxes to
 * Settings and selects the radio buttons and combo entries that match it. After that, each radio,
 * combo and browse handler writes the user's choice straight into that same object as it is made.
 * OK only closes the dialog when Settings.IsValid holds, trimming the four text values first.
 * Cancel closes it without undoing changes already written.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;

using Weltador.Application.Docman.OfficeAddinLocalization.Interfaces;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;

using Weltador.Application.Docman.OfficeAddinCommonUI.Interfaces;
using Weltador.Application.Docman.OfficeAddinCommonUI.Model;

using Weltador.Application.Docman.OfficeAddinDomain.Helpers;
using Weltador.Application.Docman.OfficeAddinDomain.Model;

namespace Weltador.Application.Docman.OfficeAddinCommonUI.UserInterface
{
   public partial class OutlookSettings : Form
   {
      private readonly IMessageSender messageSender;
      private readonly ILocalizationService localizationService;

      /// <summary>
      /// The language code captured when the dialog opens; every string is looked up in it, so
      /// picking another language changes Settings.Language but not the text on this dialog.
      /// </summary>
      private readonly string currentLanguage;

      public OutlookExportSettings Settings { get; set; }

      public OutlookSettings(IMessageSender messageSender, ILocalizationService localizationService, OutlookExportSettings settings)
      {
         InitializeComponent();

         this.messageSender = messageSender;
         this.localizationService = localizationService;

         // These colours replace the BackColor values set in the designer for the side strip and
         // the three section headers.
         panelWELTADOR.BackColor = System.Drawing.Color.FromArgb(53, 0, 101);

         var colorPanel = System.Drawing.Color.FromArgb(240, 242, 245);

         panelGeneral.BackColor = colorPanel;
         panelSaveOptions.BackColor = colorPanel;
         panelIee.BackColor = colorPanel;

         Settings = settings;
         currentLanguage = Settings.Language;

         // LocalizeForm must run before LoadSettings, because LoadLanguage and LoadEmailFormat
         // select entries in combo boxes that only LocalizeForm fills; an empty ddExportFormats
         // would make SelectedIndex throw.
         LocalizeForm();
         LoadSettings();

         // Hide e-mail option
         rbEmailOnly.Visible = false;
         lblEmailFormat.Visible = false;
         ddExportFormats.Visible = false;
      }

      private void LocalizeForm()
      {
         Text = GetLocalizedString(LocalizedStrings.DlgSettings);

         lblGeneral.Text = GetLocalizedString(LocalizedStrings.LblGeneral);

         lblLanguage.Text = GetLocalizedString(LocalizedStrings.LblLanguage);
         // The language combo holds display names, not codes; LoadLanguage and
         // ddLanguage_SelectedIndexChanged convert between the two through the localization
         // service.
         ddLanguage.Items.AddRange(localizationService.GetAvailableLanguages().ToArray());
         btnLanguageFiles.Text = GetLocalizedString(LocalizedStrings.BtnLanguageFiles);

         gpSelectHowToOpenIEE.Text = GetLocalizedString(LocalizedStrings.GpSelectHowToOpenIEE);
         rbIeeUrl.Text = GetLocalizedString(LocalizedStrings.LblIeeUrl);
         lblIee.Text = GetLocalizedString(LocalizedStrings.LblIee);
         rbIeePath.Text = GetLocalizedString(LocalizedStrings.LblIeePath);

         lblDocBaseUrl.Text = GetLocalizedString(LocalizedStrings.LblDocBaseUrl);
         lblLocalCheckOutPath.Text = GetLocalizedString(LocalizedStrings.LblLocalCheckOutPath);

         lblEmailFormat.Text = GetLocalizedString(LocalizedStrings.LblEmailFormat);
         ddExportFormats.Items.AddRange(new[]
                                        {
                                           GetLocalizedString(LocalizedStrings.DdEmailFormatValueMSG),
                                           GetLocalizedString(LocalizedStrings.DdEmailFormatValueTXT),
                                           GetLocalizedString(LocalizedStrings.DdEmailFormatValueRTF),
                                           GetLocalizedString(LocalizedStrings.DdEmailFormatValueHTML),
                                           GetLocalizedString(LocalizedStrings.DdEmailFormatValueWORD)
                                        });

         lblSaveOptions.Text = GetLocalizedString(LocalizedStrings.LblGpSaveOptions);

         gpSaveOptions.Text = GetLocalizedString(LocalizedStrings.GpSaveOptions);

         rbAskMeEverytime.Text = GetLocalizedString(LocalizedStrings.RbAskMeEveryTime);
         rbEmailOnly.Text = GetLocalizedString(LocalizedStrings.RbEmailOnly);
         rbAttachmentsOnly.Text = GetLocalizedString(LocalizedStrings.RbAttachmentsOnly);
         rbCompleteEmail.Text = GetLocalizedString(LocalizedStrings.RbCompleteEmail);

         btnBrowse.Text = GetLocalizedString(LocalizedStrings.BtnBrowse);
         btnBrowseIeePath.Text = GetLocalizedString(LocalizedStrings.BtnBrowse);
         btnSave.Text = GetLocalizedString(LocalizedStrings.BtnOk);
         btnCancel.Text = GetLocalizedString(LocalizedStrings.BtnCancel);
      }

      private string GetLocalizedString(LocalizedStrings localizedString)
      {
         return localizationService.Get(localizedString, currentLanguage);
      }

      private void LoadSettings()
      {
         // Binding here makes txtDocBaseURL, txtLocalCheckOutPath, txtIeeUrl and txtIeePath read
         // and write the matching Settings properties.
         outlookExportSettingsBindingSource.DataSource = Settings;

         LoadLanguage();

         LoadEmailFormat();

         LoadSaveOptions();

         LoadDeployment();
      }

      /// <summary>
      /// Checking a radio button fires its CheckedChanged handler, which enables the matching
      /// inputs and writes the same flag back. The other button in panel2 is unchecked
      /// automatically.
      /// </summary>
      private void LoadDeployment() 
      {
         if (Settings.EnterpriseExplorerIsClickOnceDeployed) 
         {
            rbIeeUrl.Checked = true;
            return;
         }
         rbIeePath.Checked = true;
      }

      private void LoadLanguage()
      {
         ddLanguage.SelectedItem = localizationService.GetLanguage(Settings.Language);
      }

      private void LoadEmailFormat()
      {
         // This relies on the EmailFormat enum values matching the item order added in
         // LocalizeForm (0 MSG through 4 WORD). Setting the index fires
         // ddExportFormats_SelectedIndexChanged, which writes the same value back.
         ddExportFormats.SelectedIndex = (int)Settings.EmailFormat;
      }

      private void LoadSaveOptions()
      {
         // A value matching none of the cases leaves all four radio buttons unchecked and
         // Settings.SaveOptions unchanged.
         switch (Settings.SaveOptions) {
            case EmailSaveOptions.AskMeEveryTime:
               rbAskMeEverytime.Checked = true;
               break;
            case EmailSaveOptions.EmailOnly:
               rbEmailOnly.Checked = true;
               break;
            case EmailSaveOptions.AttachmentsOnly:
               rbAttachmentsOnly.Checked = true;
               break;
            case EmailSaveOptions.CompleteEmail:
               rbCompleteEmail.Checked = true;
               break;
         }
      }

      private void btnBrowse_Click(object sender, EventArgs e)
      {
         // Adds a trailing backslash so the folder picker starts inside the folder. For example,
         // "C:\Docs" becomes "C:\Docs\". A value that ends in a backslash only after trimming is
         // passed as it stands, untrimmed.
         var path = Settings.LocalCheckOutPath.Trim().EndsWith("\\") ? Settings.LocalCheckOutPath : Settings.LocalCheckOutPath+"\\";
         var chosenPath = messageSender.AskUserToSelectAFolder(GetLocalizedString(LocalizedStrings.DlgBrowseLocalCheckoutPath), path);

         // An empty or null result, as when the picker is cancelled, keeps the old path; otherwise
         // the model and the text box are both set.
         if (chosenPath.IsNotNullNorEmpty()) {
            Settings.LocalCheckOutPath = chosenPath;
            txtLocalCheckOutPath.Text = chosenPath;
         }
      }

      private void btnBrowseIeePath_Click(object sender, EventArgs e)
      {
         // The filter offers .exe files first and falls back to all files.
         var path = messageSender.AskUserToSelectAFile(GetLocalizedString(LocalizedStrings.DlgBrowseIeePath), Settings.EnterpriseExplorerPath.Trim(), "Executable files (*.exe)|*.exe|All files (*.*)|*.*");

         if (path.IsNotNullNorEmpty()) {
            Settings.EnterpriseExplorerPath = path;
            txtIeePath.Text = path;
         }
      }

      private void btnSave_Click(object sender, EventArgs e)
      {
         // When validation fails, the dialog stays open and shows the reason from IsInvalidBecause
         // in the language the dialog opened with.
         if (Settings.IsValid) {
            DialogResult = DialogResult.OK;
            // Trimming happens only on a valid save, after IsValid has already been checked on the
            // untrimmed values.
            Settings.EnterpriseExplorerPath = Settings.EnterpriseExplorerPath.Trim();
            Settings.EntrepriseExplorerURL = Settings.EntrepriseExplorerURL.Trim();
            Settings.LocalCheckOutPath = Settings.LocalCheckOutPath.Trim();
            Settings.DocBaseURL = Settings.DocBaseURL.Trim();
            Close();
         }
         else {
            messageSender.Send(Settings.IsInvalidBecause, currentLanguage, LocalizedStrings.DlgCaption, MessageType.Information);
         }
      }

      private void btnCancel_Click(object sender, EventArgs e)
      {
         DialogResult = DialogResult.Cancel;
         Close();
      }

      private void btnLanguageFiles_Click(object sender, EventArgs e)
      {
         // Process.Start hands the path to the shell, which opens it with its default handler.
         Process.Start(localizationService.LanguageFilesPath);
      }

      private void ddExportFormats_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Index n maps to the nth format added in LocalizeForm; index -1, meaning nothing is
         // selected, leaves EmailFormat unchanged.
         switch (ddExportFormats.SelectedIndex) {
            case 0:
               Settings.EmailFormat = EmailFormat.MSG;
               break;
            case 1:
               Settings.EmailFormat = EmailFormat.TXT;
               break;
            case 2:
               Settings.EmailFormat = EmailFormat.RTF;
               break;
            case 3:
               Settings.EmailFormat = EmailFormat.HTML;
               break;
            case 4:
               Settings.EmailFormat = EmailFormat.WORD;
               break;
         }
      }

      private void ddLanguage_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Turns the selected display name back into the language code stored in Settings.
         Settings.Language = localizationService.GetLanguageCode((string)ddLanguage.SelectedItem);
      }

      private void rbAskMeEverytime_CheckedChanged(object sender, EventArgs e)
      {
         // CheckedChanged also fires on the button being unchecked, so each save-option handler
         // writes only when its own button is the one now checked.
         if (rbAskMeEverytime.Checked) {
            Settings.SaveOptions = EmailSaveOptions.AskMeEveryTime;
         }
      }

      private void rbEmailOnly_CheckedChanged(object sender, EventArgs e)
      {
         if (rbEmailOnly.Checked) {
            Settings.SaveOptions = EmailSaveOptions.EmailOnly;
         }
      }

      private void rbAttachmentsOnly_CheckedChanged(object sender, EventArgs e)
      {
         if (rbAttachmentsOnly.Checked) {
            Settings.SaveOptions = EmailSaveOptions.AttachmentsOnly;
         }
      }

      private void rbCompleteEmail_CheckedChanged(object sender, EventArgs e)
      {
         if (rbCompleteEmail.Checked) {
            Settings.SaveOptions = EmailSaveOptions.CompleteEmail;
         }
      }

      private void rbIeeUrl_CheckedChanged(object sender, EventArgs e)
      {
         // Selecting the URL option disables the path input and its browse button. It sets the
         // ClickOnce flag that LoadDeployment reads on the next open.
         if (rbIeeUrl.Checked)
         {
            txtIeePath.Enabled = false;
            btnBrowseIeePath.Enabled = false;
            txtIeeUrl.Enabled = true;
            Settings.EnterpriseExplorerIsClickOnceDeployed = true;
         }
      }

      private void rbIeePath_CheckedChanged(object sender, EventArgs e)
      {
         // The path option, its text box and its browse button start hidden in the designer, so
         // this branch only has a visible effect if they are made visible. Loading still reaches
         // it when the ClickOnce flag is false.
         if (rbIeePath.Checked)
         {
            txtIeePath.Enabled = true;
            btnBrowseIeePath.Enabled = true;
            txtIeeUrl.Enabled = false;
            Settings.EnterpriseExplorerIsClickOnceDeployed = false;
         }
      }
   }
}
