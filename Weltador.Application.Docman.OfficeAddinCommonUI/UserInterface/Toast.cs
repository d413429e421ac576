using System;
using System.Windows.Forms;

namespace Weltador.Application.Docman.OfficeAddinCommonUI.UserInterface
{
    /// <summary>
    /// Shows a message in the lower right corner of the screen and closes itself after a few
    /// seconds.
    /// </summary>
    public partial class Toast : Form
    {
        public Toast(string message)
        {
            InitializeComponent();
            panelWELTADOR.BackColor = System.Drawing.Color.FromArgb(53, 0, 101);
            this.lblMessage.Text = message;
            var workingArea = Screen.PrimaryScreen.WorkingArea;
            this.Location = new System.Drawing.Point(workingArea.Right - this.Width - 10, workingArea.Bottom - this.Height - 10);
        }

        private void closeTimer_Tick(object sender, EventArgs e)
        {
            this.closeTimer.Stop();
            this.Close();
        }
    }
}
