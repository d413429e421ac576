/*
 * Modal form that asks which parts of an email to save and keeps the answer in FullSaveOptions,
 * which the caller reads after ShowDialog. Each radio button's CheckedChanged handler writes its
 * EmailSaveOptions value. OK closes the form only when the options pass validation, and a close
 * with a Cancel result marks the options as cancelled. The email-only choice is hidden, which
 * leaves attachments only or the complete email.
 */
using Weltador.Application.Docman.OfficeAddinCommonUI.Model;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using Weltador.Application.Docman.OfficeAddinLocalization.Interfaces;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;
using System;
using System.Windows.Forms;

namespace Weltador.Application.Docman.OfficeAddinCommonUI.UserInterface
{
    public partial class AskMeEveryTime : Form
    {
        private readonly ILocalizationService localizationService;
        private readonly string language;
        /// <summary>
        /// SaveAsSingleDocument starts true so a CompleteEmail choice passes IsValid with no
        /// further input, since that option needs single or separate documents.
        /// </summary>
        public FullEmailSaveOptions FullSaveOptions { get; set; } = new FullEmailSaveOptions() { SaveAsSingleDocument = true };

        public AskMeEveryTime(ILocalizationService localizationService, string language)
        {
            InitializeComponent();
            this.localizationService = localizationService;
            this.language = language;
            panelWELTADOR.BackColor = System.Drawing.Color.FromArgb(53, 0, 101);
            LocalizeForm();
            // Hidden after localizing, so only the attachments-only and complete-email choices can
            // be picked.
            this.rbEmailOnly.Visible = false;
        }

        private void LocalizeForm()
        {
            this.Text = GetLocalizedString(LocalizedStrings.DlgAbout);
            this.lblWhatToSave.Text = GetLocalizedString(LocalizedStrings.LblWhatToSave);
            this.rbEmailOnly.Text = GetLocalizedString(LocalizedStrings.RbEmailOnly);
            this.rbAttachmentsOnly.Text = GetLocalizedString(LocalizedStrings.RbAttachmentsOnly);
            this.rbCompleteEmail.Text = GetLocalizedString(LocalizedStrings.RbCompleteEmail);
            this.btnOk.Text = GetLocalizedString(LocalizedStrings.BtnOk);
            this.btnCancel.Text = GetLocalizedString(LocalizedStrings.BtnCancel);
        }

        private string GetLocalizedString(LocalizedStrings localizedStrings)
        {
            return this.localizationService.Get(localizedStrings, language);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void AskMeEveryTime_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The Cancel button and the form's CancelButton (Escape) both leave DialogResult at
            // Cancel, so either way of backing out sets the flag.
            if (this.DialogResult == DialogResult.Cancel)
            {
                FullSaveOptions.IsCancelled = true;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (FullSaveOptions.IsValid)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // Shows the composed reasons and keeps the form open so the user can change the
                // choice.
                MessageBox.Show(this.localizationService.Compose(FullSaveOptions.IsInvalidBecause, language));
            }
        }

        private void rbEmailOnly_CheckedChanged(object sender, EventArgs e)
        {
            FullSaveOptions.SaveOption = EmailSaveOptions.EmailOnly;
        }

        private void rbAttachmentsOnly_CheckedChanged(object sender, EventArgs e)
        {
            FullSaveOptions.SaveOption = EmailSaveOptions.AttachmentsOnly;
        }

        private void rbCompleteEmail_CheckedChanged(object sender, EventArgs e)
        {
            FullSaveOptions.SaveOption = EmailSaveOptions.CompleteEmail;
        }
    }
}
