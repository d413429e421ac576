namespace Weltador.Application.Docman.OfficeAddinCommonUI.UserInterface
{
    partial class ProgressIndicatorDialog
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
            this.lblStatus = new System.Windows.Forms.Label();
            this.panelWELTADOR = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.Black;
            this.lblStatus.Location = new System.Drawing.Point(63, 12);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(340, 110);
            this.lblStatus.TabIndex = 0;
            // 
            // panelWELTADOR
            // 
            this.panelWELTADOR.Location = new System.Drawing.Point(0, 0);
            this.panelWELTADOR.Name = "panelWELTADOR";
            this.panelWELTADOR.Size = new System.Drawing.Size(46, 134);
            this.panelWELTADOR.TabIndex = 1;
            // 
            // ProgressIndicatorDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(415, 134);
            this.ControlBox = false;
            this.Controls.Add(this.panelWELTADOR);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ProgressIndicatorDialog";
            this.ShowInTaskbar = false;
            this.Text = "WELTADOR Document Management Office Add-in";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Panel panelWELTADOR;
    }
}
