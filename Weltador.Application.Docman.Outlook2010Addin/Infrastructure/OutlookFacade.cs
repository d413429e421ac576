/*
 * Holds the emails currently selected in Outlook and turns them into documents through the parser,
 * choosing between per-attachment output and whole-email output. SetSelectedItems must run before
 * GetSelectedDocuments or the parameterless EmailsHaveAttachments, because both read the stored
 * selection. When any selected email has an attachment, the export settings decide the mode, or
 * UserSelectedEmailSaveOption does when the settings say to ask each time. Otherwise each email is
 * saved whole in the configured format, and draft subjects are localized. Static helpers read MAPI
 * properties through PropertyAccessor and find a mail's folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Weltador.Application.Docman.OfficeAddin.Interfaces;
using Weltador.Application.Docman.OfficeAddinCommonUI.Interfaces;
using Weltador.Application.Docman.OfficeAddinDomain.Helpers;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using Weltador.Application.Docman.OfficeAddinLocalization.Interfaces;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;
using Weltador.Application.Docman.Outlook2010Addin.Interfaces;
using Microsoft.Office.Interop.Outlook;
using Attachment = Microsoft.Office.Interop.Outlook.Attachment;


namespace Weltador.Application.Docman.Outlook2010Addin.Infrastructure
{
    public class OutlookFacade : IOfficeFacade
    {
        public readonly IMailSelector mailSelector;
        /// <summary>
        /// Consulted only when settings.SaveOptions is AskMeEveryTime; in that case it must be set
        /// before parsing.
        /// </summary>
        public EmailSaveOptions UserSelectedEmailSaveOption { get; set; }
        private readonly OutlookExportSettings settings;
        private readonly IOutlookDocObjectModelParser docParser;
        private readonly IOutlookMessageSender messageSender;
        private readonly ILocalizationService localizationService;
        /// <summary>
        /// MAPI property tags that the static helpers below pass to PropertyAccessor.GetProperty.
        /// </summary>
        public const string MAPI_PR_ENTRY_ID = @"http://schemas.microsoft.com/mapi/proptag/0x0FFF0102";
        public const string MAPI_PR_SEARCH_KEY = @"http://schemas.microsoft.com/mapi/proptag/0x300B0102";
        public const string MAPI_PR_SMTP_ADDRESS = @"http://schemas.microsoft.com/mapi/proptag/0x39FE001E";
        public const string MAPI_PR_RECIPIENT_TYPE = @"http://schemas.microsoft.com/mapi/proptag/0x0C150003";
        private readonly EmailSaveOptions userSelectedSaveOption;
        /// <summary>
        /// Null until SetSelectedItems is called.
        /// </summary>
        private IEnumerable<MailItem> selectedEmails;


        public OutlookFacade(ExportSettings settings, IMailSelector  mailSelector,
            IOutlookDocObjectModelParser docParser, IOutlookMessageSender messageSender,
            ILocalizationService localizationService)
        {
            this.mailSelector = mailSelector;
            // Must be an OutlookExportSettings. With any other type, the cast leaves the field
            // null, and later reads of SaveOptions, EmailFormat or Language throw.
            this.settings = settings as OutlookExportSettings;
            this.docParser = docParser;
            this.messageSender = messageSender;
            this.localizationService = localizationService;
        }

        public IEnumerable<Document> GetSelectedDocuments()
        {
            // Reads the stored selection, so SetSelectedItems must have been called first.
            return ParseEmails(selectedEmails);
        }

      public void SetSelectedItems()
      {
          // Asks the selector for the current selection and stores it for later calls.
          SetSelectedItems(mailSelector.GetSelectedEmails()); 
      }
        public void SetSelectedItems(IEnumerable<MailItem> mailItems)
        {
            selectedEmails = mailItems;
        }

      public IEnumerable<OutlookDocument> ParseEmails(IEnumerable<MailItem> emails)
        {
            // One attachment on any email sends the whole batch down the settings-driven path,
            // including emails without attachments. Only a batch with no attachments at all goes
            // straight to whole-email parsing.
            var parsedEmails = EmailsHaveAttachments(emails) ?
                                    ParseEmailsWithAttachments(emails) :
                                    ParseEmailsWithoutAttachments(emails);

           return parsedEmails;
      }

        public bool EmailsHaveAttachments()
        {
            return EmailsHaveAttachments(selectedEmails);
        }

        public bool EmailsHaveAttachments(IEnumerable<MailItem> emails)
        {
           // A null Attachments collection counts as having none; an empty emails sequence gives
           // false.
           return emails.Any(email => email.Attachments != null && email.Attachments.Count > 0);
        }

        private IEnumerable<OutlookDocument> ParseEmailsWithAttachments(IEnumerable<MailItem> emails)
        {
           return ParseEmailsUsingSettings(emails);
        }

      public void SaveNewDocumentsInHardDrive()
      {
      }

      private IEnumerable<OutlookDocument> ParseEmailsFromSaveOption(IEnumerable<MailItem> emails, EmailSaveOptions saveOption)
        {
            // Only AttachmentsOnly produces per-attachment documents, and the parser then throws
            // if none exist; every other option saves whole emails.
            var parsedEmails = saveOption == EmailSaveOptions.AttachmentsOnly ?
                                    docParser.ParseAttachments(emails) :
                                    ParseEmailsWithoutAttachments(emails);
            return  parsedEmails;
        }

        private IEnumerable<OutlookDocument> ParseEmailsUsingSettings(IEnumerable<MailItem> emails)
        {
            // AskMeEveryTime defers to UserSelectedEmailSaveOption; any other configured value is
            // used as it is.
            var saveOption = settings.SaveOptions.Equals(EmailSaveOptions.AskMeEveryTime) ? UserSelectedEmailSaveOption :
                        settings.SaveOptions;

            var parsedEmails = ParseEmailsFromSaveOption(emails,saveOption);
          return parsedEmails;
        }



        private IEnumerable<OutlookDocument> ParseEmailsWithoutAttachments(IEnumerable<MailItem> emails)
        {
            var parsedEmails = docParser.ParseEmails(emails, settings.EmailFormat);
            return LocalizeSubjectOfEmailDrafts(parsedEmails);
        }

        /// <summary>
        /// Sets the Subject of each draft record (one parsed from an email with an empty subject)
        /// to the localized draft label in the configured language, replacing
        /// EMAIL_TEMPORARY_SUBJECT. FileName keeps the untranslated temporary subject.
        /// </summary>
        private IEnumerable<OutlookDocument> LocalizeSubjectOfEmailDrafts(IEnumerable<OutlookDocument> parsedDocuments)
        {
            foreach (var outlookDocument in parsedDocuments.Where(outlookDocument => outlookDocument.IsDraft))
            {
                outlookDocument.Subject = localizationService.Get(LocalizedStrings.LblTemporayEmailDraft, settings.Language);
            }
            return parsedDocuments;
        }
    
        public static Folder GetParentFolderFromMailItem(MailItem mailItem)
        {
           // Returns null when the parent is not a Folder.
           return mailItem.Parent as Folder;
        }

        public void CloseActiveDocument()
        {
        }

        public void SendEmail(MailItem mailItem)
        {
            // Does nothing for a null mail or one that has already been sent.
            if (mailItem != null && !mailItem.Sent)
                mailItem.Send();
        }

        /// <summary>
        /// Returns the SMTP address property only when it comes back as a string; otherwise returns
        /// null.
        /// </summary>
        public static string GetMailAddress(AddressEntry addressEntry)
        {
            PropertyAccessor pa = addressEntry.PropertyAccessor;
            object resultAsObject = pa.GetProperty(MAPI_PR_SMTP_ADDRESS);
            if (resultAsObject is string)
                return resultAsObject as string;
            return null;
        }

        /// <summary>
        /// Same lookup as the AddressEntry overload, but on a Recipient.
        /// </summary>
        public static string GetMailAddress(Recipient recipient)
        {
            PropertyAccessor pa = recipient.PropertyAccessor;
            object resultAsObject = pa.GetProperty(MAPI_PR_SMTP_ADDRESS);
            if (resultAsObject is string)
                return resultAsObject as string;
            return null;
        }

        /// <summary>
        /// Returns the recipient-type property as a decimal string, e.g. the Int32 value 2 gives
        /// "2"; any other value type gives null.
        /// </summary>
        public static string GetRecipientType(Recipient recipient)
        {
            PropertyAccessor pa = recipient.PropertyAccessor;
            object resultAsObject = pa.GetProperty(MAPI_PR_RECIPIENT_TYPE);
            if (resultAsObject is Int32)
                return resultAsObject.ToString();
            return null;
        }

        /// <summary>
        /// The search key comes back as a byte array and is converted to a string by
        /// BinaryToString; any other value type gives null.
        /// </summary>
        public static string GetSearchKey(MailItem mailItem)
        {
            PropertyAccessor pa = mailItem.PropertyAccessor;
            object resultAsObject = pa.GetProperty(MAPI_PR_SEARCH_KEY);
            if (resultAsObject is byte[])
                return pa.BinaryToString(resultAsObject);
            return null;
        }
    }
}
