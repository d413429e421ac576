/*
 * Contract for a component that starts handling the add-in's user interface. The container maps it
 * to OutlookAddinUIManager.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Ribbon;
using MSOutlook = Microsoft.Office.Interop.Outlook;
using OfficeTools = Microsoft.Office.Tools;
using ToolsOutlook = Microsoft.Office.Tools.Outlook;

namespace Weltador.Application.Docman.Outlook2010Addin.Interfaces
{
    public interface IUIManager
    {
        void StartManagingUI();
    }
}
