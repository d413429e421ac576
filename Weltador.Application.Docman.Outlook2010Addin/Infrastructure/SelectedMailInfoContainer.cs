/*
 * Holds the values that locate a selected mail: a search key, the Outlook application, a MAPI
 * folder, and a store with its ID. The properties are plain settable values with no checks.
 */
namespace Weltador.Application.Docman.Outlook2010Addin.Infrastructure
{
    using Weltador.Application.Docman.Outlook2010Addin.Interfaces;
    using Microsoft.Office.Interop.Outlook;

    public class SelectedMailInfoContainer
    {
        #region PROPERTIES
        public string SearchKey { get; set; }
        public Microsoft.Office.Interop.Outlook.Application OutlookApplicationInstance { get; set; }

        public MAPIFolder MAPIFolder { get; set; }

        public string StoreId { get; set; }

        public Store Store { get; set; }        
        #endregion        
    }
}
