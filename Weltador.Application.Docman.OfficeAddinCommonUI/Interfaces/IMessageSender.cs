/*
 * Declares the operations the add-in uses to reach the user: messages, a yes/no question, folder
 * and file pickers, the export settings dialog, the about and help dialogs and a toast, most of
 * them keyed by LocalizedStrings values and a language.
 */
using System.Collections.Generic;
using Weltador.Application.Docman.OfficeAddinCommonUI.Model;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;

namespace Weltador.Application.Docman.OfficeAddinCommonUI.Interfaces
{
    /// <summary>
    /// Shows the add-in's messages, questions, pickers and dialogs to the user.
    /// </summary>
    public interface IMessageSender
    {
        /// <summary>
        /// Each entry of the list is a localized string key, read in the given language; the
        /// caption defaults to the DlgAbout string and the kind to Information.
        /// </summary>
        void Send(IList<LocalizedStrings> message, string language, LocalizedStrings caption = LocalizedStrings.DlgAbout, MessageType messageType = MessageType.Information);

        /// <summary>
        /// Unlike the list overload, only the header is a localized key, while the body is passed
        /// as ready text.
        /// </summary>
        void Send(LocalizedStrings messageHeader, string messageBody, string language, LocalizedStrings caption = LocalizedStrings.DlgAbout, MessageType messageType = MessageType.Information);

        UserAnswer AskUser(LocalizedStrings message, string language, LocalizedStrings caption = LocalizedStrings.DlgAbout);

        /// <summary>
        /// With no current path given, it defaults to an empty string.
        /// </summary>
        string AskUserToSelectAFolder(string description, string currentPath = "");

        string AskUserToSelectAFile(string title, string currentFileName = "", string filter = "");

        /// <summary>
        /// Takes the current settings and hands back an ExportSettings value.
        /// </summary>
        ExportSettings ShowSettingsDialog(ExportSettings settings);

        void ShowAboutDialog(string language);

        void ShowHelpDialog(string helpUrl, string language);

        void ShowToast(LocalizedStrings localizedString, string language);
    }
}
