/*
 * Flattens an Outlook mail item's sender and recipients into plain string fields, with multiple
 * values joined by semicolons. ExtractRecipients reads the sender first. It then walks the item's
 * Recipients, turning each recipient's type text from OutlookFacade.GetRecipientType into a
 * ReceiverType and appending the address to the To or Cc builder. Display names are taken from the
 * item's To and CC strings, not per recipient. The fields change only when ExtractRecipients runs.
 */
using System;
using System.Linq;
using System.Text;

namespace Weltador.Application.Docman.Outlook2010Addin.Infrastructure
{
   public class OutlookRecipientsCollection
    {
    private const string ValueSeparator = ";";

    public enum ReceiverType
    {
        ToRecipient = 1,
        CcRecipient = 2,
        BccRecipient = 3
    }

    public string SenderName;

    public string SenderEmail;

    public string ToRecipientNames;
    public string ToRecipientEmails;

    public string CcRecipientNames;

    public string CcRecipientEmails;

    private Microsoft.Office.Interop.Outlook.Recipients _mailRecipients;

    public void ExtractRecipients(Microsoft.Office.Interop.Outlook.MailItem mailItem)
    {
        StringBuilder toRecipientEmailsBuilder = new StringBuilder();
        StringBuilder ccRecipientEmailsBuilder = new StringBuilder();
        SenderName = mailItem.Sender.Name;
        string senderEmailType = mailItem.SenderEmailType;
        // A sender type other than EX or SMTP sets neither branch, so SenderEmail keeps whatever
        // an earlier call left in it.
        if ("EX".Equals(senderEmailType))
        {
            SenderEmail = OutlookFacade.GetMailAddress(mailItem.Sender);
        }
        else if ("SMTP".Equals(senderEmailType))
        {
            SenderEmail = mailItem.SenderEmailAddress;
        }

        _mailRecipients = mailItem.Recipients;

        foreach (Microsoft.Office.Interop.Outlook.Recipient oRecipient in _mailRecipients)
        {
            // Enum.Parse throws if the returned text is neither a member name nor a number, which
            // ends the whole extraction. BccRecipient matches no case below and is skipped.
            ReceiverType receiverType = (ReceiverType)Enum.Parse(typeof(ReceiverType), OutlookFacade.GetRecipientType(oRecipient));

            string strAddress = "";
            strAddress = OutlookFacade.GetMailAddress(oRecipient);
            
            switch (receiverType)
            {
                
                case ReceiverType.ToRecipient:
                    // Adding the separator only before non-first entries yields "a@x;b@y" with no
                    // leading or trailing semicolon.
                    if (toRecipientEmailsBuilder.Length == 0)
                    {
                        toRecipientEmailsBuilder.Append(strAddress);
                    }
                    else
                    {
                        toRecipientEmailsBuilder.Append(ValueSeparator);
                        toRecipientEmailsBuilder.Append(strAddress);
                    }
                    
                    break;
                
                case ReceiverType.CcRecipient:
                    if (ccRecipientEmailsBuilder.Length == 0)
                    {
                        ccRecipientEmailsBuilder.Append(strAddress);
                    }
                    else
                    {
                        ccRecipientEmailsBuilder.Append(ValueSeparator);
                        ccRecipientEmailsBuilder.Append(strAddress);
                    }
                    break;
            }
        }

        // Outlook separates names with "; ", so "Ann Lee; Bob Roe" becomes "Ann Lee;Bob Roe",
        // matching the email fields' separator.
        ToRecipientNames = String.IsNullOrWhiteSpace(mailItem.To) ? "" : mailItem.To.Replace("; ", ValueSeparator);
        ToRecipientEmails = toRecipientEmailsBuilder.ToString();
        
        CcRecipientNames = String.IsNullOrWhiteSpace(mailItem.CC) ? "" : mailItem.CC.Replace("; ", ValueSeparator);
        CcRecipientEmails = ccRecipientEmailsBuilder.ToString();
    }
}
}
