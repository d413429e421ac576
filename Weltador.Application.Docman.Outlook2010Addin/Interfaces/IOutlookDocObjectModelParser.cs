/*
 * Contract for turning Outlook mail items into OutlookDocument objects, either the mails
 * themselves in a chosen EmailFormat (WORD by default) or their attachments.
 */
using System.Collections.Generic;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using Microsoft.Office.Interop.Outlook;

namespace Weltador.Application.Docman.Outlook2010Addin.Interfaces
{
    public interface IOutlookDocObjectModelParser
    {
        IEnumerable<OutlookDocument> ParseEmails(IEnumerable<MailItem> emails, EmailFormat emailFormat = EmailFormat.WORD);
        IEnumerable<OutlookDocument> ParseAttachments(IEnumerable<MailItem> emails);
    }
}
