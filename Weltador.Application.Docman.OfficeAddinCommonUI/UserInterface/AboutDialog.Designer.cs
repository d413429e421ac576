namespace Weltador.Application.Docman.OfficeAddinCommonUI.UserInterface
{
    partial class AboutDialog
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
            this.lblProductName = new System.Windows.Forms.Label();
            this.lblProductNameValue = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblCompanyValue = new System.Windows.Forms.Label();
            this.lblProductVersion = new System.Windows.Forms.Label();
            this.lblProductVersionValue = new System.Windows.Forms.Label();
            this.lblComponentVersion = new System.Windows.Forms.Label();
            this.lblComponentVersionValue = new System.Windows.Forms.Label();
            this.lblBuildDate = new System.Windows.Forms.Label();
            this.lblBuildDateValue = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblDescriptionValue = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.panelWELTADOR = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelWELTADOR.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblProductName
            // 
            this.lblProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductName.ForeColor = System.Drawing.Color.Black;
            this.lblProductName.Location = new System.Drawing.Point(63, 20);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(130, 18);
            this.lblProductName.TabIndex = 0;
            // 
            // lblProductNameValue
            // 
            this.lblProductNameValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductNameValue.ForeColor = System.Drawing.Color.Black;
            this.lblProductNameValue.Location = new System.Drawing.Point(200, 20);
            this.lblProductNameValue.Name = "lblProductNameValue";
            this.lblProductNameValue.Size = new System.Drawing.Size(270, 18);
            this.lblProductNameValue.TabIndex = 1;
            // 
            // lblCompany
            // 
            this.lblCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompany.ForeColor = System.Drawing.Color.Black;
            this.lblCompany.Location = new System.Drawing.Point(63, 46);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(130, 18);
            this.lblCompany.TabIndex = 2;
            // 
            // lblCompanyValue
            // 
            this.lblCompanyValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompanyValue.ForeColor = System.Drawing.Color.Black;
            this.lblCompanyValue.Location = new System.Drawing.Point(200, 46);
            this.lblCompanyValue.Name = "lblCompanyValue";
            this.lblCompanyValue.Size = new System.Drawing.Size(270, 18);
            this.lblCompanyValue.TabIndex = 3;
            this.lblCompanyValue.Text = "WELTADOR";
            // 
            // lblProductVersion
            // 
            this.lblProductVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductVersion.ForeColor = System.Drawing.Color.Black;
            this.lblProductVersion.Location = new System.Drawing.Point(63, 72);
            this.lblProductVersion.Name = "lblProductVersion";
            this.lblProductVersion.Size = new System.Drawing.Size(130, 18);
            this.lblProductVersion.TabIndex = 4;
            // 
            // lblProductVersionValue
            // 
            this.lblProductVersionValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductVersionValue.ForeColor = System.Drawing.Color.Black;
            this.lblProductVersionValue.Location = new System.Drawing.Point(200, 72);
            this.lblProductVersionValue.Name = "lblProductVersionValue";
            this.lblProductVersionValue.Size = new System.Drawing.Size(270, 18);
            this.lblProductVersionValue.TabIndex = 5;
            // 
            // lblComponentVersion
            // 
            this.lblComponentVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComponentVersion.ForeColor = System.Drawing.Color.Black;
            this.lblComponentVersion.Location = new System.Drawing.Point(63, 98);
            this.lblComponentVersion.Name = "lblComponentVersion";
            this.lblComponentVersion.Size = new System.Drawing.Size(130, 18);
            this.lblComponentVersion.TabIndex = 6;
            // 
            // lblComponentVersionValue
            // 
            this.lblComponentVersionValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComponentVersionValue.ForeColor = System.Drawing.Color.Black;
            this.lblComponentVersionValue.Location = new System.Drawing.Point(200, 98);
            this.lblComponentVersionValue.Name = "lblComponentVersionValue";
            this.lblComponentVersionValue.Size = new System.Drawing.Size(270, 18);
            this.lblComponentVersionValue.TabIndex = 7;
            // 
            // lblBuildDate
            // 
            this.lblBuildDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBuildDate.ForeColor = System.Drawing.Color.Black;
            this.lblBuildDate.Location = new System.Drawing.Point(63, 124);
            this.lblBuildDate.Name = "lblBuildDate";
            this.lblBuildDate.Size = new System.Drawing.Size(130, 18);
            this.lblBuildDate.TabIndex = 8;
            // 
            // lblBuildDateValue
            // 
            this.lblBuildDateValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBuildDateValue.ForeColor = System.Drawing.Color.Black;
            this.lblBuildDateValue.Location = new System.Drawing.Point(200, 124);
            this.lblBuildDateValue.Name = "lblBuildDateValue";
            this.lblBuildDateValue.Size = new System.Drawing.Size(270, 18);
            this.lblBuildDateValue.TabIndex = 9;
            // 
            // lblDescription
            // 
            this.lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.ForeColor = System.Drawing.Color.Black;
            this.lblDescription.Location = new System.Drawing.Point(63, 150);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(130, 40);
            this.lblDescription.TabIndex = 10;
            // 
            // lblDescriptionValue
            // 
            this.lblDescriptionValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescriptionValue.ForeColor = System.Drawing.Color.Black;
            this.lblDescriptionValue.Location = new System.Drawing.Point(200, 150);
            this.lblDescriptionValue.Name = "lblDescriptionValue";
            this.lblDescriptionValue.Size = new System.Drawing.Size(270, 40);
            this.lblDescriptionValue.TabIndex = 11;
            // 
            // btnOk
            // 
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(372, 190);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(98, 23);
            this.btnOk.TabIndex = 12;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Weltador.Application.Docman.OfficeAddinCommonUI.Properties.Resources.weltador_logo_frame;
            this.pictureBox1.Location = new System.Drawing.Point(7, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabStop = false;
            // 
            // panelWELTADOR
            // 
            this.panelWELTADOR.Controls.Add(this.pictureBox1);
            this.panelWELTADOR.Location = new System.Drawing.Point(0, 0);
            this.panelWELTADOR.Name = "panelWELTADOR";
            this.panelWELTADOR.Size = new System.Drawing.Size(46, 226);
            this.panelWELTADOR.TabIndex = 13;
            // 
            // AboutDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(479, 225);
            this.Controls.Add(this.panelWELTADOR);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.lblProductNameValue);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.lblCompanyValue);
            this.Controls.Add(this.lblProductVersion);
            this.Controls.Add(this.lblProductVersionValue);
            this.Controls.Add(this.lblComponentVersion);
            this.Controls.Add(this.lblComponentVersionValue);
            this.Controls.Add(this.lblBuildDate);
            this.Controls.Add(this.lblBuildDateValue);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblDescriptionValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelWELTADOR.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.Label lblProductNameValue;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.Label lblCompanyValue;
        private System.Windows.Forms.Label lblProductVersion;
        private System.Windows.Forms.Label lblProductVersionValue;
        private System.Windows.Forms.Label lblComponentVersion;
        private System.Windows.Forms.Label lblComponentVersionValue;
        private System.Windows.Forms.Label lblBuildDate;
        private System.Windows.Forms.Label lblBuildDateValue;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblDescriptionValue;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel panelWELTADOR;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
