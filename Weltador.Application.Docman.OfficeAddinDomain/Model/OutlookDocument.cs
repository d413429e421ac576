namespace Weltador.Application.Docman.OfficeAddinDomain.Model
{
    using System;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using Weltador.Application.Docman.OfficeAddinDomain.Helpers;

    /// <summary>
    /// represent the attachment type of an <see cref="Document"/>
    /// The aim is to provide outlook specfic handling such as identifiying message and attchment and publishing
    /// the file into Docman with metadata and searchable text.
    /// </summary>
    public class OutlookDocument : Document
    {
        #region metadata-descriptors

        /// <summary>
        /// Constant define the metadata property used to indentify File Name
        /// </summary>
        public const string FILENAME_TAG = "FILE_NAME";

        /// <summary>
        /// Constant define the metadata property used to indentify email ID in outlook storage
        /// </summary>
        public const string ENTRY_ID_TAG = "ENTRY_ID";

        /// <summary>
        /// Constant define the metadata property used to indentify email storage ID in outlook storage
        /// </summary>
        public const string STORE_ID_TAG = "STORE_ID";

        /// <summary>
        /// Constant define the metadata property used to indentify email subject
        /// </summary>
        public const string SUBJECT_TAG = "SUBJECT";

        /// <summary>
        /// Constant define the metadata property used to indentify email received date
        /// </summary>
        public const string RECEIVED_TIME_TAG = "RECEIVED_TIME";

        /// <summary>
        /// Constant define the metadata property used to indentify email received year
        /// </summary>
        public const string RECEIVED_YEAR_TAG = "RECEIVED_YEAR";

        /// <summary>
        /// Constant define the metadata property used to indentify email received month
        /// </summary>
        public const string RECEIVED_MONTH_TAG = "RECEIVED_MONTH";

        /// <summary>
        /// Constant define the metadata property used to indentify email received day 
        /// </summary>
        public const string RECEIVED_DAY_TAG = "RECEIVED_DAY";

        /// <summary>
        /// Constant define the metadata property used to indentify email received date in a standard format 
        /// </summary>
        public const string RECEIVED_DATE_STD_TAG = "RECEIVED_DATE_STD";

        /// <summary>
        /// Constant define the metadata property used to indentify email sent date
        /// </summary>
        public const string SENT_TIME_TAG = "SENT_TIME";

        /// <summary>
        /// Constant define the metadata property used to indentify email sent year
        /// </summary>
        public const string SENT_YEAR_TAG = "SENT_YEAR";

        /// <summary>
        /// Constant define the metadata property used to indentify email sent moneth
        /// </summary>
        public const string SENT_MONTH_TAG = "SENT_MONTH";

        /// <summary>
        /// Constant define the metadata property used to indentify email sent day
        /// </summary>
        public const string SENT_DAY_TAG = "SENT_DAY";

        /// <summary>
        /// Constant define the metadata property used to indentify email sent date in standard format
        /// </summary>
        public const string SENT_DATE_STD_TAG = "SENT_DATE_STD";
        
        /// <summary>
        /// Constant define the metadata property used to indentify Post Type
        /// </summary>
        public const string POST_TYPE_TAG = "POST_TYPE";

        /// <summary>
        /// Constant define the metadata property used to indentify sender name
        /// </summary>
        public const string SENDER_NAME_TAG = "SENDER_NAME";

        /// <summary>
        /// Constant define the metadata property used to indentify sender email
        /// </summary>
        public const string SENDER_EMAIL_TAG = "SENDER_EMAIL";

        /// <summary>
        /// Constant define the metadata property used to indentify <b>to</b> receiver names
        /// </summary>
        public const string TO_RECEIVER_NAMES_TAG = "TO_RECEIVER_NAMES";

        /// <summary>
        /// Constant define the metadata property used to indentify <b>to</b> receiver emails
        /// </summary>
        public const string TO_RECEIVER_EMAILS_TAG = "TO_RECEIVER_EMAILS";

        /// <summary>
        /// Constant define the metadata property used to indentify <b>cc</b> receiver names
        /// </summary>
        public const string CC_RECEIVER_NAMES_TAG = "CC_RECEIVER_NAMES";

        /// <summary>
        /// Constant define the metadata property used to indentify <b>cc</b> receiver emails
        /// </summary>
        public const string CC_RECEIVER_EMAILS_TAG = "CC_RECEIVER_EMAILS";

        /// <summary>
        /// Constant define the metadata property used to indentify message body
        /// </summary>
        public const string MESSAGE_BODY_TAG = "MESSAGE_BODY";

        /// <summary>
        /// Constant define the metadata property used to indentify whether the email has only attachment
        /// </summary>
        public const string ATTACHMENT_ONLY_TAG = "ATTACHMENT_ONLY";

        /// <summary>
        /// Constant define the standard date format used
        /// </summary>
        private const string STANDARD_DATE_FORMAT = "yyyy-MM-ddTHH:mm:ssZ";
        #endregion
        
        #region Follow-Up Properties
        /// <summary>
        /// The EmailAttention of the document
        /// </summary>
        public static String Attention;
        /// <summary>
        /// The EmailPostType of the document
        /// </summary>
        public static String DocPostType;
        /// <summary>
        /// The Letter Date of the document
        /// </summary>
        public static String LetterDate;
        #endregion
        /// <summary>
        /// Character 31 for seperate metadata in docman
        /// </summary>
        public static char Char31
        {
            get
            {
                // Unit separator used between a metadata tag and its value.
                return (char)31;
            }
        }

        /// <summary>
        /// Char 30 for seperate metadata in docman
        /// </summary>
        public static char Char30
        {
            get
            {
                // Record separator used to end each metadata entry.
                return  (char)30;
            }
        }

        /// <summary>
        /// Gets or sets outlook email entry Id  <see cref="EntryId"/>
        /// </summary>
        public string EntryId { get; set; }

        /// <summary>
        /// Gets or sets outlook email store Id  <see cref="StoreId"/>
        /// </summary>
        public string StoreId { get; set; }

        /// <summary>
        /// Gets or sets outlook email subject  <see cref="Subject"/>
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// Gets or sets outlook email received time  <see cref="ReceivedTime"/>
        /// </summary>
        public DateTime ReceivedTime { get; set; }

        /// <summary>
        /// Gets or sets outlook email sent date and time  <see cref="SentTime"/>
        /// </summary>
        public DateTime SentTime { get; set; }

        /// <summary>
        /// Gets or sets whether the email is sent or recieved <see cref="PostType"/>
        /// </summary>
        public EmailPostType PostType { get; set; }

        /// <summary>
        /// Gets or sets sender name <see cref="SenderName"/>
        /// </summary>
        public string SenderName { get; set; }

        /// <summary>
        /// Gets or sets sender email address <see cref="SenderEMail"/>
        /// </summary>
        public string SenderEMail { get; set; }

        /// <summary>
        /// Gets or sets <b>To</b> Receivers name <see cref="ToReceiverNames"/>
        /// </summary>
        public string ToReceiverNames { get; set; }

        /// <summary>
        /// Gets or sets <b>To</b> Receivers email address <see cref="ToReceiverEmails"/>
        /// </summary>
        public string ToReceiverEmails { get; set; }

        /// <summary>
        /// Gets or sets <b>CC</b> Receivers name <see cref="CcReceiverNames"/>
        /// </summary>
        public string CcReceiverNames { get; set; }

        /// <summary>
        /// Gets or sets <b>CC</b> Receivers names <see cref="CcReceiverEmails"/>
        /// </summary>
        public string CcReceiverEmails { get; set; }

        /// <summary>
        /// Gets or sets message body <see cref="MessageBody"/>
        /// </summary>
        public string MessageBody { get; set; }

        /// <summary>
        /// Gets or sets whether the email has only attachment <see cref="IsAttachmentOnly"/>
        /// </summary>
        public bool IsAttachmentOnly { get; set; }

        /// <summary>
        /// Gets or sets whether the document has been there in Draft state <see cref="IsDraft"/>
        /// </summary>
        public bool IsDraft { get; set; }

        /// <summary>
        /// Gets or sets method to save all mail fie types <see cref="SaveAsMethod"/>
        /// </summary>
        public Action<string, object> SaveAsMethod { get; set; }

        /// <summary>
        /// Gets or sets the type of saving file <see cref="SaveAsType"/>
        /// </summary>
        public object SaveAsType { get; set; }

        /// <summary>
        /// Gets or sets method to save attachment file <see cref="SaveAsFileMethod"/>
        /// </summary>
        public Action<string> SaveAsFileMethod { get; set; }

        /// <summary>
        /// Saves the document <see cref="SaveAs"/>
        /// </summary>
        /// <param name="path"></param>
        public override void SaveAs(string path)
        {
            // For attachment-only documents only the attachment file is saved, and SaveAsType is
            // not used.
            if (this.IsAttachmentOnly)
            {
                this.SaveAsFileMethod(path);
                return;
            }

            this.SaveAsMethod(path, this.SaveAsType);
        }

       

        /// <summary>
        /// Change the state of the outlook document to string for storing metadata
        /// <example>example: DOCUMENT_TITLE 31 A67123 30 </example>
        /// </summary>
        /// <param name="basePath">base path where save the file to include <i>FILE_NAME</i> path also.</param>
        /// <returns>Metadata string for outlook document</returns>
        public string ToString(string basePath)
        {
            var metadata = new StringBuilder();

            // The metadata records the full target file path so the entry points to the file
            // written next to it.
            var fileToSave = Path.Combine(basePath, this.FileName + this.FileExtension);
            metadata.AppendMetadata(FILENAME_TAG, fileToSave);
            metadata.AppendMetadata(ENTRY_ID_TAG, this.EntryId);
            metadata.AppendMetadata(STORE_ID_TAG, this.StoreId);
            metadata.AppendMetadata(SUBJECT_TAG, this.Subject);
            // DateTime.MinValue marks a time that was never set; such times are passed as null
            // instead of year 1.
            metadata.AppendMetadata(RECEIVED_TIME_TAG, this.ReceivedTime.Equals(DateTime.MinValue) ? null : this.ReceivedTime.ToString());
            metadata.AppendMetadata(RECEIVED_YEAR_TAG, this.ReceivedTime.Equals(DateTime.MinValue) ? null : this.ReceivedTime.Year.ToString());
            metadata.AppendMetadata(RECEIVED_MONTH_TAG, this.ReceivedTime.Equals(DateTime.MinValue) ? null : this.ReceivedTime.Month.ToString());
            metadata.AppendMetadata(RECEIVED_DAY_TAG, this.ReceivedTime.Equals(DateTime.MinValue) ? null : this.ReceivedTime.Day.ToString());
            // The standard form is the time in UTC with the letter Z, e.g. 2024-03-05T14:07:09Z.
            metadata.AppendMetadata(RECEIVED_DATE_STD_TAG, this.ReceivedTime.Equals(DateTime.MinValue) ? null : this.ReceivedTime.ToUniversalTime().ToString(STANDARD_DATE_FORMAT));
            metadata.AppendMetadata(SENT_TIME_TAG, this.SentTime.Equals(DateTime.MinValue) ? null : this.SentTime.ToString());
            metadata.AppendMetadata(SENT_YEAR_TAG, this.SentTime.Equals(DateTime.MinValue) ? null : this.SentTime.Year.ToString());
            metadata.AppendMetadata(SENT_MONTH_TAG, this.SentTime.Equals(DateTime.MinValue) ? null : this.SentTime.Month.ToString());
            metadata.AppendMetadata(SENT_DAY_TAG, this.SentTime.Equals(DateTime.MinValue) ? null : this.SentTime.Day.ToString());
            metadata.AppendMetadata(SENT_DATE_STD_TAG, this.SentTime.Equals(DateTime.MinValue) ? null : this.SentTime.ToUniversalTime().ToString(STANDARD_DATE_FORMAT));
            metadata.AppendMetadata(POST_TYPE_TAG, this.PostType.ToString());
            metadata.AppendMetadata(SENDER_NAME_TAG, this.SenderName);
            metadata.AppendMetadata(SENDER_EMAIL_TAG, this.SenderEMail);
            metadata.AppendMetadata(TO_RECEIVER_NAMES_TAG, this.ToReceiverNames);
            metadata.AppendMetadata(TO_RECEIVER_EMAILS_TAG, this.ToReceiverEmails);
            metadata.AppendMetadata(CC_RECEIVER_NAMES_TAG, this.CcReceiverNames);
            metadata.AppendMetadata(CC_RECEIVER_EMAILS_TAG, this.CcReceiverEmails);
            // The body is trimmed so leading or trailing blank lines do not reach the stored text.
            metadata.AppendMetadata(MESSAGE_BODY_TAG, string.IsNullOrEmpty(this.MessageBody) ? null : this.MessageBody.Trim());
            metadata.AppendMetadata(ATTACHMENT_ONLY_TAG, this.IsAttachmentOnly ? "TRUE" : "FALSE");
            // Runs after the metadata is built and sets static fields, so the last document
            // handled decides the values every instance sees.
            this.SetAttentionAndLetterDate();
            return metadata.ToString();
        }

        /// <summary>
        /// Compare whether this object is equal to other
        /// </summary>
        /// <param name="other">Object to be compared</param>
        /// <returns>Returns whether both objects are same</returns>
        public bool Equals(OutlookDocument other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Ids, emails and body are not compared, so two saves of the same mail differ only
            // when the fields below differ; these are the fields that GetHashCode uses.
            return Equals(other.FileName, this.FileName)
                && Equals(other.FileExtension, this.FileExtension)
                && Equals(other.Subject, this.Subject)
                && other.SentTime.Equals(this.SentTime)
                && other.ReceivedTime.Equals(this.ReceivedTime)
                && other.PostType.Equals(this.PostType)
                && Equals(other.SenderName, this.SenderName)
                && Equals(other.ToReceiverNames, this.ToReceiverNames)
                && Equals(other.CcReceiverNames, this.CcReceiverNames)
                && other.IsAttachmentOnly.Equals(this.IsAttachmentOnly);
        }

        /// <summary>
        /// Compare whether this object is equal to other
        /// </summary>
        /// <param name="obj">Object to be compared</param>
        /// <returns>Returns whether both objects are same</returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != typeof(OutlookDocument))
            {
                return false;
            }

            return this.Equals((OutlookDocument)obj);
        }

        /// <summary>
        /// Hash code to compare this object with other
        /// </summary>
        /// <returns>Calculated has code for the object</returns>
        public override int GetHashCode()
        {
            int hashCode = this.Subject != null ? this.Subject.GetHashCode() : 0;
            // FileName and FileExtension are hashed without a null check, so hashing throws if
            // either is null.
            hashCode = (hashCode * 397) ^ this.FileName.GetHashCode();
            hashCode = (hashCode * 397) ^ this.FileExtension.GetHashCode();
            hashCode = (hashCode * 397) ^ this.SentTime.GetHashCode();
            hashCode = (hashCode * 397) ^ this.ReceivedTime.GetHashCode();
            hashCode = (hashCode * 397) ^ this.PostType.GetHashCode();
            hashCode = (hashCode * 397) ^ (this.SenderName != null ? this.SenderName.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (this.ToReceiverNames != null ? this.ToReceiverNames.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (this.CcReceiverNames != null ? this.CcReceiverNames.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ this.IsAttachmentOnly.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// Sets the post type, attention and letter date of the document from the email
        /// </summary>
        public void SetAttentionAndLetterDate()
        {
            // Incoming mail takes attention from the sender and the date from when it was
            // received; anything else counts as outgoing.
            if (EmailPostType.IN.Equals(PostType))
            {
                DocPostType = "In";
                Attention = SenderName;
                // An unset time leaves the date empty, as in ToString.
                LetterDate = ReceivedTime.Equals(DateTime.MinValue) ? null : ReceivedTime.ToUniversalTime().ToString(STANDARD_DATE_FORMAT);
            }
            else
            {
                DocPostType = "Out";
                LetterDate = SentTime.Equals(DateTime.MinValue) ? null : SentTime.ToUniversalTime().ToString(STANDARD_DATE_FORMAT);
                Attention = ToReceiverNames;
                // CC names are appended after a semicolon only when present, e.g. "A" and "B" give
                // "A;B".
                if (CcReceiverNames != null && !("".Equals(CcReceiverNames)))
                {
                    Attention = ToReceiverNames + ";" + CcReceiverNames;
                }
            }
        }
    }
}
