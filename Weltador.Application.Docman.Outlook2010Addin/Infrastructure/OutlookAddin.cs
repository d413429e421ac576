using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Weltador.Application.Docman.OfficeAddin;
using Weltador.Application.Docman.OfficeAddin.Infrastructure;
using Weltador.Application.Docman.OfficeAddin.Interfaces;
using Weltador.Application.Docman.OfficeAddinCommonUI;
using Weltador.Application.Docman.OfficeAddinCommonUI.Interfaces;
using Weltador.Application.Docman.OfficeAddinCommonUI.Model;
using Weltador.Application.Docman.OfficeAddinCommonUI.UserInterface;
using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using Weltador.Application.Docman.OfficeAddinLocalization;
using Weltador.Application.Docman.OfficeAddinLocalization.Interfaces;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;
using Weltador.Application.Docman.OfficeAddinStorage;
using Weltador.Application.Docman.OfficeAddinStorage.Interfaces;
using Microsoft.Office.Interop.Outlook;
using Exception = System.Exception;

namespace Weltador.Application.Docman.Outlook2010Addin.Infrastructure
{
    /// <summary>
    /// Outlook add-in that, after a send, waits for the mail to show up in the store's Sent Items
    /// folder, exports it to the IEE and then tags it with the transferred category.
    /// </summary>
    public class OutlookAddin : OfficeAddin.Infrastructure.OfficeAddin
    {
        BackgroundWorker bgWorkerToSendMailAndExportToIee;

        /// <summary>
        /// Mails sent while the worker is still busy with an earlier one; each starts when the
        /// worker completes.
        /// </summary>
        private readonly Queue<SelectedMailInfoContainer> pendingSentMails = new Queue<SelectedMailInfoContainer>();

        /// <summary>
        /// The Sent Items folder is read again every half second, for two minutes at most.
        /// </summary>
        private const int SENT_MAIL_POLL_INTERVAL = 500;
        private const int SENT_MAIL_POLL_PASSES = 240;

        /// <summary>
        /// Static so the static marking helpers can use it; it is set again by every constructor
        /// call, so the last instance's language wins.
        /// </summary>
        private static string Translated_MailCategoryTransferedToWeltador;
        public Microsoft.Office.Interop.Outlook.Application CurrentOutlookApplicationInstance { get; set; }

        protected ProgressIndicatorDialog progDlgOutlook;

        /// <summary>
        /// Creates a new instance of the <see cref="OutlookAddin">Outlook Addin</see> object
        /// </summary>
        /// <param name="outlookFacade">The communication object for communicating to Outlook and Operating System</param>
        /// <param name="settingsRepository">The repository containing user settings.</param>
        /// <param name="ieeCommunicationProvider">The object used to send files to the IEE.</param>
        /// <param name="messageSender">The message sender object used to show messages to user.</param>
        /// <param name="logManager">The Log Manager object for logging messages and exceptions.</param>
        /// <param name="localizationService">The localization service providing localized text.</param>
        public OutlookAddin(IOfficeFacade outlookFacade, IRepository<ExportSettings> settingsRepository, IIEECommunicationProvider ieeCommunicationProvider, IMessageSender messageSender, ILogManager logManager, ILocalizationService localizationService)
            : base(outlookFacade, settingsRepository, ieeCommunicationProvider, messageSender, logManager, localizationService)
        {
            // The worker reports progress because the polling step calls ReportProgress on it.
            bgWorkerToSendMailAndExportToIee = new BackgroundWorker();
            bgWorkerToSendMailAndExportToIee.DoWork += bgWorkerToSendMailAndExportToIee_DoWork;
            bgWorkerToSendMailAndExportToIee.RunWorkerCompleted += bgWorkerToExportToIee_RunWorkerCompleted;
            bgWorkerToSendMailAndExportToIee.RunWorkerCompleted += (sender, e) =>
            {
                if (pendingSentMails.Count > 0)
                {
                    showProgressDialogAndPerformActionInBackground(bgWorkerToSendMailAndExportToIee, pendingSentMails.Dequeue());
                }
            };
            bgWorkerToSendMailAndExportToIee.WorkerSupportsCancellation = true;
            bgWorkerToSendMailAndExportToIee.WorkerReportsProgress = true;

            Translated_MailCategoryTransferedToWeltador = localizationService.Get(LocalizedStrings.MailCategoryTransferedToWeltador, AddinSettings.Language);
        }

        /// <summary>
        /// Creates the transferred mail category in Outlook if it does not exist yet.
        /// </summary>
        private void CheckAndCreateMailCategory()
        {
            Categories categories = CurrentOutlookApplicationInstance.Session.Categories;
            // The indexer yields null for a missing name, which is how the check below tells that
            // the category has to be added.
            Category category = categories[Translated_MailCategoryTransferedToWeltador];
            
            if (category == null)
            {
                categories.Add(Translated_MailCategoryTransferedToWeltador, OlCategoryColor.olCategoryColorPurple);
            }

        }

        /// <summary>
        /// Gets a copy of the current outlook related settings.
        /// </summary>
        /// <returns>OutlookExportSettings</returns>
        public override ExportSettings GetSettings()
        {
            return new OutlookExportSettings(AddinSettings as OutlookExportSettings);
        }

        /// <summary>
        /// The worker is started before the dialog is shown, so the background polling runs while
        /// the status text is being built.
        /// </summary>
        protected void showProgressDialogAndPerformActionInBackground(BackgroundWorker backgroundWorker, SelectedMailInfoContainer mailContainer)
        {
            // A mail sent while the worker is busy waits for it to complete.
            if (backgroundWorker.IsBusy)
            {
                pendingSentMails.Enqueue(mailContainer);
                return;
            }

            // Clearing the text starts a new status log, so lines from an earlier export are not
            // shown again; it is cleared before the worker starts adding to it.
            ProgressDialogStatusText = null;

            if (mailContainer != null)
            {
                backgroundWorker.RunWorkerAsync(mailContainer);
            }
            else
            {
                backgroundWorker.RunWorkerAsync();    
            }
            
            ShowProgressDialogOutlook(localizationService.Get(LocalizedStrings.ThreadOpSendingMail, AddinSettings.Language));
        }

        protected void ShowProgressDialogOutlook(string statusText)
        {
            

            // Status lines pile up across calls, so each dialog shows every step so far; for
            // example, after two calls the text is "A\n\nB\n".
            if (ProgressDialogStatusText == null)
            {
                ProgressDialogStatusText = statusText + Environment.NewLine;
            }
            else
            {
                ProgressDialogStatusText = ProgressDialogStatusText + Environment.NewLine + statusText +
                                           Environment.NewLine;
            }

            var progressDialog = new ProgressIndicatorDialog();
            progressDialog.StartPosition = FormStartPosition.CenterScreen; // this is the only way to get this in middle of the screen
            progressDialog.Show();
            
            progressDialog.setOperationStatus(ProgressDialogStatusText);
            // Blocks the calling thread for one second so the dialog can be seen before it closes;
            // every status update costs at least this long, even on the worker thread.
            System.Threading.Thread.Sleep(1000);
            progressDialog.Close();
        }

        public override void SendMailExportToIEEAndPerformActions(MailItem mailItem)
        {
            // The mail is saved first so that its search key and parent folder can be read before
            // the send.
            mailItem.Save();

            var outlookFacade = officeFacade as OutlookFacade;
            var analyzedItems = new List<MailItem>();
            analyzedItems.Add(mailItem);
            // A cancel in the save-option prompt stops the send; the mail stays saved and open.
            if (!CheckAndAskForMailSettings(analyzedItems))
                return;
           

            var mailContainer = new SelectedMailInfoContainer();
            mailContainer.SearchKey = OutlookFacade.GetSearchKey(mailItem);

            Microsoft.Office.Interop.Outlook.Application outlookApplicationInstance = mailItem.Application;
            mailContainer.OutlookApplicationInstance = outlookApplicationInstance;
            var mailParentFolder = mailItem.Parent as MAPIFolder;
            mailContainer.MAPIFolder = mailParentFolder;
            // Without a parent folder, no store is recorded and no send takes place; the polling
            // step then finds no Sent folder and returns an empty list.
            if (mailParentFolder != null)
            {
                var storeId = mailParentFolder.StoreID;
                var mailStore = outlookApplicationInstance.Session.GetStoreFromID(storeId);

                mailContainer.StoreId = storeId;
                mailContainer.Store = mailStore;

                // The search key was read before the send, because after the send the same mail is
                // only found again by this key in the Sent folder.
                outlookFacade?.SendEmail(mailItem);
            }

            progDlg = new ProgressIndicatorDialog();
            showProgressDialogAndPerformActionInBackground(bgWorkerToSendMailAndExportToIee, mailContainer);
        }

        void bgWorkerToSendMailAndExportToIee_DoWork(object sender, DoWorkEventArgs e)
        {
            var outlookFacade = officeFacade as OutlookFacade;

            var mailContainer = e.Argument as SelectedMailInfoContainer;

            // poll mail folder for the mail.  send all emails, and attachments.
            System.Collections.Generic.List<MailItem> sentMails = PollSentMailFolder(mailContainer);

            // Nothing is exported or marked when polling found no mail.
            if (sentMails != null && sentMails.Count() > 0)
            {
                if (outlookFacade != null)
                {
                    var selectedDocuments = outlookFacade.ParseEmails(sentMails);

                    ShowProgressDialogOutlook(localizationService.Get(LocalizedStrings.String_MailExportingToIEE, AddinSettings.Language));
                    // Marking runs after the export call returns, on the worker thread.
                    SendDocumentsToIEE(selectedDocuments, bgWorkerToSendMailAndExportToIee);
                    DoPostProcessingAfterExport(selectedDocuments);
                    
                }
            }
        }

        /// <summary>
        /// Updates mails with TransferedToWeltador after sending to IEE successfully
        /// </summary>
        /// <param name="selectedDocuments">Selected mails</param>
        public override void DoPostProcessingAfterExport(IEnumerable<Document> selectedDocuments)
        {
            // if color storage not exists, then create.
            CheckAndCreateMailCategory();

            foreach (var document in selectedDocuments)
            {
                var documentOutlook = document as OutlookDocument;
                // The item is loaded again by entry and store ID so that the Sent copy is the one
                // being categorised, not the original draft.
                var outlookNameSpace = CurrentOutlookApplicationInstance.GetNamespace("MAPI");
                // A non-mail item gives null here, and MarkMailWithColorCategory would then fail
                // on it.
                var outlookEmailReceivedSentMail = outlookNameSpace.GetItemFromID(documentOutlook.EntryId, documentOutlook.StoreId) as MailItem;

                MarkMailWithColorCategory(outlookEmailReceivedSentMail);
            }
        }

        /// <summary>
        /// Scans the store's Sent folder table again and again until a row with the saved search
        /// key appears; when it has not appeared after SENT_MAIL_POLL_PASSES passes, no mail is
        /// returned.
        /// </summary>
        private List<MailItem> PollSentMailFolder(SelectedMailInfoContainer mailContainer)
        {
            ReportOperationStatus(LocalizedStrings.ThreadOpSendingMail);

            var outlookInstance = mailContainer.OutlookApplicationInstance;
            var outlookNameSpace = outlookInstance.GetNamespace("MAPI");

            MAPIFolder outboxFolder=null, sentMailFolder = null;
            // With no store there is no Sent folder, and the loop below exits at once with an
            // empty list.
            if (mailContainer.Store != null)
            {
                outboxFolder = mailContainer.Store.GetDefaultFolder(OlDefaultFolders.olFolderOutbox);
                sentMailFolder = mailContainer.Store.GetDefaultFolder(OlDefaultFolders.olFolderSentMail);
            }

            bool found = false;
            int iCounter = 0;
            int passes = 0;

            List<MailItem> mails = new List<MailItem>();

            do
            {
                if (sentMailFolder == null) break;

                // A fresh table is taken on each pass so that mails that arrived since the last
                // pass are included.
                var tab = sentMailFolder.GetTable();
                // Only the entry ID and search key columns are kept, which keeps each pass through
                // the table small.
                tab.Columns.RemoveAll();
                tab.Columns.Add(OutlookFacade.MAPI_PR_ENTRY_ID);
                tab.Columns.Add(OutlookFacade.MAPI_PR_SEARCH_KEY);

                var sentMailItems = sentMailFolder.Items;
                int rows = tab.GetRowCount();

                while (tab.EndOfTable == false)
                {
                    var nextRow = tab.GetNextRow();
                    var searchKey = (nextRow != null ? nextRow.BinaryToString(OutlookFacade.MAPI_PR_SEARCH_KEY) : "<null>");
                    var parentTable = nextRow.Parent;

                    // Search keys are compared as the string form of their binary value, the same
                    // form that GetSearchKey stored.
                    if (mailContainer.SearchKey.Equals(searchKey))
                    {
                        ShowProgressDialogOutlook(localizationService.Get(LocalizedStrings.String_MailSenderIdentified, AddinSettings.Language));

                        found = true;
                        mails.Add(outlookNameSpace.GetItemFromID(nextRow.BinaryToString(OutlookFacade.MAPI_PR_ENTRY_ID),
                                mailContainer.StoreId) as MailItem);

                        ShowProgressDialogOutlook(localizationService.Get(LocalizedStrings.MailCategoryTransferedToWeltador, AddinSettings.Language));

                        // Stops after the first match, so at most one mail is returned.
                        break;
                    }

                    iCounter++;
                }
                if (found == false)
                {
                    System.Threading.Thread.Sleep(SENT_MAIL_POLL_INTERVAL);
                }
            } while (found==false && ++passes < SENT_MAIL_POLL_PASSES);

            return mails;
        }

        private static void MarkMailsWithColorCategory(List<MailItem> selectedMails)
        {
            foreach (var item in selectedMails)
            {
                MarkMailWithColorCategory(item);
            }
        }

        private static void MarkMailWithColorCategory(MailItem item)
        {
            // Categories is a comma-separated string, so an empty value is set directly and
            // otherwise the name is appended after ", ".
            if (String.IsNullOrWhiteSpace(item.Categories))
            {
                item.Categories = Translated_MailCategoryTransferedToWeltador;
            }
            else
            {
                // The names are compared whole, so a longer category name that contains this one
                // does not count as present.
                if (item.Categories.Split(',').Select(name => name.Trim()).Contains(Translated_MailCategoryTransferedToWeltador) == false)
                {
                    item.Categories = item.Categories + ", " + Translated_MailCategoryTransferedToWeltador;
                }
            }
            item.Save();
        }

        /// <summary>
        /// Checks the selected emails before export and asks the user for the mail save option when needed.
        /// </summary>
        public override bool DoPreProcessingBeforeExport()
        {
            var outlookFacade = officeFacade as OutlookFacade;
            var selectedOutlookItems = outlookFacade.mailSelector.GetSelectedEmails();

            return CheckAndAskForMailSettings(selectedOutlookItems);
        }

        private bool CheckAndAskForMailSettings(IEnumerable<MailItem> selectedEmails)
        {
            var settings = AddinSettings as OutlookExportSettings;
            var outlookFacade = officeFacade as OutlookFacade;

            outlookFacade.SetSelectedItems(selectedEmails);

            // The user is prompted only when attachments exist and the settings ask for a choice
            // every time.
            if (outlookFacade.EmailsHaveAttachments() && settings.SaveOptions == EmailSaveOptions.AskMeEveryTime)
            {
                var result = (messageSender as IOutlookMessageSender).AskUserEveryTime(settings.Language);

                // A cancel leaves the earlier save option unchanged and reports that the export
                // should not go ahead.
                if (result.IsCancelled)
                    return false;
                outlookFacade.UserSelectedEmailSaveOption = result.SaveOption;

            }
            return true;
        }

        private void ReportOperationStatus(LocalizedStrings currentStatus)
        {
            // The percentage is always 0; only the status value is passed on to the listeners.
            bgWorkerToSendMailAndExportToIee.ReportProgress(0, currentStatus);
        }
    }
}
