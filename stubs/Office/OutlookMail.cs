// Stand-in for Microsoft Outlook's items (Microsoft.Office.Interop.Outlook): a mail or a report
// is a MIME message (MimeKit), read from an .eml file or made new. Its properties read and write
// that message; SaveAs writes it (.msg: the MIME message; .txt: the header lines and the body;
// .html: the HTML body; .rtf and .doc: the .txt text as RTF); an attachment's SaveAsFile writes the attachment's decoded bytes; Send
// moves an unsent mail to Sent Items with a new EntryID and the same search key.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using MimeKit;
using MimeKit.Utils;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>What the items of a folder share: the message, the ids and the MAPI properties.</summary>
    public abstract class OutlookItem
    {
        /// <summary>The date that Outlook gives a date property that has no value.</summary>
        public static readonly DateTime None = new DateTime(4501, 1, 1);

        /// <summary>Outlook's header for a mail that is not sent yet (a draft saved as .eml).</summary>
        internal const string UnsentHeader = "X-Unsent";

        private readonly byte[] searchKey = Guid.NewGuid().ToByteArray();

        protected OutlookItem(OutlookApplication application, MimeMessage message)
        {
            OutlookApplication = application;
            Message = message;
            EntryID = string.Empty;
            CreationTime = LastModificationTime = DateTime.Now;
            PropertyAccessor = new OutlookPropertyAccessor(Property);
        }

        internal OutlookApplication OutlookApplication { get; private set; }

        /// <summary>The MIME message that holds the item's headers, body and attachments.</summary>
        public MimeMessage Message { get; private set; }

        /// <summary>The folder that holds the item; a new mail's is Drafts before it is saved.</summary>
        internal OutlookFolder Folder { get; set; }

        public Application Application
        {
            get { return OutlookApplication; }
        }

        /// <summary>Empty until the item is in a folder; a move gives it a new one.</summary>
        public string EntryID { get; internal set; }

        public DateTime CreationTime { get; private set; }

        public DateTime LastModificationTime { get; protected set; }

        public abstract string MessageClass { get; }

        public string Subject
        {
            get { return Message.Subject ?? string.Empty; }
            set { Message.Subject = value; }
        }

        public PropertyAccessor PropertyAccessor { get; private set; }

        /// <summary>A MAPI property by its id, or null when the item has none.</summary>
        protected virtual object Property(int id)
        {
            switch (id)
            {
                case Mapi.PR_ENTRYID: return EntryID.Length == 0 ? null : Mapi.FromHex(EntryID);
                case Mapi.PR_SEARCH_KEY: return searchKey.ToArray();
                case Mapi.PR_SUBJECT: return Subject;
                case Mapi.PR_MESSAGE_CLASS: return MessageClass;
                case Mapi.PR_INTERNET_MESSAGE_ID: return Message.MessageId == null ? null : "<" + Message.MessageId + ">";
                default: return null;
            }
        }

        /// <summary>A table column's value: a property name or a proptag schema name.</summary>
        internal object ColumnValue(string name)
        {
            switch (name.ToLowerInvariant())
            {
                case "entryid": return EntryID;
                case "subject": return Subject;
                case "creationtime": return CreationTime;
                case "lastmodificationtime": return LastModificationTime;
                case "messageclass": return MessageClass;
            }
            int id, type;
            Mapi.TryParse(name, out id, out type);
            return Mapi.Typed(Property(id), type);
        }

        /// <summary>
        /// Puts a message into a folder as Outlook does when it receives or imports one: a report
        /// (multipart/report) becomes a ReportItem, anything else a MailItem; in Drafts and Outbox it
        /// is unsent, in the Inbox received by the current user.
        /// </summary>
        internal static OutlookItem Deliver(OutlookApplication application, MimeMessage message, OutlookFolder folder)
        {
            var store = folder.Store;
            var unsent = folder == store.Drafts || folder == store.Outbox;
            if (unsent)
                message.Headers[UnsentHeader] = "1";
            else
                message.Headers.Remove(UnsentHeader);

            OutlookItem item;
            if (message.Body is MultipartReport)
            {
                item = new OutlookReportItem(application, message);
            }
            else if (folder == store.Inbox)
            {
                item = new OutlookMailItem(application, message, true, application.CurrentUser.Name, ReceivedDate(message));
            }
            else
            {
                var sentOn = message.Date == DateTimeOffset.MinValue ? DateTime.Now : message.Date.LocalDateTime;
                item = new OutlookMailItem(application, message, !unsent, string.Empty, unsent ? None : sentOn);
            }
            folder.Take(item);
            return item;
        }

        /// <summary>The date of the newest Received header, or now: when the mail reached the store.</summary>
        private static DateTime ReceivedDate(MimeMessage message)
        {
            var received = message.Headers.FirstOrDefault(header => header.Id == HeaderId.Received);
            DateTimeOffset date;
            if (received != null && received.Value.Contains(";")
                && DateUtils.TryParse(received.Value.Substring(received.Value.LastIndexOf(';') + 1).Trim(), out date))
                return date.LocalDateTime;
            return DateTime.Now;
        }

        public override string ToString()
        {
            return Subject;
        }
    }

    /// <summary>A mail.</summary>
    public sealed class OutlookMailItem : OutlookItem, MailItem
    {
        private bool sent;
        private string receivedByName;
        private DateTime receivedTime;

        internal OutlookMailItem(OutlookApplication application, MimeMessage message, bool sent, string receivedByName, DateTime receivedTime)
            : base(application, message)
        {
            this.sent = sent;
            this.receivedByName = receivedByName;
            this.receivedTime = receivedTime;
        }

        public override string MessageClass
        {
            get { return "IPM.Note"; }
        }

        public object Parent
        {
            get { return Folder; }
        }

        public Attachments Attachments
        {
            get { return new OutlookAttachments(Message.Attachments.ToList()); }
        }

        /// <summary>The plain text body; an HTML-only mail's text without its markup.</summary>
        public string Body
        {
            get
            {
                if (Message.TextBody != null)
                    return Message.TextBody;
                return Message.HtmlBody == null ? string.Empty : HtmlToText(Message.HtmlBody);
            }
            set
            {
                var body = new BodyBuilder { TextBody = value ?? string.Empty };
                foreach (var attachment in Message.Attachments.ToList())
                    body.Attachments.Add(attachment);
                Message.Body = body.ToMessageBody();
            }
        }

        /// <summary>The item's categories, kept in the message's Keywords header as Outlook exports them.</summary>
        public string Categories
        {
            get { return Message.Headers[HeaderId.Keywords] ?? string.Empty; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    Message.Headers.Remove(HeaderId.Keywords);
                else
                    Message.Headers[HeaderId.Keywords] = value;
            }
        }

        /// <summary>A new mail goes into Drafts; the changes of any mail are kept.</summary>
        public void Save()
        {
            if (!Folder.Contains(this))
                Folder.Take(this);
            LastModificationTime = DateTime.Now;
        }

        public void SaveAs(string Path, object Type)
        {
            var type = Mapi.IsMissing(Type) ? OlSaveAsType.olMSG : (OlSaveAsType)Convert.ToInt32(Type);
            switch (type)
            {
                case OlSaveAsType.olMSG:
                case OlSaveAsType.olMSGUnicode:
                    Message.WriteTo(Path);
                    break;
                case OlSaveAsType.olTXT:
                    File.WriteAllText(Path, TextWithHeaders(), Encoding.UTF8);
                    break;
                case OlSaveAsType.olHTML:
                    File.WriteAllText(Path, Message.HtmlBody ?? "<html><body><pre>" + WebUtility.HtmlEncode(Body) + "</pre></body></html>", Encoding.UTF8);
                    break;
                case OlSaveAsType.olRTF:
                case OlSaveAsType.olDoc:
                    File.WriteAllText(Path, Rtf(TextWithHeaders()), Encoding.ASCII);
                    break;
                default:
                    throw new NotSupportedException("The Outlook stand-in saves a mail as .msg, .txt, .html, .rtf or .doc, not as " + type + ".");
            }
        }

        /// <summary>The text as a plain RTF document: a paragraph a line, other than ASCII as \uN.</summary>
        private static string Rtf(string text)
        {
            var rtf = new StringBuilder(@"{\rtf1\ansi ");
            foreach (var c in text.Replace("\r\n", "\n"))
                rtf.Append(c == '\n' ? @"\par " : c == '\\' || c == '{' || c == '}' ? "\\" + c : c > 127 ? @"\u" + (short)c + "?" : c.ToString());
            return rtf.Append('}').ToString();
        }

        public string BCC
        {
            get { return Display(Message.Bcc); }
            set { SetAddresses(Message.Bcc, value); }
        }

        public string CC
        {
            get { return Display(Message.Cc); }
            set { SetAddresses(Message.Cc, value); }
        }

        public string To
        {
            get { return Display(Message.To); }
            set { SetAddresses(Message.To, value); }
        }

        /// <summary>The mailbox owner who received the mail; empty for a mail that was not received.</summary>
        public string ReceivedByName
        {
            get { return receivedByName; }
        }

        public DateTime ReceivedTime
        {
            get { return receivedTime; }
        }

        public Recipients Recipients
        {
            get
            {
                var recipients = Message.To.Mailboxes.Select(mailbox => new OutlookRecipient(mailbox, OlMailRecipientType.olTo))
                    .Concat(Message.Cc.Mailboxes.Select(mailbox => new OutlookRecipient(mailbox, OlMailRecipientType.olCC)))
                    .Concat(Message.Bcc.Mailboxes.Select(mailbox => new OutlookRecipient(mailbox, OlMailRecipientType.olBCC)));
                return new OutlookRecipients(recipients.ToList());
            }
        }

        public bool Sent
        {
            get { return sent; }
        }

        public DateTime SentOn
        {
            get
            {
                if (!sent)
                    return None;
                return Message.Date == DateTimeOffset.MinValue ? receivedTime : Message.Date.LocalDateTime;
            }
        }

        /// <summary>
        /// Sends the mail from the current user: it moves to Sent Items with a new EntryID and the
        /// same search key, and the inspectors that show it close, as Outlook's do.
        /// </summary>
        public void Send()
        {
            if (sent)
                throw new COMException("The item has already been sent.");
            if (!Message.To.Mailboxes.Any() && !Message.Cc.Mailboxes.Any() && !Message.Bcc.Mailboxes.Any())
                throw new COMException("There must be at least one name or contact group in the To, Cc, or Bcc box.");

            if (!Message.From.Mailboxes.Any())
                Message.From.Add(OutlookApplication.CurrentUser.Mailbox);
            Message.Date = DateTimeOffset.Now;
            Message.Headers.Remove(UnsentHeader);
            sent = true;
            receivedTime = Message.Date.LocalDateTime;
            Folder.Store.SentItems.Take(this);
            LastModificationTime = DateTime.Now;
            OutlookApplication.ItemSent(this);
        }

        public string SenderEmailAddress
        {
            get { return Message.From.Mailboxes.Select(mailbox => mailbox.Address).FirstOrDefault() ?? string.Empty; }
        }

        public string SenderEmailType
        {
            get { return Message.From.Mailboxes.Any() ? OutlookAddressEntry.Smtp : string.Empty; }
        }

        /// <summary>The From mailbox, or null while a new mail has none.</summary>
        public AddressEntry Sender
        {
            get
            {
                var mailbox = Message.From.Mailboxes.FirstOrDefault();
                return mailbox == null ? null : new OutlookAddressEntry(mailbox);
            }
            set
            {
                Message.From.Clear();
                if (value != null)
                    Message.From.Add(new MailboxAddress(value.Name, value.Address));
            }
        }

        /// <summary>Display names (or addresses) joined by "; ", as Outlook shows To, CC and BCC.</summary>
        private static string Display(InternetAddressList addresses)
        {
            return string.Join("; ", addresses.Mailboxes.Select(mailbox => string.IsNullOrEmpty(mailbox.Name) ? mailbox.Address : mailbox.Name));
        }

        private static void SetAddresses(InternetAddressList addresses, string value)
        {
            addresses.Clear();
            foreach (var address in (value ?? string.Empty).Split(';').Select(text => text.Trim()).Where(text => text.Length > 0))
                addresses.Add(MailboxAddress.Parse(address));
        }

        /// <summary>What Outlook writes for a mail saved as text: the header lines, then the body.</summary>
        private string TextWithHeaders()
        {
            var text = new StringBuilder();
            text.Append("From:\t").Append(Sender == null ? string.Empty : Sender.Name).Append("\r\n");
            if (sent)
                text.Append("Sent:\t").Append(SentOn.ToString("F")).Append("\r\n");
            text.Append("To:\t").Append(To).Append("\r\n");
            if (CC.Length > 0)
                text.Append("Cc:\t").Append(CC).Append("\r\n");
            text.Append("Subject:\t").Append(Subject).Append("\r\n\r\n");
            text.Append(Body);
            return text.ToString();
        }

        private static string HtmlToText(string html)
        {
            var text = Regex.Replace(html, @"<(head|style|script)\b.*?</\1\s*>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<br\s*/?>|</p\s*>|</div\s*>", "\r\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<[^>]*>", string.Empty);
            return WebUtility.HtmlDecode(text).Trim();
        }
    }

    /// <summary>A delivery or read report (multipart/report): an item that is not a mail.</summary>
    public sealed class OutlookReportItem : OutlookItem, ReportItem
    {
        internal OutlookReportItem(OutlookApplication application, MimeMessage message)
            : base(application, message)
        {
        }

        public override string MessageClass
        {
            get
            {
                var report = (MultipartReport)Message.Body;
                switch ((report.ReportType ?? string.Empty).ToLowerInvariant())
                {
                    case "delivery-status": return "REPORT.IPM.Note.DR";
                    case "disposition-notification": return "REPORT.IPM.Note.IPNRN";
                    default: return "REPORT.IPM.Note";
                }
            }
        }
    }

    public sealed class OutlookAttachments : Attachments
    {
        private readonly List<OutlookAttachment> attachments;

        internal OutlookAttachments(IEnumerable<MimeEntity> entities)
        {
            attachments = entities.Select(entity => new OutlookAttachment(entity)).ToList();
        }

        public int Count
        {
            get { return attachments.Count; }
        }

        public Attachment this[object Index]
        {
            get { return OneBased.Get(attachments, Index); }
        }

        public IEnumerator GetEnumerator()
        {
            return attachments.GetEnumerator();
        }
    }

    /// <summary>An attached file, or an attached message.</summary>
    public sealed class OutlookAttachment : Attachment
    {
        private readonly MimeEntity entity;

        internal OutlookAttachment(MimeEntity entity)
        {
            this.entity = entity;
        }

        public string FileName
        {
            get
            {
                var part = entity as MimePart;
                if (part != null)
                    return part.FileName ?? "attachment";
                var message = ((MessagePart)entity).Message;
                return (entity.ContentDisposition == null ? null : entity.ContentDisposition.FileName)
                       ?? (string.IsNullOrEmpty(message.Subject) ? "message" : message.Subject) + ".eml";
            }
        }

        public void SaveAsFile(string Path)
        {
            using (var file = File.Create(Path))
            {
                var part = entity as MimePart;
                if (part == null)
                    ((MessagePart)entity).Message.WriteTo(file);
                else if (part.Content != null)
                    part.Content.DecodeTo(file);
            }
        }

        public override string ToString()
        {
            return FileName;
        }
    }

    public sealed class OutlookRecipients : Recipients
    {
        private readonly List<OutlookRecipient> recipients;

        internal OutlookRecipients(List<OutlookRecipient> recipients)
        {
            this.recipients = recipients;
        }

        public int Count
        {
            get { return recipients.Count; }
        }

        public Recipient this[object Index]
        {
            get { return OneBased.Get(recipients, Index); }
        }

        public IEnumerator GetEnumerator()
        {
            return recipients.GetEnumerator();
        }
    }

    /// <summary>A To, CC or BCC mailbox of a mail.</summary>
    public sealed class OutlookRecipient : Recipient
    {
        private readonly OutlookAddressEntry addressEntry;

        internal OutlookRecipient(MailboxAddress mailbox, OlMailRecipientType type)
        {
            addressEntry = new OutlookAddressEntry(mailbox);
            Type = (int)type;
            PropertyAccessor = new OutlookPropertyAccessor(id => id == Mapi.PR_RECIPIENT_TYPE ? Type : addressEntry.Property(id));
        }

        public string Name
        {
            get { return addressEntry.Name; }
        }

        public string Address
        {
            get { return addressEntry.Address; }
        }

        public int Type { get; private set; }

        public AddressEntry AddressEntry
        {
            get { return addressEntry; }
        }

        public PropertyAccessor PropertyAccessor { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>An SMTP mailbox: a sender, a recipient or the current user.</summary>
    public sealed class OutlookAddressEntry : AddressEntry
    {
        internal const string Smtp = "SMTP";

        public OutlookAddressEntry(string name, string address)
        {
            Address = address;
            Name = string.IsNullOrEmpty(name) ? address : name;
            PropertyAccessor = new OutlookPropertyAccessor(Property);
        }

        internal OutlookAddressEntry(MailboxAddress mailbox)
            : this(mailbox.Name, mailbox.Address)
        {
        }

        public string Name { get; private set; }

        public string Address { get; private set; }

        public string Type
        {
            get { return Smtp; }
        }

        public PropertyAccessor PropertyAccessor { get; private set; }

        internal MailboxAddress Mailbox
        {
            get { return new MailboxAddress(Name, Address); }
        }

        internal object Property(int id)
        {
            switch (id)
            {
                case Mapi.PR_DISPLAY_NAME: return Name;
                case Mapi.PR_ADDRTYPE: return Type;
                case Mapi.PR_EMAIL_ADDRESS:
                case Mapi.PR_SMTP_ADDRESS: return Address;
                default: return null;
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
