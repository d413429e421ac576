namespace Weltador.Application.Docman.OfficeAddinCommonUI.UserInterface
{
   partial class OutlookSettings
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutlookSettings));
         this.panelWELTADOR = new System.Windows.Forms.Panel();
         this.pbLogo = new System.Windows.Forms.PictureBox();
         this.rbCompleteEmail = new System.Windows.Forms.RadioButton();
         this.rbAttachmentsOnly = new System.Windows.Forms.RadioButton();
         this.rbEmailOnly = new System.Windows.Forms.RadioButton();
         this.btnSave = new System.Windows.Forms.Button();
         this.btnCancel = new System.Windows.Forms.Button();
         this.lblLanguage = new System.Windows.Forms.Label();
         this.lblDocBaseUrl = new System.Windows.Forms.Label();
         this.txtDocBaseURL = new System.Windows.Forms.TextBox();
         this.outlookExportSettingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
         this.lblLocalCheckOutPath = new System.Windows.Forms.Label();
         this.txtLocalCheckOutPath = new System.Windows.Forms.TextBox();
         this.btnBrowse = new System.Windows.Forms.Button();
         this.rbAskMeEverytime = new System.Windows.Forms.RadioButton();
         this.lblEmailFormat = new System.Windows.Forms.Label();
         this.ddExportFormats = new System.Windows.Forms.ComboBox();
         this.ddLanguage = new System.Windows.Forms.ComboBox();
         this.btnLanguageFiles = new System.Windows.Forms.Button();
         this.panelGeneral = new System.Windows.Forms.Panel();
         this.lblGeneral = new System.Windows.Forms.Label();
         this.panelSaveOptions = new System.Windows.Forms.Panel();
         this.lblSaveOptions = new System.Windows.Forms.Label();
         this.gpSaveOptions = new System.Windows.Forms.Label();
         this.panel1 = new System.Windows.Forms.Panel();
         this.panel2 = new System.Windows.Forms.Panel();
         this.btnBrowseIeePath = new System.Windows.Forms.Button();
         this.txtIeePath = new System.Windows.Forms.TextBox();
         this.txtIeeUrl = new System.Windows.Forms.TextBox();
         this.rbIeePath = new System.Windows.Forms.RadioButton();
         this.rbIeeUrl = new System.Windows.Forms.RadioButton();
         this.panelIee = new System.Windows.Forms.Panel();
         this.lblIee = new System.Windows.Forms.Label();
         this.gpSelectHowToOpenIEE = new System.Windows.Forms.Label();
         this.panelWELTADOR.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.outlookExportSettingsBindingSource)).BeginInit();
         this.panelGeneral.SuspendLayout();
         this.panelSaveOptions.SuspendLayout();
         this.panel1.SuspendLayout();
         this.panel2.SuspendLayout();
         this.panelIee.SuspendLayout();
         this.SuspendLayout();
         // 
         // panelWELTADOR
         // 
         this.panelWELTADOR.Controls.Add(this.pbLogo);
         this.panelWELTADOR.Location = new System.Drawing.Point(0, 0);
         this.panelWELTADOR.Margin = new System.Windows.Forms.Padding(0);
         this.panelWELTADOR.Name = "panelWELTADOR";
         this.panelWELTADOR.Size = new System.Drawing.Size(46, 468);
         this.panelWELTADOR.TabIndex = 20;
         // 
         // pbLogo
         // 
         this.pbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
         this.pbLogo.Image = global::Weltador.Application.Docman.OfficeAddinCommonUI.Properties.Resources.weltador_logo_frame;
         this.pbLogo.Location = new System.Drawing.Point(2, 2);
         this.pbLogo.Margin = new System.Windows.Forms.Padding(0);
         this.pbLogo.Name = "pbLogo";
         this.pbLogo.Size = new System.Drawing.Size(42, 42);
         this.pbLogo.TabIndex = 3;
         this.pbLogo.TabStop = false;
         // 
         // rbCompleteEmail
         // 
         this.rbCompleteEmail.AutoSize = true;
         this.rbCompleteEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.rbCompleteEmail.Location = new System.Drawing.Point(12, 32);
         this.rbCompleteEmail.Name = "rbCompleteEmail";
         this.rbCompleteEmail.Size = new System.Drawing.Size(99, 17);
         this.rbCompleteEmail.TabIndex = 3;
         this.rbCompleteEmail.Text = "Complete e-mail";
         this.rbCompleteEmail.UseVisualStyleBackColor = true;
         this.rbCompleteEmail.CheckedChanged += new System.EventHandler(this.rbCompleteEmail_CheckedChanged);
         // 
         // rbAttachmentsOnly
         // 
         this.rbAttachmentsOnly.AutoSize = true;
         this.rbAttachmentsOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.rbAttachmentsOnly.Location = new System.Drawing.Point(12, 58);
         this.rbAttachmentsOnly.Name = "rbAttachmentsOnly";
         this.rbAttachmentsOnly.Size = new System.Drawing.Size(106, 17);
         this.rbAttachmentsOnly.TabIndex = 2;
         this.rbAttachmentsOnly.Text = "Attachments only";
         this.rbAttachmentsOnly.UseVisualStyleBackColor = true;
         this.rbAttachmentsOnly.CheckedChanged += new System.EventHandler(this.rbAttachmentsOnly_CheckedChanged);
         // 
         // rbEmailOnly
         // 
         this.rbEmailOnly.AutoSize = true;
         this.rbEmailOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.rbEmailOnly.Location = new System.Drawing.Point(12, 84);
         this.rbEmailOnly.Name = "rbEmailOnly";
         this.rbEmailOnly.Size = new System.Drawing.Size(75, 17);
         this.rbEmailOnly.TabIndex = 1;
         this.rbEmailOnly.Text = "E-mail only";
         this.rbEmailOnly.UseVisualStyleBackColor = true;
         this.rbEmailOnly.CheckedChanged += new System.EventHandler(this.rbEmailOnly_CheckedChanged);
         // 
         // btnSave
         // 
         this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnSave.Location = new System.Drawing.Point(313, 429);
         this.btnSave.Name = "btnSave";
         this.btnSave.Size = new System.Drawing.Size(98, 23);
         this.btnSave.TabIndex = 17;
         this.btnSave.Text = "OK";
         this.btnSave.UseVisualStyleBackColor = true;
         this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
         // 
         // btnCancel
         // 
         this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnCancel.Location = new System.Drawing.Point(417, 429);
         this.btnCancel.Name = "btnCancel";
         this.btnCancel.Size = new System.Drawing.Size(98, 23);
         this.btnCancel.TabIndex = 18;
         this.btnCancel.Text = "Cancel";
         this.btnCancel.UseVisualStyleBackColor = true;
         this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
         // 
         // lblLanguage
         // 
         this.lblLanguage.AutoSize = true;
         this.lblLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblLanguage.Location = new System.Drawing.Point(64, 46);
         this.lblLanguage.Name = "lblLanguage";
         this.lblLanguage.Size = new System.Drawing.Size(55, 13);
         this.lblLanguage.TabIndex = 1;
         this.lblLanguage.Text = "Language";
         // 
         // lblDocBaseUrl
         // 
         this.lblDocBaseUrl.AutoSize = true;
         this.lblDocBaseUrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblDocBaseUrl.Location = new System.Drawing.Point(64, 73);
         this.lblDocBaseUrl.Name = "lblDocBaseUrl";
         this.lblDocBaseUrl.Size = new System.Drawing.Size(130, 13);
         this.lblDocBaseUrl.TabIndex = 6;
         this.lblDocBaseUrl.Text = "Documentation base URL";
         // 
         // txtDocBaseURL
         // 
         this.txtDocBaseURL.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.outlookExportSettingsBindingSource, "DocBaseURL", true));
         this.txtDocBaseURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.txtDocBaseURL.Location = new System.Drawing.Point(245, 70);
         this.txtDocBaseURL.Name = "txtDocBaseURL";
         this.txtDocBaseURL.Size = new System.Drawing.Size(270, 20);
         this.txtDocBaseURL.TabIndex = 7;
         // 
         // outlookExportSettingsBindingSource
         // 
         this.outlookExportSettingsBindingSource.DataSource = typeof(Weltador.Application.Docman.OfficeAddinDomain.Model.OutlookExportSettings);
         // 
         // lblLocalCheckOutPath
         // 
         this.lblLocalCheckOutPath.AutoSize = true;
         this.lblLocalCheckOutPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblLocalCheckOutPath.Location = new System.Drawing.Point(64, 99);
         this.lblLocalCheckOutPath.Name = "lblLocalCheckOutPath";
         this.lblLocalCheckOutPath.Size = new System.Drawing.Size(108, 13);
         this.lblLocalCheckOutPath.TabIndex = 8;
         this.lblLocalCheckOutPath.Text = "Local check-out path";
         // 
         // txtLocalCheckOutPath
         // 
         this.txtLocalCheckOutPath.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.outlookExportSettingsBindingSource, "LocalCheckOutPath", true));
         this.txtLocalCheckOutPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.txtLocalCheckOutPath.Location = new System.Drawing.Point(245, 96);
         this.txtLocalCheckOutPath.Name = "txtLocalCheckOutPath";
         this.txtLocalCheckOutPath.Size = new System.Drawing.Size(166, 20);
         this.txtLocalCheckOutPath.TabIndex = 9;
         // 
         // btnBrowse
         // 
         this.btnBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnBrowse.Location = new System.Drawing.Point(417, 95);
         this.btnBrowse.Name = "btnBrowse";
         this.btnBrowse.Size = new System.Drawing.Size(98, 23);
         this.btnBrowse.TabIndex = 10;
         this.btnBrowse.Text = "Browse...";
         this.btnBrowse.UseVisualStyleBackColor = true;
         this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
         // 
         // rbAskMeEverytime
         // 
         this.rbAskMeEverytime.AutoSize = true;
         this.rbAskMeEverytime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.rbAskMeEverytime.Location = new System.Drawing.Point(12, 6);
         this.rbAskMeEverytime.Name = "rbAskMeEverytime";
         this.rbAskMeEverytime.Size = new System.Drawing.Size(111, 17);
         this.rbAskMeEverytime.TabIndex = 0;
         this.rbAskMeEverytime.Text = "Ask me every time";
         this.rbAskMeEverytime.UseVisualStyleBackColor = true;
         this.rbAskMeEverytime.CheckedChanged += new System.EventHandler(this.rbAskMeEverytime_CheckedChanged);
         // 
         // lblEmailFormat
         // 
         this.lblEmailFormat.AutoSize = true;
         this.lblEmailFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblEmailFormat.Location = new System.Drawing.Point(76, 412);
         this.lblEmailFormat.Name = "lblEmailFormat";
         this.lblEmailFormat.Size = new System.Drawing.Size(67, 13);
         this.lblEmailFormat.TabIndex = 13;
         this.lblEmailFormat.Text = "E-mail format";
         // 
         // ddExportFormats
         // 
         this.ddExportFormats.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.ddExportFormats.FormattingEnabled = true;
         this.ddExportFormats.Location = new System.Drawing.Point(243, 409);
         this.ddExportFormats.Name = "ddExportFormats";
         this.ddExportFormats.Size = new System.Drawing.Size(272, 21);
         this.ddExportFormats.TabIndex = 14;
         this.ddExportFormats.SelectedIndexChanged += new System.EventHandler(this.ddExportFormats_SelectedIndexChanged);
         // 
         // ddLanguage
         // 
         this.ddLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.ddLanguage.FormattingEnabled = true;
         this.ddLanguage.Location = new System.Drawing.Point(245, 43);
         this.ddLanguage.Name = "ddLanguage";
         this.ddLanguage.Size = new System.Drawing.Size(112, 21);
         this.ddLanguage.TabIndex = 2;
         this.ddLanguage.SelectedIndexChanged += new System.EventHandler(this.ddLanguage_SelectedIndexChanged);
         // 
         // btnLanguageFiles
         // 
         this.btnLanguageFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnLanguageFiles.Location = new System.Drawing.Point(363, 42);
         this.btnLanguageFiles.Name = "btnLanguageFiles";
         this.btnLanguageFiles.Size = new System.Drawing.Size(152, 23);
         this.btnLanguageFiles.TabIndex = 3;
         this.btnLanguageFiles.Text = "Manage Language Files...";
         this.btnLanguageFiles.UseVisualStyleBackColor = true;
         this.btnLanguageFiles.Click += new System.EventHandler(this.btnLanguageFiles_Click);
         // 
         // panelGeneral
         // 
         this.panelGeneral.BackColor = System.Drawing.SystemColors.InactiveBorder;
         this.panelGeneral.Controls.Add(this.lblGeneral);
         this.panelGeneral.Location = new System.Drawing.Point(53, 9);
         this.panelGeneral.Name = "panelGeneral";
         this.panelGeneral.Size = new System.Drawing.Size(462, 23);
         this.panelGeneral.TabIndex = 0;
         // 
         // lblGeneral
         // 
         this.lblGeneral.AutoSize = true;
         this.lblGeneral.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblGeneral.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
         this.lblGeneral.Location = new System.Drawing.Point(5, 2);
         this.lblGeneral.Name = "lblGeneral";
         this.lblGeneral.Size = new System.Drawing.Size(63, 16);
         this.lblGeneral.TabIndex = 1;
         this.lblGeneral.Text = "General";
         // 
         // panelSaveOptions
         // 
         this.panelSaveOptions.BackColor = System.Drawing.SystemColors.InactiveBorder;
         this.panelSaveOptions.Controls.Add(this.lblSaveOptions);
         this.panelSaveOptions.Location = new System.Drawing.Point(53, 246);
         this.panelSaveOptions.Name = "panelSaveOptions";
         this.panelSaveOptions.Size = new System.Drawing.Size(462, 23);
         this.panelSaveOptions.TabIndex = 21;
         // 
         // lblSaveOptions
         // 
         this.lblSaveOptions.AutoSize = true;
         this.lblSaveOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblSaveOptions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
         this.lblSaveOptions.Location = new System.Drawing.Point(5, 3);
         this.lblSaveOptions.Name = "lblSaveOptions";
         this.lblSaveOptions.Size = new System.Drawing.Size(99, 16);
         this.lblSaveOptions.TabIndex = 0;
         this.lblSaveOptions.Text = "Save options";
         // 
         // gpSaveOptions
         // 
         this.gpSaveOptions.AutoSize = true;
         this.gpSaveOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.gpSaveOptions.Location = new System.Drawing.Point(64, 278);
         this.gpSaveOptions.Name = "gpSaveOptions";
         this.gpSaveOptions.Size = new System.Drawing.Size(255, 16);
         this.gpSaveOptions.TabIndex = 15;
         this.gpSaveOptions.Text = "Save options for e-mails with attachments:";
         // 
         // panel1
         // 
         this.panel1.Controls.Add(this.rbAskMeEverytime);
         this.panel1.Controls.Add(this.rbEmailOnly);
         this.panel1.Controls.Add(this.rbCompleteEmail);
         this.panel1.Controls.Add(this.rbAttachmentsOnly);
         this.panel1.Location = new System.Drawing.Point(67, 296);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(448, 111);
         this.panel1.TabIndex = 16;
         // 
         // panel2
         // 
         this.panel2.Controls.Add(this.btnBrowseIeePath);
         this.panel2.Controls.Add(this.txtIeePath);
         this.panel2.Controls.Add(this.txtIeeUrl);
         this.panel2.Controls.Add(this.rbIeePath);
         this.panel2.Controls.Add(this.rbIeeUrl);
         this.panel2.Location = new System.Drawing.Point(67, 178);
         this.panel2.Name = "panel2";
         this.panel2.Size = new System.Drawing.Size(448, 62);
         this.panel2.TabIndex = 23;
         // 
         // btnBrowseIeePath
         // 
         this.btnBrowseIeePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnBrowseIeePath.Location = new System.Drawing.Point(350, 30);
         this.btnBrowseIeePath.Name = "btnBrowseIeePath";
         this.btnBrowseIeePath.Size = new System.Drawing.Size(98, 23);
         this.btnBrowseIeePath.TabIndex = 12;
         this.btnBrowseIeePath.Text = "Browse...";
         this.btnBrowseIeePath.UseVisualStyleBackColor = true;
         this.btnBrowseIeePath.Visible = false;
         this.btnBrowseIeePath.Click += new System.EventHandler(this.btnBrowseIeePath_Click);
         // 
         // txtIeePath
         // 
         this.txtIeePath.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.outlookExportSettingsBindingSource, "EnterpriseExplorerPath", true));
         this.txtIeePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.txtIeePath.Location = new System.Drawing.Point(178, 31);
         this.txtIeePath.Name = "txtIeePath";
         this.txtIeePath.Size = new System.Drawing.Size(166, 20);
         this.txtIeePath.TabIndex = 11;
         this.txtIeePath.Visible = false;
         // 
         // txtIeeUrl
         // 
         this.txtIeeUrl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.outlookExportSettingsBindingSource, "EntrepriseExplorerURL", true));
         this.txtIeeUrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.txtIeeUrl.Location = new System.Drawing.Point(178, 5);
         this.txtIeeUrl.Name = "txtIeeUrl";
         this.txtIeeUrl.Size = new System.Drawing.Size(270, 20);
         this.txtIeeUrl.TabIndex = 6;
         // 
         // rbIeePath
         // 
         this.rbIeePath.AutoSize = true;
         this.rbIeePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.rbIeePath.Location = new System.Drawing.Point(12, 32);
         this.rbIeePath.Name = "rbIeePath";
         this.rbIeePath.Size = new System.Drawing.Size(118, 17);
         this.rbIeePath.TabIndex = 1;
         this.rbIeePath.Text = "From network share";
         this.rbIeePath.UseVisualStyleBackColor = true;
         this.rbIeePath.Visible = false;
         this.rbIeePath.CheckedChanged += new System.EventHandler(this.rbIeePath_CheckedChanged);
         // 
         // rbIeeUrl
         // 
         this.rbIeeUrl.AutoSize = true;
         this.rbIeeUrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.rbIeeUrl.Location = new System.Drawing.Point(12, 6);
         this.rbIeeUrl.Name = "rbIeeUrl";
         this.rbIeeUrl.Size = new System.Drawing.Size(73, 17);
         this.rbIeeUrl.TabIndex = 0;
         this.rbIeeUrl.Text = "From URL";
         this.rbIeeUrl.UseVisualStyleBackColor = true;
         this.rbIeeUrl.CheckedChanged += new System.EventHandler(this.rbIeeUrl_CheckedChanged);
         // 
         // panelIee
         // 
         this.panelIee.BackColor = System.Drawing.SystemColors.InactiveBorder;
         this.panelIee.Controls.Add(this.lblIee);
         this.panelIee.Location = new System.Drawing.Point(53, 129);
         this.panelIee.Name = "panelIee";
         this.panelIee.Size = new System.Drawing.Size(462, 23);
         this.panelIee.TabIndex = 22;
         // 
         // lblIee
         // 
         this.lblIee.AutoSize = true;
         this.lblIee.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblIee.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
         this.lblIee.Location = new System.Drawing.Point(5, 3);
         this.lblIee.Name = "lblIee";
         this.lblIee.Size = new System.Drawing.Size(84, 16);
         this.lblIee.TabIndex = 0;
         this.lblIee.Text = "WELTADOR Aurena";
         // 
         // gpSelectHowToOpenIEE
         // 
         this.gpSelectHowToOpenIEE.AutoSize = true;
         this.gpSelectHowToOpenIEE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.gpSelectHowToOpenIEE.Location = new System.Drawing.Point(64, 160);
         this.gpSelectHowToOpenIEE.Name = "gpSelectHowToOpenIEE";
         this.gpSelectHowToOpenIEE.Size = new System.Drawing.Size(264, 16);
         this.gpSelectHowToOpenIEE.TabIndex = 24;
         this.gpSelectHowToOpenIEE.Text = "Select how do you want to open WELTADOR Aurena";
         // 
         // OutlookSettings
         // 
         this.AcceptButton = this.btnSave;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.SystemColors.Window;
         this.CancelButton = this.btnCancel;
         this.ClientSize = new System.Drawing.Size(529, 463);
         this.Controls.Add(this.gpSelectHowToOpenIEE);
         this.Controls.Add(this.panel2);
         this.Controls.Add(this.panelIee);
         this.Controls.Add(this.panel1);
         this.Controls.Add(this.gpSaveOptions);
         this.Controls.Add(this.panelSaveOptions);
         this.Controls.Add(this.panelGeneral);
         this.Controls.Add(this.btnLanguageFiles);
         this.Controls.Add(this.ddLanguage);
         this.Controls.Add(this.ddExportFormats);
         this.Controls.Add(this.lblEmailFormat);
         this.Controls.Add(this.btnBrowse);
         this.Controls.Add(this.lblLocalCheckOutPath);
         this.Controls.Add(this.txtLocalCheckOutPath);
         this.Controls.Add(this.lblDocBaseUrl);
         this.Controls.Add(this.txtDocBaseURL);
         this.Controls.Add(this.lblLanguage);
         this.Controls.Add(this.btnSave);
         this.Controls.Add(this.btnCancel);
         this.Controls.Add(this.panelWELTADOR);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "OutlookSettings";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Settings - Microsoft Office Add-in for WELTADOR Document Management";
         this.panelWELTADOR.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.outlookExportSettingsBindingSource)).EndInit();
         this.panelGeneral.ResumeLayout(false);
         this.panelGeneral.PerformLayout();
         this.panelSaveOptions.ResumeLayout(false);
         this.panelSaveOptions.PerformLayout();
         this.panel1.ResumeLayout(false);
         this.panel1.PerformLayout();
         this.panel2.ResumeLayout(false);
         this.panel2.PerformLayout();
         this.panelIee.ResumeLayout(false);
         this.panelIee.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.Panel panelWELTADOR;
      private System.Windows.Forms.PictureBox pbLogo;
      private System.Windows.Forms.RadioButton rbCompleteEmail;
      private System.Windows.Forms.RadioButton rbAttachmentsOnly;
      private System.Windows.Forms.RadioButton rbEmailOnly;
      private System.Windows.Forms.Button btnSave;
      private System.Windows.Forms.Button btnCancel;
      private System.Windows.Forms.Label lblLanguage;
      private System.Windows.Forms.Label lblDocBaseUrl;
      private System.Windows.Forms.TextBox txtDocBaseURL;
      private System.Windows.Forms.Label lblLocalCheckOutPath;
      private System.Windows.Forms.TextBox txtLocalCheckOutPath;
      private System.Windows.Forms.Button btnBrowse;
      private System.Windows.Forms.RadioButton rbAskMeEverytime;
      private System.Windows.Forms.Label lblEmailFormat;
      private System.Windows.Forms.ComboBox ddExportFormats;
      private System.Windows.Forms.BindingSource outlookExportSettingsBindingSource;
      private System.Windows.Forms.ComboBox ddLanguage;
      private System.Windows.Forms.Button btnLanguageFiles;
      private System.Windows.Forms.Panel panelGeneral;
      private System.Windows.Forms.Label lblGeneral;
      private System.Windows.Forms.Panel panelSaveOptions;
      private System.Windows.Forms.Label lblSaveOptions;
      private System.Windows.Forms.Label gpSaveOptions;
      private System.Windows.Forms.Panel panel1;
      private System.Windows.Forms.Panel panel2;
      private System.Windows.Forms.Button btnBrowseIeePath;
      private System.Windows.Forms.TextBox txtIeePath;
      private System.Windows.Forms.TextBox txtIeeUrl;
      private System.Windows.Forms.RadioButton rbIeePath;
      private System.Windows.Forms.RadioButton rbIeeUrl;
      private System.Windows.Forms.Panel panelIee;
      private System.Windows.Forms.Label lblIee;
      private System.Windows.Forms.Label gpSelectHowToOpenIEE;
   }
}
