using Weltador.Application.Docman.OfficeAddinCommonUI.Properties;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Weltador.Application.Docman.OfficeAddinCommonUI.UserInterface
{
   partial class OfficeSettings
   {
      private IContainer    components;
      private BindingSource officeExportSettingsBindingSource;
      private Button        btnSave;
      private Button        btnCancel;
      private Panel         panelWELTADOR;
      private PictureBox    pictureBox1;
      private Panel         panelGeneral;
      private Label         lblGeneral;
      private Button        btnLanguageFiles;
      private ComboBox      ddLanguage;
      private Button        btnBrowseLocalCheckoutPath;
      private Label         lblLocalCheckOutPath;
      private TextBox       txtLocalCheckOutPath;
      private Label         lblDocBaseUrl;
      private TextBox       txtDocBaseUrl;
      private Label         lblLanguage;
      private Panel         panelIee;
      private Label         lblIee;
      private Panel         panel2;
      private Button        btnBrowseIeePath;
      private TextBox       txtIeePath;
      private TextBox       txtIeeUrl;
      private RadioButton   rbIeePath;
      private RadioButton   rbIeeUrl;
      private Label         gpSelectHowToOpenIEE;

      protected override void Dispose( bool disposing )
      {
         if( disposing && ( this.components != null ) )
         {
            this.components.Dispose();
         }
         base.Dispose( disposing );
      }

      private void InitializeComponent()
      {
         this.components = new Container();
         ComponentResourceManager resources = new ComponentResourceManager( typeof( OfficeSettings ) );
         this.btnSave                          = new Button();
         this.btnCancel                        = new Button();
         this.panelWELTADOR                         = new Panel();
         this.pictureBox1                      = new PictureBox();
         this.panelGeneral                     = new Panel();
         this.lblGeneral                       = new Label();
         this.btnLanguageFiles                 = new Button();
         this.ddLanguage                       = new ComboBox();
         this.btnBrowseLocalCheckoutPath       = new Button();
         this.lblLocalCheckOutPath             = new Label();
         this.txtLocalCheckOutPath             = new TextBox();
         this.officeExportSettingsBindingSource = new BindingSource( this.components );
         this.lblDocBaseUrl                    = new Label();
         this.txtDocBaseUrl                    = new TextBox();
         this.lblLanguage                      = new Label();
         this.panelIee                         = new Panel();
         this.lblIee                           = new Label();
         this.panel2                           = new Panel();
         this.btnBrowseIeePath                 = new Button();
         this.txtIeePath                       = new TextBox();
         this.txtIeeUrl                        = new TextBox();
         this.rbIeePath                        = new RadioButton();
         this.rbIeeUrl                         = new RadioButton();
         this.gpSelectHowToOpenIEE             = new Label();
         this.panelWELTADOR.SuspendLayout();
         ( (ISupportInitialize)this.pictureBox1 ).BeginInit();
         this.panelGeneral.SuspendLayout();
         ( (ISupportInitialize)this.officeExportSettingsBindingSource ).BeginInit();
         this.panelIee.SuspendLayout();
         this.panel2.SuspendLayout();
         this.SuspendLayout();
         // 
         // btnSave
         // 
         this.btnSave.Font                    = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
         this.btnSave.Location                = new Point( 315, 256 );
         this.btnSave.Name                    = "btnSave";
         this.btnSave.Size                    = new Size( 98, 23 );
         this.btnSave.TabIndex                = 13;
         this.btnSave.Text                    = "Save";
         this.btnSave.UseVisualStyleBackColor = true;
         this.btnSave.Click                  += new System.EventHandler( this.btnSave_Click );
         // 
         // btnCancel
         // 
         this.btnCancel.DialogResult            = DialogResult.Cancel;
         this.btnCancel.Font                    = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
         this.btnCancel.Location                = new Point( 417, 256 );
         this.btnCancel.Name                    = "btnCancel";
         this.btnCancel.Size                    = new Size( 98, 23 );
         this.btnCancel.TabIndex                = 14;
         this.btnCancel.Text                    = "Cancel";
         this.btnCancel.UseVisualStyleBackColor = true;
         this.btnCancel.Click                  += new System.EventHandler( this.btnCancel_Click );
         // 
         // panelWELTADOR
         // 
         this.panelWELTADOR.Controls.Add( this.pictureBox1 );
         this.panelWELTADOR.Location = new Point( 0, 0 );
         this.panelWELTADOR.Name     = "panelWELTADOR";
         this.panelWELTADOR.Size     = new Size( 46, 293 );
         this.panelWELTADOR.TabIndex = 16;
         // 
         // pictureBox1
         // 
         this.pictureBox1.BackgroundImageLayout = ImageLayout.None;
         this.pictureBox1.Image                 = Resources.weltador_logo_frame;
         this.pictureBox1.Location              = new Point( 2, 2 );
         this.pictureBox1.Margin                = new Padding( 0 );
         this.pictureBox1.Name                  = "pictureBox1";
         this.pictureBox1.Size                  = new Size( 42, 42 );
         this.pictureBox1.TabIndex              = 3;
         this.pictureBox1.TabStop               = false;
         // 
         // panelGeneral
         // 
         this.panelGeneral.BackColor = SystemColors.InactiveBorder;
         this.panelGeneral.Controls.Add( this.lblGeneral );
         this.panelGeneral.Location = new Point( 53, 9 );
         this.panelGeneral.Name     = "panelGeneral";
         this.panelGeneral.Size     = new Size( 462, 23 );
         this.panelGeneral.TabIndex = 0;
         // 
         // lblGeneral
         // 
         this.lblGeneral.AutoSize  = true;
         this.lblGeneral.Font      = new Font( "Microsoft Sans Serif", 9.25F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 0 ) ) );
         this.lblGeneral.ForeColor = Color.FromArgb( 70, 70, 70 );
         this.lblGeneral.Location  = new Point( 5, 2 );
         this.lblGeneral.Name      = "lblGeneral";
         this.lblGeneral.Size      = new Size( 63, 16 );
         this.lblGeneral.TabIndex  = 0;
         this.lblGeneral.Text      = "General";
         // 
         // btnLanguageFiles
         // 
         this.btnLanguageFiles.Font                    = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
         this.btnLanguageFiles.Location                = new Point( 363, 42 );
         this.btnLanguageFiles.Name                    = "btnLanguageFiles";
         this.btnLanguageFiles.Size                    = new Size( 152, 23 );
         this.btnLanguageFiles.TabIndex                = 3;
         this.btnLanguageFiles.Text                    = "Language Files...";
         this.btnLanguageFiles.UseVisualStyleBackColor = true;
         this.btnLanguageFiles.Click                  += new System.EventHandler( this.btnLanguageFiles_Click );
         // 
         // ddLanguage
         // 
         this.ddLanguage.Font                  = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
         this.ddLanguage.FormattingEnabled     = true;
         this.ddLanguage.Location              = new Point( 245, 43 );
         this.ddLanguage.Name                  = "ddLanguage";
         this.ddLanguage.Size                  = new Size( 112, 21 );
         this.ddLanguage.TabIndex              = 2;
         this.ddLanguage.SelectedIndexChanged += new System.EventHandler( this.ddLanguage_SelectedIndexChanged );
         // 
         // btnBrowseLocalCheckoutPath
         // 
         this.btnBrowseLocalCheckoutPath.Font                    = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
         this.btnBrowseLocalCheckoutPath.Location                = new Point( 417, 95 );
         this.btnBrowseLocalCheckoutPath.Name                    = "btnBrowseLocalCheckoutPath";
         this.btnBrowseLocalCheckoutPath.Size                    = new Size( 98, 23 );
         this.btnBrowseLocalCheckoutPath.TabIndex                = 10;
         this.btnBrowseLocalCheckoutPath.Text                    = "Browse...";
         this.btnBrowseLocalCheckoutPath.UseVisualStyleBackColor = true;
         this.btnBrowseLocalCheckoutPath.Click                  += new System.EventHandler( this.btnBrowse_Click );
         // 
         // lblLocalCheckOutPath
         // 
         this.lblLocalCheckOutPath.AutoSize = true;
         this.lblLocalCheckOutPath.Font     = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
         this.lblLocalCheckOutPath.Location = new Point( 64, 99 );
         this.lblLocalCheckOutPath.Name     = "lblLocalCheckOutPath";
         this.lblLocalCheckOutPath.Size     = new Size( 108, 13 );
         this.lblLocalCheckOutPath.TabIndex = 8;
         this.lblLocalCheckOutPath.Text     = "Local check-out path";
         // 
         // txtLocalCheckOutPath
         // 
         this.txtLocalCheckOutPath.DataBindings.Add( new Binding( "Text", this.officeExportSettingsBindingSource, "LocalCheckOutPath", true ) );
         this.txtLocalCheckOutPath.Font     = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
         this.txtLocalCheckOutPath.Location = new Point( 245, 96 );
         this.txtLocalCheckOutPath.Name     = "txtLocalCheckOutPath";
         this.txtLocalCheckOutPath.Size     = new Size( 166, 20 );
         this.txtLocalCheckOutPath.TabIndex = 9;
         // 
         // officeExportSettingsBindingSource
         // 
         this.officeExportSettingsBindingSource.DataSource = typeof( ExportSettings );
         // 
         // lblDocBaseUrl
         // 
         this.lblDocBaseUrl.AutoSize = true;
         this.lblDocBaseUrl.Font     = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
         this.lblDocBaseUrl.Location = new Point( 64, 73 );
         this.lblDocBaseUrl.Name     = "lblDocBaseUrl";
         this.lblDocBaseUrl.Size     = new Size( 130, 13 );
         this.lblDocBaseUrl.TabIndex = 6;
         this.lblDocBaseUrl.Text     = "Documentation base URL";
         // 
         // txtDocBaseUrl
         // 
         this.txtDocBaseUrl.DataBindings.Add( new Binding( "Text", this.officeExportSettingsBindingSource, "DocBaseURL", true ) );
         this.txtDocBaseUrl.Font     = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
         this.txtDocBaseUrl.Location = new Point( 245, 70 );
         this.txtDocBaseUrl.Name     = "txtDocBaseUrl";
         this.txtDocBaseUrl.Size     = new Size( 270, 20 );
         this.txtDocBaseUrl.TabIndex = 7;
         // 
         // lblLanguage
         // 
         this.lblLanguage.AutoSize = true;
         this.lblLanguage.Font     = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
         this.lblLanguage.Location = new Point( 64, 46 );
         this.lblLanguage.Name     = "lblLanguage";
         this.lblLanguage.Size     = new Size( 55, 13 );
         this.lblLanguage.TabIndex = 1;
         this.lblLanguage.Text     = "Language";
         // 
         // panelIee
         // 
         this.panelIee.BackColor = SystemColors.InactiveBorder;
         this.panelIee.Controls.Add( this.lblIee );
         this.panelIee.Location = new Point( 53, 129 );
         this.panelIee.Name     = "panelIee";
         this.panelIee.Size     = new Size( 462, 23 );
         this.panelIee.TabIndex = 12;
         // 
         // lblIee
         // 
         this.lblIee.AutoSize  = true;
         this.lblIee.Font      = new Font( "Microsoft Sans Serif", 9.25F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 0 ) ) );
         this.lblIee.ForeColor = Color.FromArgb( 70, 70, 70 );
         this.lblIee.Location  = new Point( 5, 3 );
         this.lblIee.Name      = "lblIee";
         this.lblIee.Size      = new Size( 84, 16 );
         this.lblIee.TabIndex  = 0;
         this.lblIee.Text      = "WELTADOR Aurena";
         // 
         // panel2
         // 
         this.panel2.Controls.Add( this.btnBrowseIeePath );
         this.panel2.Controls.Add( this.txtIeePath );
         this.panel2.Controls.Add( this.txtIeeUrl );
         this.panel2.Controls.Add( this.rbIeePath );
         this.panel2.Controls.Add( this.rbIeeUrl );
         this.panel2.Location = new Point( 67, 180 );
         this.panel2.Name     = "panel2";
         this.panel2.Size     = new Size( 448, 62 );
         this.panel2.TabIndex = 13;
         // 
         // btnBrowseIeePath
         // 
         this.btnBrowseIeePath.Font                    = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
         this.btnBrowseIeePath.Location                = new Point( 350, 30 );
         this.btnBrowseIeePath.Name                    = "btnBrowseIeePath";
         this.btnBrowseIeePath.Size                    = new Size( 98, 23 );
         this.btnBrowseIeePath.TabIndex                = 12;
         this.btnBrowseIeePath.Text                    = "Browse...";
         this.btnBrowseIeePath.UseVisualStyleBackColor = true;
         this.btnBrowseIeePath.Visible                 = false;
         this.btnBrowseIeePath.Click                  += new System.EventHandler( this.btnBrowseIeePath_Click );
         // 
         // txtIeePath
         // 
         this.txtIeePath.DataBindings.Add( new Binding( "Text", this.officeExportSettingsBindingSource, "EnterpriseExplorerPath", true ) );
         this.txtIeePath.Font     = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
         this.txtIeePath.Location = new Point( 178, 31 );
         this.txtIeePath.Name     = "txtIeePath";
         this.txtIeePath.Size     = new Size( 166, 20 );
         this.txtIeePath.TabIndex = 11;
         this.txtIeePath.Visible  = false;
         // 
         // txtIeeUrl
         // 
         this.txtIeeUrl.DataBindings.Add( new Binding( "Text", this.officeExportSettingsBindingSource, "EntrepriseExplorerURL", true ) );
         this.txtIeeUrl.Font     = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
         this.txtIeeUrl.Location = new Point( 178, 5 );
         this.txtIeeUrl.Name     = "txtIeeUrl";
         this.txtIeeUrl.Size     = new Size( 270, 20 );
         this.txtIeeUrl.TabIndex = 6;
         // 
         // rbIeePath
         // 
         this.rbIeePath.AutoSize                = true;
         this.rbIeePath.Font                    = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
         this.rbIeePath.Location                = new Point( 12, 32 );
         this.rbIeePath.Name                    = "rbIeePath";
         this.rbIeePath.Size                    = new Size( 118, 17 );
         this.rbIeePath.TabIndex                = 1;
         this.rbIeePath.Text                    = "From network share";
         this.rbIeePath.UseVisualStyleBackColor = true;
         this.rbIeePath.Visible                 = false;
         this.rbIeePath.CheckedChanged         += new System.EventHandler( this.rbIeePath_CheckedChanged );
         // 
         // rbIeeUrl
         // 
         this.rbIeeUrl.AutoSize                = true;
         this.rbIeeUrl.Font                    = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
         this.rbIeeUrl.Location                = new Point( 12, 6 );
         this.rbIeeUrl.Name                    = "rbIeeUrl";
         this.rbIeeUrl.Size                    = new Size( 73, 17 );
         this.rbIeeUrl.TabIndex                = 0;
         this.rbIeeUrl.Text                    = "From URL";
         this.rbIeeUrl.UseVisualStyleBackColor = true;
         this.rbIeeUrl.CheckedChanged         += new System.EventHandler( this.rbIeeUrl_CheckedChanged );
         // 
         // gpSelectHowToOpenIEE
         // 
         this.gpSelectHowToOpenIEE.AutoSize = true;
         this.gpSelectHowToOpenIEE.Font     = new Font( "Microsoft Sans Serif", 9.25F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
         this.gpSelectHowToOpenIEE.Location = new Point( 64, 162 );
         this.gpSelectHowToOpenIEE.Name     = "gpSelectHowToOpenIEE";
         this.gpSelectHowToOpenIEE.Size     = new Size( 264, 16 );
         this.gpSelectHowToOpenIEE.TabIndex = 25;
         this.gpSelectHowToOpenIEE.Text     = "Select how do you want to open WELTADOR Aurena";
         // 
         // OfficeSettings
         // 
         this.AcceptButton        = this.btnSave;
         this.AutoScaleDimensions = new SizeF( 6F, 13F );
         this.AutoScaleMode       = AutoScaleMode.Font;
         this.BackColor           = SystemColors.Window;
         this.CancelButton        = this.btnCancel;
         this.ClientSize          = new Size( 529, 291 );
         this.Controls.Add( this.gpSelectHowToOpenIEE );
         this.Controls.Add( this.panel2 );
         this.Controls.Add( this.panelIee );
         this.Controls.Add( this.panelGeneral );
         this.Controls.Add( this.btnLanguageFiles );
         this.Controls.Add( this.ddLanguage );
         this.Controls.Add( this.btnBrowseLocalCheckoutPath );
         this.Controls.Add( this.lblLocalCheckOutPath );
         this.Controls.Add( this.txtLocalCheckOutPath );
         this.Controls.Add( this.lblDocBaseUrl );
         this.Controls.Add( this.txtDocBaseUrl );
         this.Controls.Add( this.lblLanguage );
         this.Controls.Add( this.btnSave );
         this.Controls.Add( this.btnCancel );
         this.Controls.Add( this.panelWELTADOR );
         this.FormBorderStyle = FormBorderStyle.FixedDialog;
         this.Icon            = ( (Icon)( resources.GetObject( "$this.Icon" ) ) );
         this.MaximizeBox     = false;
         this.MinimizeBox     = false;
         this.Name            = "OfficeSettings";
         this.StartPosition   = FormStartPosition.CenterParent;
         this.Text            = "Office Add-In for WELTADOR Document Management - Settings";
         this.panelWELTADOR.ResumeLayout( false );
         ( (ISupportInitialize)this.pictureBox1 ).EndInit();
         this.panelGeneral.ResumeLayout( false );
         this.panelGeneral.PerformLayout();
         ( (ISupportInitialize)this.officeExportSettingsBindingSource ).EndInit();
         this.panelIee.ResumeLayout( false );
         this.panelIee.PerformLayout();
         this.panel2.ResumeLayout( false );
         this.panel2.PerformLayout();
         this.ResumeLayout( false );
         this.PerformLayout();
      }
   }
}
