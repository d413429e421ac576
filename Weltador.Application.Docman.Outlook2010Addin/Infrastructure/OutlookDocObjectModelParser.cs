/*
 * Turns selected Outlook mail items into OutlookDocument records, either one record per attachment
 * or one per whole email in a chosen save format. For each email, the shared recipientsCollection
 * is filled by ExtractRecipients and then read while that email's records are built, so the
 * records are materialized before the next email is processed. Whole-email records take their file
 * name from the subject with invalid path characters stripped, and names that repeat within one
 * batch get a counter suffix. Saving is deferred: each record carries a delegate to the
 * attachment's or the mail item's save method.
 */
using System.Text.RegularExpressions;
using Weltador.Application.Docman.OfficeAddinDomain.Exceptions;
using Weltador.Application.Docman.OfficeAddinDomain.Helpers;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;
using Weltador.Application.Docman.Outlook2010Addin.Interfaces;
using System.IO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Attachment = Microsoft.Office.Interop.Outlook.Attachment;
using Folder = Microsoft.Office.Interop.Outlook.Folder;
using MailItem = Microsoft.Office.Interop.Outlook.MailItem;
using OlSaveAsType = Microsoft.Office.Interop.Outlook.OlSaveAsType;

namespace Weltador.Application.Docman.Outlook2010Addin.Infrastructure
{
    public class OutlookDocObjectModelParser : IOutlookDocObjectModelParser
    {
        /// <summary>
        /// The subject for the email completion (ipm.note) message class.
        /// Based on MSG ; The IMessage implementation has intentionally overridden
        /// all instances of an empty subject to “Temporary subject for new e-mail draft”
        /// http://social.msdn.microsoft.com/Forums/en-US/os_crossplatform/thread/659d41db-7935-47ed-81c0-9f74cf317ddc/
        /// </summary>
        public const string EMAIL_TEMPORARY_SUBJECT = "Temporary subject for new e-mail draft";

        /// <summary>
        /// Matches any single character that is invalid in a file name or a path on this system; it
        /// is used to strip such characters from subjects that become file names.
        /// </summary>
        private readonly Regex invalidPathCharacters;
        /// <summary>
        /// Shared across all emails; ExtractRecipients is called for each email just before that
        /// email's sender and recipient values are read into its records.
        /// </summary>
        private OutlookRecipientsCollection recipientsCollection;
        public static OlSaveAsType EmailSaveAsType = OlSaveAsType.olMSGUnicode;

        public OutlookDocObjectModelParser()
        {
            // Both invalid-character sets are concatenated; characters that appear in both are
            // harmless inside a character class.
            string invalidChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
            // Regex.Escape keeps characters such as a backslash from being read as regex syntax
            // inside the brackets. Example: the subject "Re: Q1/Q2?" becomes "Re Q1Q2".
            invalidPathCharacters = new Regex(string.Format("[{0}]", Regex.Escape(invalidChars)),
                RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant);

            recipientsCollection = new OutlookRecipientsCollection();
        }

        /// <summary>
        /// Flattens the attachments of all given emails into one list, with one document per
        /// attachment; emails without attachments add nothing.
        /// </summary>
        public IEnumerable<OutlookDocument> ParseAttachments(IEnumerable<MailItem> emails)
        {
            var result = new List<OutlookDocument>();

            foreach (var eMail in emails)
            {
                result.AddRange(ParseAttachment(eMail));
            }
            // Throws a localized OfficeInteropException when no input email had any attachment,
            // and also when emails is empty.
            if (result.Count == 0)
                throw new OfficeInteropException(LocalizedStrings.DlgErrorMsgNoEmailsWithAttachmentsWereSelected);

            return result;
        }

        private IEnumerable<OutlookDocument> ParseAttachment(MailItem email)
        {
            // Must run before the Select below reads recipientsCollection. The ToList at the end
            // runs the projection immediately, so these values are taken before another email's
            // extraction.
            recipientsCollection.ExtractRecipients(email);
            // OfType keeps only the Attachment objects from the COM collection.
            var attachments = email.Attachments.OfType<Attachment>().ToList();
            // The attachment's file name is split into name and extension, e.g. "scan.pdf" gives
            // "scan" and ".pdf". SaveAsFileMethod holds the attachment's SaveAsFile so that the
            // file is written later by whoever consumes the record.
            return attachments.Select(attachment => new OutlookDocument
                {
                    EntryId = email.EntryID,
                    StoreId = OutlookFacade.GetParentFolderFromMailItem(email).StoreID,
                    FileName = Path.GetFileNameWithoutExtension(attachment.FileName),
                    FileExtension = Path.GetExtension(attachment.FileName),
                    IsAttachmentOnly = true,
                    PostType = IsSent(email) ? EmailPostType.OUT : EmailPostType.IN,
                    SenderName = recipientsCollection.SenderName,
                    SenderEMail = recipientsCollection.SenderEmail,
                    ReceivedTime = IsSent(email) ? DateTime.MinValue : email.ReceivedTime,
                    SentTime = email.SentOn,
                    Subject = GetEmailSubject(email),
                    ToReceiverNames = recipientsCollection.ToRecipientNames,
                    ToReceiverEmails = recipientsCollection.ToRecipientEmails,
                    CcReceiverNames = recipientsCollection.CcRecipientNames,
                    CcReceiverEmails = recipientsCollection.CcRecipientEmails,
                    MessageBody = email.Body,
                    SaveAsFileMethod = attachment.SaveAsFile,
                    IsDraft = email.Subject.IsNullOrEmpty()
                }).ToList();
        }

        /// <summary>
        /// Builds one document per email in the requested format, then makes duplicate file names
        /// unique within this batch.
        /// </summary>
        public IEnumerable<OutlookDocument> ParseEmails(IEnumerable<MailItem> emails, EmailFormat emailFormat = EmailFormat.MSG)
        {
           // ToList runs ParseEmail for every email now, in order. Each document therefore reads
           // recipientsCollection right after its own extraction, and FixDuplicatedFilenames
           // renames these same objects.
           var parsedEAmils = emails.Select(email => ParseEmail(email, emailFormat)).ToList();
           var parsedEAmilsWithUniqueNames = FixDuplicatedFilenames(parsedEAmils);

           return parsedEAmilsWithUniqueNames ;
        }

        private OutlookDocument ParseEmail(MailItem email, EmailFormat emailFormat)
        {
            recipientsCollection.ExtractRecipients(email);

            // An empty subject gives the temporary subject as the file name and marks the record
            // as a draft; otherwise the file name is the subject minus invalid path characters.
            // SaveAsMethod and SaveAsType together let the caller write the whole mail later.
            var outlookDocument = new OutlookDocument
            {
                EntryId = email.EntryID,
                StoreId = OutlookFacade.GetParentFolderFromMailItem(email).StoreID,
                FileName = email.Subject.IsNullOrEmpty() ? EMAIL_TEMPORARY_SUBJECT : invalidPathCharacters.Replace(email.Subject,""),
                FileExtension = GetEmailFormatFileExtension(emailFormat),
                IsAttachmentOnly = false,
                PostType = IsSent(email) ? EmailPostType.OUT : EmailPostType.IN,
                SenderName = recipientsCollection.SenderName,
                SenderEMail = recipientsCollection.SenderEmail,
                ReceivedTime = IsSent(email) ? DateTime.MinValue : email.ReceivedTime,
                SentTime = email.SentOn,
                Subject = GetEmailSubject(email),
                ToReceiverNames = recipientsCollection.ToRecipientNames,
                ToReceiverEmails = recipientsCollection.ToRecipientEmails,
                CcReceiverNames = recipientsCollection.CcRecipientNames,
                CcReceiverEmails = recipientsCollection.CcRecipientEmails,
                MessageBody = email.Body,
                SaveAsMethod = email.SaveAs,
                SaveAsType = GetOutlookSaveAsType(emailFormat),
                IsDraft = email.Subject.IsNullOrEmpty()
            };

            return outlookDocument;
        }

        /// <summary>
        /// An empty ReceivedByName counts as sent; such mails get PostType OUT and a ReceivedTime
        /// of DateTime.MinValue in the parsed records.
        /// </summary>
        private bool IsSent(MailItem email)
        {
            return string.IsNullOrEmpty(email.ReceivedByName);
        }

        private string GetMailRecipients(MailItem email)
        {
            var mailRecipients = new StringBuilder();
            mailRecipients.Append(email.To);
            if (email.CC.IsNotNullNorEmpty())
            {
                mailRecipients.Append("; ").Append(email.CC);
            }
            if (email.BCC.IsNotNullNorEmpty())
            {
                mailRecipients.Append("; ").Append(email.BCC);
            }
            return mailRecipients.ToString();
        }

        /// <summary>
        /// Null or empty subjects are replaced by EMAIL_TEMPORARY_SUBJECT, so Subject is never
        /// empty in parsed records.
        /// </summary>
        private string GetEmailSubject(MailItem email)
        {
            if (!email.Subject.IsNullOrEmpty())
                return email.Subject;
            return EMAIL_TEMPORARY_SUBJECT;
        }

        /// <summary>
        /// Must stay in step with GetEmailFormatFileExtension so the saved content matches its
        /// extension; unlisted formats fall back to Unicode MSG in both methods.
        /// </summary>
        private OlSaveAsType GetOutlookSaveAsType(EmailFormat emailFormat)
        {
            switch (emailFormat) 
            {
                case EmailFormat.HTML:
                    return  OlSaveAsType.olHTML;
                case EmailFormat.MSG:
                    return  OlSaveAsType.olMSGUnicode;
                case EmailFormat.RTF:
                    return  OlSaveAsType.olRTF;
                case EmailFormat.TXT:
                    return  OlSaveAsType.olTXT;
                case EmailFormat.WORD:
                    return  OlSaveAsType.olDoc;
                default:
                    return OlSaveAsType.olMSGUnicode;
            }
        }

        /// <summary>
        /// Extensions are upper case and include the dot, e.g. WORD gives ".DOC".
        /// </summary>
        private string GetEmailFormatFileExtension(EmailFormat emailFormat)
        {
            switch (emailFormat)
            {
                case EmailFormat.HTML:
                    return ".HTML";
                case EmailFormat.MSG:
                    return ".MSG";
                case EmailFormat.RTF:
                    return ".RTF";
                case EmailFormat.TXT:
                    return ".TXT";
                case EmailFormat.WORD:
                    return ".DOC";
                default:
                    return ".MSG";
            }
        }

        /// <summary>
        /// Renames in place every document whose FileName equals another document's in the batch,
        /// then returns the same sequence. Example: the names "Report", "Report", "Invoice" become
        /// "Report(1)", "Report(2)", "Invoice".
        /// </summary>
        private static IEnumerable<OutlookDocument> FixDuplicatedFilenames(IEnumerable<OutlookDocument> parsedEmails)
        {
            // The self-join compares every pair with case-sensitive name equality, so the cost
            // grows with the square of the batch size. A name shared by k documents yields each of
            // them k-1 times.
            var duplicatedEmails = from email1 in parsedEmails
                                   from email2 in parsedEmails
                                   where email1 != email2
                                   && email1.FileName == email2.FileName
                                   select email1;

            // Distinct removes the repeats produced by the self-join, so each document is renamed
            // only once.
            var duplicatedDistictEmails = duplicatedEmails.Distinct();
            // Grouping by name gives each set of duplicates its own counter.
            var grouppedDuplicatedEmails = duplicatedDistictEmails.GroupBy(x => x.FileName);


            // GroupBy buffers its whole source when enumeration starts, so renaming documents
            // inside this loop does not change the grouping.
            foreach (var duplicatedEmailGroup in grouppedDuplicatedEmails)
            {
                // Numbering restarts at 1 for every distinct name.
                int duplicationIndex = 1;
                foreach (var duplicatedEmail in duplicatedEmailGroup)
                {
                    duplicatedEmail.FileName = duplicatedEmail.FileName + "(" + duplicationIndex + ")";
                    duplicationIndex++;
                }
            }
            // The returned sequence is the input itself; the renames show through because
            // ParseEmails passes a list that has already been materialized.
            return parsedEmails;
        }
    }
}
