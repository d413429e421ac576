using System.Collections.Generic;
using System.Linq;
using Weltador.Application.Docman.Outlook2010Addin.Interfaces;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using Weltador.Application.Docman.OfficeAddinDomain.Exceptions;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;

namespace Weltador.Application.Docman.Outlook2010Addin.Infrastructure
{
	/// <summary>
	/// This is the OutlookMailSelector class
	/// </summary>
    public class OutlookMailSelector : IMailSelector
    {
        /// <summary>
        /// Holds the add-in host so the Outlook application is read on each access rather than
        /// captured once at construction.
        /// </summary>
        private readonly IOutlookThisAddin thisAddin;
        
        /// <summary>
        /// Gets the outlook application.
        /// </summary>
        /// <value>
        /// The outlook application.
        /// </value>
        private Microsoft.Office.Interop.Outlook.Application OutlookApplication
        {
            get { return thisAddin.OutlookApplication; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OutlookMailSelector"/> class.
        /// </summary>
        /// <param name="thisAddin">The this addin.</param>
        public OutlookMailSelector(IOutlookThisAddin thisAddin)
        {
            this.thisAddin = thisAddin;
        }

        /// <summary>
        /// Gets the selected emails.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<Microsoft.Office.Interop.Outlook.MailItem> GetSelectedEmails()
        {
            // Unlike EmailsAreSelected, an empty selection is treated as an error here, so callers
            // get a localized exception instead of an empty sequence.
            IList<Microsoft.Office.Interop.Outlook.MailItem> result = GetSelectedEmailsFromOutlook();
            if (result.Count == 0)
                throw new OfficeInteropException(LocalizedStrings.DlgErrorMsgNoEmailsWereSelected);
            return result;
        }

        /// <summary>
        /// Emailses the are selected.
        /// </summary>
        /// <returns></returns>
        public bool EmailsAreSelected()
        {
            // Runs a full selection lookup each call; the result is not cached, so it reflects the
            // selection at the moment of asking.
            return GetSelectedEmailsFromOutlook().Count > 0;
        }

        /// <summary>
        /// Gets the selected emails from outlook.
        /// </summary>
        /// <returns></returns>
        private IList<Microsoft.Office.Interop.Outlook.MailItem> GetSelectedEmailsFromOutlook()
        {
            IList<Microsoft.Office.Interop.Outlook.MailItem> result;

            // An open message window takes precedence; in every other case, including no active
            // window, the mailbox list selection is used.
            if(OutlookApplication.ActiveWindow() is Microsoft.Office.Interop.Outlook.Inspector)
                result = GetSelectedEmailsFromInspector();
            else
                result = GetSelectedEmailsFromExplorer();
            return result;
        }
      
		/// <summary>
		/// Gets the selected emails from explorer.
		/// </summary>
		/// <returns></returns>
        private IList<Microsoft.Office.Interop.Outlook.MailItem> GetSelectedEmailsFromExplorer()
        {
			IList<Microsoft.Office.Interop.Outlook.MailItem> result = new List<Microsoft.Office.Interop.Outlook.MailItem>();
				

			Microsoft.Office.Interop.Outlook.Explorer explorer = OutlookApplication.ActiveExplorer();
			if (explorer != null && explorer.Selection != null && explorer.Selection.Count > 0)
			{
				// OfType drops selected items that are not mail items, such as meetings or
				// contacts, so the result can be empty even when Selection.Count is above zero.
				result = explorer.Selection.OfType<Microsoft.Office.Interop.Outlook.MailItem>().Select(item => item).ToList();
			}

            return result;
        }

        /// <summary>
        /// Gets the selected emails from inspector.
        /// </summary>
        /// <returns></returns>
        private IList<Microsoft.Office.Interop.Outlook.MailItem> GetSelectedEmailsFromInspector()
        {
            var result = new List<Microsoft.Office.Interop.Outlook.MailItem>();
            Microsoft.Office.Interop.Outlook.Inspector currentInspector = OutlookApplication.ActiveInspector();
            if (currentInspector != null && currentInspector.CurrentItem is Microsoft.Office.Interop.Outlook.MailItem)
            {
                // An open message window yields at most one mail item.
                result.Add(currentInspector.CurrentItem as Microsoft.Office.Interop.Outlook.MailItem);
            }

            return result;
        }

        /// <summary>
        /// Determines whether document save is enabled.
        /// </summary>
        /// <returns>
        /// True if document save is enabled; otherwise, false.
        /// </returns>
        public bool CheckSaveDocumentEnabled()
        {
            // False when nothing is selected, so the loop below only runs over a non-empty
            // selection.
            bool isAnyValidEmailFound = EmailsAreSelected();
            if (isAnyValidEmailFound)
            {
                // The selection is read a second time; it may differ from the one just counted if
                // the user changes it in between.
                IList<Microsoft.Office.Interop.Outlook.MailItem> selectedEmails = GetSelectedEmailsFromOutlook();

                int count = selectedEmails.Count;
                for (int i = 0; i < count; i++)
                {
                    Microsoft.Office.Interop.Outlook.MailItem emailItem = selectedEmails[i];
                    // An item with neither a received-by name nor a sender makes the whole
                    // selection unsavable; one such item is enough to return false.
                    if (emailItem.ReceivedByName == null && emailItem.Sender == null)
                    {
                        isAnyValidEmailFound = false;
                        break;
                    }
                }
            }

            return isAnyValidEmailFound;
        }  
    }
}
