namespace Weltador.Application.Docman.OfficeAddinCommonUI.UserInterface
{
    partial class AskMeEveryTime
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AskMeEveryTime));
            this.lblWhatToSave = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.rbEmailOnly = new System.Windows.Forms.RadioButton();
            this.rbAttachmentsOnly = new System.Windows.Forms.RadioButton();
            this.rbCompleteEmail = new System.Windows.Forms.RadioButton();
            this.panelWELTADOR = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelWELTADOR.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblWhatToSave
            // 
            this.lblWhatToSave.AutoSize = true;
            this.lblWhatToSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWhatToSave.ForeColor = System.Drawing.Color.Black;
            this.lblWhatToSave.Location = new System.Drawing.Point(63, 28);
            this.lblWhatToSave.Name = "lblWhatToSave";
            this.lblWhatToSave.Size = new System.Drawing.Size(138, 13);
            this.lblWhatToSave.TabIndex = 0;
            this.lblWhatToSave.Text = "What do you want to save?";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(372, 158);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Image = global::Weltador.Application.Docman.OfficeAddinCommonUI.Properties.Resources.weltador_logo_frame;
            this.pictureBox1.Location = new System.Drawing.Point(2, 2);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(42, 42);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(268, 158);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(98, 23);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // rbEmailOnly
            // 
            this.rbEmailOnly.AutoSize = true;
            this.rbEmailOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbEmailOnly.Location = new System.Drawing.Point(90, 104);
            this.rbEmailOnly.Name = "rbEmailOnly";
            this.rbEmailOnly.Size = new System.Drawing.Size(159, 17);
            this.rbEmailOnly.TabIndex = 1;
            this.rbEmailOnly.Text = "Only save the e-mail content";
            this.rbEmailOnly.UseVisualStyleBackColor = true;
            this.rbEmailOnly.CheckedChanged += new System.EventHandler(this.rbEmailOnly_CheckedChanged);
            // 
            // rbAttachmentsOnly
            // 
            this.rbAttachmentsOnly.AutoSize = true;
            this.rbAttachmentsOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAttachmentsOnly.Location = new System.Drawing.Point(90, 81);
            this.rbAttachmentsOnly.Name = "rbAttachmentsOnly";
            this.rbAttachmentsOnly.Size = new System.Drawing.Size(151, 17);
            this.rbAttachmentsOnly.TabIndex = 2;
            this.rbAttachmentsOnly.Text = "Only save the attachments";
            this.rbAttachmentsOnly.UseVisualStyleBackColor = true;
            this.rbAttachmentsOnly.CheckedChanged += new System.EventHandler(this.rbAttachmentsOnly_CheckedChanged);
            // 
            // rbCompleteEmail
            // 
            this.rbCompleteEmail.AutoSize = true;
            this.rbCompleteEmail.Checked = true;
            this.rbCompleteEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCompleteEmail.Location = new System.Drawing.Point(90, 58);
            this.rbCompleteEmail.Name = "rbCompleteEmail";
            this.rbCompleteEmail.Size = new System.Drawing.Size(181, 17);
            this.rbCompleteEmail.TabIndex = 3;
            this.rbCompleteEmail.TabStop = true;
            this.rbCompleteEmail.Text = "Save the e-mail with attachments";
            this.rbCompleteEmail.UseVisualStyleBackColor = true;
            this.rbCompleteEmail.CheckedChanged += new System.EventHandler(this.rbCompleteEmail_CheckedChanged);
            // 
            // panelWELTADOR
            // 
            this.panelWELTADOR.Controls.Add(this.pictureBox1);
            this.panelWELTADOR.Location = new System.Drawing.Point(0, 0);
            this.panelWELTADOR.Name = "panelWELTADOR";
            this.panelWELTADOR.Size = new System.Drawing.Size(46, 192);
            this.panelWELTADOR.TabIndex = 8;
            // 
            // AskMeEveryTime
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(479, 190);
            this.Controls.Add(this.panelWELTADOR);
            this.Controls.Add(this.rbCompleteEmail);
            this.Controls.Add(this.rbAttachmentsOnly);
            this.Controls.Add(this.rbEmailOnly);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblWhatToSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AskMeEveryTime";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WELTADOR Document Management Office Add-in";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AskMeEveryTime_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelWELTADOR.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblWhatToSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.RadioButton rbEmailOnly;
        private System.Windows.Forms.RadioButton rbAttachmentsOnly;
        private System.Windows.Forms.RadioButton rbCompleteEmail;
        private System.Windows.Forms.Panel panelWELTADOR;
    }
}
