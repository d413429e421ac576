using System.Collections.Generic;
using Microsoft.Office.Interop.Outlook;

namespace Weltador.Application.Docman.Outlook2010Addin.Interfaces
{
	/// <summary>
	/// This is the IMailSelector interface
	/// </summary>
    public interface IMailSelector
    {
        /// <summary>
        /// Gets the selected emails.
        /// </summary>
        /// <returns></returns>
        IEnumerable<MailItem> GetSelectedEmails();

        /// <summary>
        /// Emailses the are selected.
        /// </summary>
        /// <returns></returns>
        bool EmailsAreSelected();

        /// <summary>
        /// Determines whether document save is enabled.
        /// </summary>
        /// <returns>True if document save is enabled, false otherwise.</returns>
        bool CheckSaveDocumentEnabled();
    }
}
