/*
 * Shows an ExportSettings instance for editing and writes changes straight into that same object.
 * The constructor localizes every caption in the language saved in the settings, binds the text
 * boxes to the instance, then selects the language and the deployment radio button. The bound text
 * boxes update Settings through data binding, while the browse buttons, the language combo and the
 * radio buttons assign Settings properties directly. Save trims the four string settings and
 * closes with OK only when Settings.IsValid holds; otherwise the reason is shown through the
 * message sender. Cancel closes without reverting values already written to Settings.
 */
using Weltador.Application.Docman.OfficeAddinCommonUI.Interfaces;
using Weltador.Application.Docman.OfficeAddinCommonUI.Model;
using Weltador.Application.Docman.OfficeAddinDomain.Helpers;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using Weltador.Application.Docman.OfficeAddinLocalization.Interfaces;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Weltador.Application.Docman.OfficeAddinCommonUI.UserInterface
{
   #region Code

   public partial class OfficeSettings : Form
   {
      #region Fields

      private readonly IMessageSender      messageSender;
      private readonly ILocalizationService localizationService;
      /// <summary>
      /// Captured once at construction and used for every caption and message, so picking another
      /// language in the combo does not re-localize this dialog.
      /// </summary>
      private readonly string              currentLanguage;

      #endregion

      #region Properties

      public ExportSettings Settings { get; set; }

      #endregion

      #region Constructors

      public OfficeSettings( IMessageSender messageSender, ILocalizationService localizationService, ExportSettings settings )
      {
         // Must run first because it creates the controls. LocalizeForm must precede LoadSettings
         // because it fills the language combo that LoadLanguage selects from.
         InitializeComponent();

         // Apply colors.
         this.panelWELTADOR.BackColor     = Color.FromArgb( 53, 0, 101 );
         // Replaces the InactiveBorder color that the designer gives both section header panels.
         Color customSectionBackColor = Color.FromArgb( 240, 242, 245 );
         this.panelGeneral.BackColor = customSectionBackColor;
         this.panelIee.BackColor     = customSectionBackColor;

         this.messageSender      = messageSender;
         this.localizationService = localizationService;

         this.Settings        = settings;
         // Read before LoadSettings runs, because selecting the combo item raises
         // SelectedIndexChanged, which rewrites Settings.Language.
         this.currentLanguage = settings.Language;

         this.LocalizeForm();
         this.LoadSettings();
      }

      #endregion

      #region Logic

      private void LocalizeForm()
      {
         // Form.
         this.Text = this.GetLocalizedString( LocalizedStrings.DlgSettings );

         // General.
         this.lblGeneral.Text     = this.GetLocalizedString( LocalizedStrings.LblGeneral );
         this.lblLanguage.Text    = this.GetLocalizedString( LocalizedStrings.LblLanguage );
         // The items are added as strings; ddLanguage_SelectedIndexChanged casts SelectedItem back
         // to string.
         ddLanguage.Items.AddRange( this.localizationService.GetAvailableLanguages().ToArray<object>() );
         this.btnLanguageFiles.Text = this.GetLocalizedString( LocalizedStrings.BtnLanguageFiles );

         // How to open IEE. 

         // The caption of the group.
         this.gpSelectHowToOpenIEE.Text = this.GetLocalizedString( LocalizedStrings.GpSelectHowToOpenIEE );
         
         // URL caption.
         this.rbIeeUrl.Text = this.GetLocalizedString( LocalizedStrings.LblIeeUrl );
                 
         // Network share caption.
         this.rbIeePath.Text = this.GetLocalizedString( LocalizedStrings.LblIeePath );

         // IEE Textbox caption.
         this.lblIee.Text = this.GetLocalizedString( LocalizedStrings.LblIee );

         // Documentation base URL.
         this.lblDocBaseUrl.Text = this.GetLocalizedString( LocalizedStrings.LblDocBaseUrl );

         // Local check-out path
         this.lblLocalCheckOutPath.Text = this.GetLocalizedString( LocalizedStrings.LblLocalCheckOutPath );

         this.btnBrowseLocalCheckoutPath.Text           = this.GetLocalizedString( LocalizedStrings.BtnBrowse );
         this.btnBrowseIeePath.Text = this.GetLocalizedString( LocalizedStrings.BtnBrowse );

         // Apply button and cancel button.
         this.btnSave.Text   = this.GetLocalizedString( LocalizedStrings.BtnSave );
         this.btnCancel.Text = this.GetLocalizedString( LocalizedStrings.BtnCancel );
      }

      private string GetLocalizedString( LocalizedStrings localizedString )
      {
         return this.localizationService.Get( localizedString, this.currentLanguage );
      }

      private void LoadSettings()
      {
         // The designer bound only the ExportSettings type. Assigning the instance makes the bound
         // text boxes show its values and write edits back into it.
         this.officeExportSettingsBindingSource.DataSource = this.Settings;

         this.LoadLanguage();
         this.LoadDeployment();
      }

      private void LoadLanguage()
      {
         // Assigning SelectedItem raises SelectedIndexChanged, which converts the display name
         // back through GetLanguageCode into Settings.Language.
         this.ddLanguage.SelectedItem = this.localizationService.GetLanguage( this.Settings.Language );
      }

      private void LoadDeployment()
      {
         // Checking either button runs its CheckedChanged handler, which enables the matching
         // inputs and rewrites the same flag.
         if( this.Settings.EnterpriseExplorerIsClickOnceDeployed )
         {
            this.rbIeeUrl.Checked = true;
         }
         else
         {
            this.rbIeePath.Checked = true;
         }
      }

      private void btnBrowse_Click( object sender, EventArgs e )
      {
         // Ensures a trailing backslash as the picker's start folder, so C:\Docs becomes C:\Docs\
         // and C:\Docs\ stays as it is.
         string path = this.Settings.LocalCheckOutPath.EndsWith( @"\" ) ? this.Settings.LocalCheckOutPath :
                       this.Settings.LocalCheckOutPath + @"\";

         string selectedFolderPath = this.messageSender.AskUserToSelectAFolder( this.GetLocalizedString( LocalizedStrings.DlgBrowseLocalCheckoutPath ), path );

         // A null or empty result, as from a dismissed picker, leaves both the setting and the
         // text box unchanged.
         if( selectedFolderPath.IsNotNullNorEmpty() )
         {
            this.Settings.LocalCheckOutPath = selectedFolderPath;
            this.txtLocalCheckOutPath.Text = selectedFolderPath;
         }
      }

      private void btnBrowseIeePath_Click( object sender, EventArgs e )
      {
         string selectedFilePath = this.messageSender.AskUserToSelectAFile( this.GetLocalizedString( LocalizedStrings.DlgBrowseIeePath ),
                                                                            this.Settings.EnterpriseExplorerPath,
                                                                            "Executable files (*.exe)|*.exe|All files (*.*)|*.*" );

         // As with the folder picker, an empty result keeps the previous executable path.
         if( selectedFilePath.IsNotNullNorEmpty() )
         {
            this.Settings.EnterpriseExplorerPath = selectedFilePath;
            this.txtIeePath.Text = selectedFilePath;
         }
      }

      private void btnSave_Click( object sender, EventArgs e )
      {
         // Validation sees the untrimmed values, and trimming happens only after it passes.
         if( this.Settings.IsValid )
         {
            // Setting OK before Close makes a caller of ShowDialog receive OK.
            this.DialogResult = DialogResult.OK;
            this.Settings.EnterpriseExplorerPath     = this.Settings.EnterpriseExplorerPath.Trim();
            this.Settings.EntrepriseExplorerURL = this.Settings.EntrepriseExplorerURL.Trim();
            this.Settings.LocalCheckOutPath    = this.Settings.LocalCheckOutPath.Trim();
            this.Settings.DocBaseURL           = this.Settings.DocBaseURL.Trim();
            this.Close();
         }
         else
         {
            // The invalid reason is sent in the dialog's own language, with an OK button caption.
            this.messageSender.Send( this.Settings.IsInvalidBecause, this.currentLanguage, LocalizedStrings.BtnOk, MessageType.Information );
         }
      }

      private void btnCancel_Click( object sender, EventArgs e )
      {
         this.DialogResult = DialogResult.Cancel;
         this.Close();
      }

      private void btnLanguageFiles_Click( object sender, EventArgs e )
      {
         Process.Start( this.localizationService.LanguageFilesPath );
      }

      private void ddLanguage_SelectedIndexChanged( object sender, EventArgs e )
      {
         this.Settings.Language = this.localizationService.GetLanguageCode( (string)this.ddLanguage.SelectedItem );
      }

      private void rbIeeUrl_CheckedChanged( object sender, EventArgs e )
      {
         // Switching options raises CheckedChanged on both buttons, so this guard lets only the
         // newly checked one act.
         if( this.rbIeeUrl.Checked )
         {
            this.txtIeePath.Enabled = false;
            this.btnBrowseIeePath.Enabled    = false;
            this.txtIeeUrl.Enabled    = true;

            this.Settings.EnterpriseExplorerIsClickOnceDeployed = true;
         }
      }

      private void rbIeePath_CheckedChanged( object sender, EventArgs e )
      {
         if( this.rbIeePath.Checked )
         {
            // Path controls are enabled here, but the designer hides them, so they stay invisible
            // unless other code shows them.
            this.txtIeePath.Enabled = true;
            this.btnBrowseIeePath.Enabled    = true;
            this.txtIeeUrl.Enabled    = false;

            this.Settings.EnterpriseExplorerIsClickOnceDeployed = false;
         }
      }

      #endregion
   }

   #endregion
}
