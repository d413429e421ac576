using System.Windows.Forms;

namespace Weltador.Application.Docman.OfficeAddinCommonUI.UserInterface
{
    /// <summary>
    /// Shows the status of the operation that runs while it is open.
    /// </summary>
    public partial class ProgressIndicatorDialog : Form
    {
        public ProgressIndicatorDialog()
        {
            InitializeComponent();
            panelWELTADOR.BackColor = System.Drawing.Color.FromArgb(53, 0, 101);
        }

        public void setOperationStatus(string status)
        {
            this.lblStatus.Text = status;
            // The dialog is shown without a message loop of its own, so it is painted here and its
            // pending messages are handled.
            this.Refresh();
            System.Windows.Forms.Application.DoEvents();
        }
    }
}
