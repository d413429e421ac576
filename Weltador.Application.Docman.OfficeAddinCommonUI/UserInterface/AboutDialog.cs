/*
 * Fills an about box. Each caption label is read from the localization service in the language
 * given at construction. The product version and build date come from the deployment wrapper, and
 * the component version comes from the assembly that holds this dialog. Enter and Escape both end
 * the dialog through the OK handler.
 */
using System;
using System.Windows.Forms;
using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;
using Weltador.Application.Docman.OfficeAddinLocalization.Interfaces;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;

namespace Weltador.Application.Docman.OfficeAddinCommonUI.UserInterface
{
    /// <summary>
    /// Shows the product, its version and the date of the build.
    /// </summary>
    public partial class AboutDialog : Form
    {
        private readonly ILocalizationService localizationService;
        private readonly string language;

        public AboutDialog(ILocalizationService localizationService, IClickOnceDeploymentWrapper clickOnceDeployment, string language)
        {
            // This must run first, because it creates the labels that the following lines write
            // to.
            InitializeComponent();
            this.localizationService = localizationService;
            // Both fields must be set before the first GetLocalizedString call, since that helper
            // reads them.
            this.language = language;
            // This colour is set in code after InitializeComponent, because the designer gives the
            // panel none.
            panelWELTADOR.BackColor = System.Drawing.Color.FromArgb(53, 0, 101);

            this.Text = GetLocalizedString(LocalizedStrings.DlgAbout);
            this.lblProductName.Text = GetLocalizedString(LocalizedStrings.LblProductName);
            this.lblProductNameValue.Text = GetLocalizedString(LocalizedStrings.LblProductNameValue);
            this.lblCompany.Text = GetLocalizedString(LocalizedStrings.LblCompany);
            this.lblProductVersion.Text = GetLocalizedString(LocalizedStrings.LblProductVersion);
            this.lblProductVersionValue.Text = clickOnceDeployment.VersionNumber;
            this.lblComponentVersion.Text = GetLocalizedString(LocalizedStrings.LblComponentVersion);
            this.lblComponentVersionValue.Text = typeof(AboutDialog).Assembly.GetName().Version.ToString();
            this.lblBuildDate.Text = GetLocalizedString(LocalizedStrings.LblBuildDate);
            // Leading and trailing whitespace of the wrapper's build date is removed before
            // display.
            this.lblBuildDateValue.Text = clickOnceDeployment.BuildDate.Trim();
            this.lblDescription.Text = GetLocalizedString(LocalizedStrings.LblDescription);
            this.lblDescriptionValue.Text = GetLocalizedString(LocalizedStrings.LblDescriptionValue);
            this.btnOk.Text = GetLocalizedString(LocalizedStrings.BtnOk);
        }

        /// <summary>
        /// Every localized caption goes through this helper, so all of them use the language fixed
        /// at construction.
        /// </summary>
        private string GetLocalizedString(LocalizedStrings localizedString)
        {
            return this.localizationService.Get(localizedString, language);
        }

        /// <summary>
        /// The designer makes btnOk both the AcceptButton and the CancelButton, so Enter, Escape
        /// and a click all run this handler and return OK.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
