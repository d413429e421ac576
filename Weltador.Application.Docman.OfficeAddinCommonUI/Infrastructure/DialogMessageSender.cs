/*
 * Shows the add-in's user-facing WinForms messages, questions, pickers and dialogs, turning
 * LocalizedStrings keys into text in the requested language through the localization service. Both
 * public Send overloads build the final text and a localized caption, then hand them to the
 * private Send, which chooses the message box icon from the MessageType. When the user cancels,
 * the pickers return an empty string and the settings dialog returns null, rather than throwing.
 * Help opens through the launcher at a URL built by FormatDocumentationUrl, and toasts run on a
 * separate thread so the caller does not block.
 */
using Weltador.Application.Docman.OfficeAddinCommonUI.Interfaces;
using Weltador.Application.Docman.OfficeAddinCommonUI.Model;
using Weltador.Application.Docman.OfficeAddinCommonUI.UserInterface;
using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using Weltador.Application.Docman.OfficeAddinLocalization.Interfaces;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Weltador.Application.Docman.OfficeAddinCommonUI.Infrastructure
{
    /// <summary>
    /// ShowSettingsDialog is virtual so a subclass can swap in its own settings form, and the
    /// fields are protected so that subclass can use them.
    /// </summary>
    public class DialogMessageSender : IMessageSender
    {
        private const string DOCMAN_OFFICEADDIN_DOCUMENTATION_URL = "/CreateAndMaintainDocument/AboutOfficeAddIn.htm?StandAlone=true";
        protected readonly ILocalizationService localizationService;
        protected readonly ILauncher launcher;
        protected readonly IClickOnceDeploymentWrapper clickOnceDeployment;

        public DialogMessageSender(ILocalizationService localizationService, ILauncher launcher, IClickOnceDeploymentWrapper clickOnceDeployment)
        {
            this.localizationService = localizationService;
            this.launcher = launcher;
            this.clickOnceDeployment = clickOnceDeployment;
        }

        public void Send(IList<LocalizedStrings> message, string language, LocalizedStrings caption = LocalizedStrings.DlgAbout, MessageType messageType = MessageType.Information)
        {
            // Compose joins the list of keys into one localized message; the caption is localized
            // separately in the same language.
            var localizedMessage = this.localizationService.Compose(message, language);
            this.Send(localizedMessage, this.localizationService.Get(caption, language), messageType);
        }

        public void Send(LocalizedStrings messageHeader, string messageBody, string language, LocalizedStrings caption = LocalizedStrings.DlgAbout, MessageType messageType = MessageType.Information)
        {
            // Only the header is translated; messageBody follows it unchanged after a newline.
            var localizedMessage = this.localizationService.Get(messageHeader, language) + "\n" + messageBody;
            this.Send(localizedMessage, this.localizationService.Get(caption, language), messageType);
        }

        public UserAnswer AskUser(LocalizedStrings message, string language, LocalizedStrings caption = LocalizedStrings.DlgAbout)
        {
            DialogResult result = MessageBox.Show(
                this.localizationService.Get(message, language),
                this.localizationService.Get(caption, language),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1);

            // Every result other than Yes maps to No, so the method only ever returns these two
            // answers.
            if (result != DialogResult.Yes)
            {
                return UserAnswer.No;
            }
            return UserAnswer.Yes;
        }

        public string AskUserToSelectAFolder(string description, string currentPath = "")
        {
            FolderBrowserDialog fullPathdialog = new FolderBrowserDialog();

            fullPathdialog.Description = description;
            fullPathdialog.RootFolder = Environment.SpecialFolder.Desktop;
            fullPathdialog.SelectedPath = currentPath;

            DialogResult result = fullPathdialog.ShowDialog();

            // Cancelling the picker yields an empty string, which callers must treat as no
            // selection.
            if (result == DialogResult.OK)
            {
                return fullPathdialog.SelectedPath;
            }
            return string.Empty;
        }

        public string AskUserToSelectAFile(string title, string currentFileName = "", string filter = "")
        {
            FileDialog fileDialog = new OpenFileDialog();

            fileDialog.Title = title;
            fileDialog.FileName = currentFileName;
            // Starts the dialog in the current file's folder, e.g. C:\docs\a.docx opens in
            // C:\docs; with an empty name the dialog keeps its default folder.
            fileDialog.InitialDirectory = currentFileName == string.Empty ? "" : System.IO.Path.GetDirectoryName(currentFileName);
            fileDialog.Filter = filter;

            DialogResult result = fileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                return fileDialog.FileName;
            }
            return string.Empty;
        }

        public virtual ExportSettings ShowSettingsDialog(ExportSettings settings)
        {
            // The using block disposes the form when it ends, so Settings is read inside it; null
            // tells the caller the user did not confirm with OK.
            using (OfficeSettings settingsForm = new OfficeSettings(this, this.localizationService, settings))
            {
                DialogResult result = settingsForm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    return settingsForm.Settings;
                }
            }
            return null;
        }

        public void ShowAboutDialog(string language)
        {
            using (AboutDialog about = new AboutDialog(localizationService, clickOnceDeployment, language))
            {
                // Shown modally, so this returns only after the About dialog closes, and the
                // dialog is then disposed.
                about.ShowDialog();
            }
        }

        public void ShowHelpDialog(string helpUrl, string language)
        {
            string url = this.FormatDocumentationUrl(helpUrl, language);
            this.launcher.HelpLaunch(url, "");
        }

        /// <summary>
        /// Trims the server address, makes sure it ends with a single trailing slash and appends
        /// the language and the path of the add-in's documentation page.
        /// </summary>
        /// <param name="helpUrl">A server address, with or without trailing slash</param>
        /// <param name="language">The currently selected language</param>
        private string FormatDocumentationUrl(string helpUrl, string language)
        {
            // helpUrl must not be null, since Trim is called on it. Example: " srv " with language
            // "en" trims to "srv", gains a slash and yields
            // "srv/en/CreateAndMaintainDocument/AboutOfficeAddIn.htm?StandAlone=true"; a URL
            // already ending in "/" does not get a second slash.
            helpUrl = helpUrl.Trim();
            string documentationUrl = helpUrl.EndsWith("/") ? helpUrl : helpUrl + "/";
            return documentationUrl + language + DOCMAN_OFFICEADDIN_DOCUMENTATION_URL;
        }

        private void Send(string message, string caption, MessageType messageType = MessageType.Information)
        {
            MessageBoxIcon icon = GetIconFromMessageType(messageType);
            // The box always has a single OK button; only the text, caption and icon vary.
            MessageBox.Show(message, caption, MessageBoxButtons.OK, icon);
        }

        private MessageBoxIcon GetIconFromMessageType(MessageType messageType)
        {
            switch (messageType)
            {
                case MessageType.Information:
                    return MessageBoxIcon.Information;
                case MessageType.Error:
                    return MessageBoxIcon.Error;
                case MessageType.Warning:
                    return MessageBoxIcon.Warning;
                default:
                    // Any MessageType not listed above shows the box without an icon.
                    return MessageBoxIcon.None;
            }
        }

        public void ShowToast(LocalizedStrings localizedString, string language)
        {
            var message = localizationService.Get(localizedString, language);

            //The MessageLoop is used as the ApplicationContext
            //in Outlook Dispatcher and word.
            //When the Form is shown without argument it opens the
            //form in the MessageLoop and closes the operation.
            //To avoid this we are showing the form in 
            //a difffrent thread.
            System.Threading.Thread myThread = new System.Threading.Thread(ShowToastWithMessage);
            // The new thread runs the toast's own modal loop, so ShowToast returns at once without
            // waiting for the toast to close; the localized text is passed as the thread's start
            // argument.
            myThread.Start(message);
        }

        private void ShowToastWithMessage(object message)
        {
            // The start argument is always the string built in ShowToast, so the as-cast gets it
            // back.
            var newToast = new Toast(message as string);

            newToast.ShowDialog();
        }
    }
}
