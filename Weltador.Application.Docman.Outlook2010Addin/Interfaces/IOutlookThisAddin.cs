/*
 * Exposes the running Outlook application object, which OutlookMailSelector reads to find the
 * active window, explorer and inspector.
 */
using Microsoft.Office.Interop.Outlook;
using OfficeAttachment = Microsoft.Office.Interop.Outlook.Attachment;
using OutlookApplication = Microsoft.Office.Interop.Outlook.Application;

namespace Weltador.Application.Docman.Outlook2010Addin.Interfaces
{
    public interface IOutlookThisAddin
    {
        OutlookApplication OutlookApplication { get; }
    }
}
