namespace Weltador.Application.Docman.OfficeAddin.Infrastructure
{
    using Microsoft.Office.Interop.Outlook;

    /// <summary>
    /// This class provides a place to store any
    /// information about selected mail items.
    /// </summary>
    internal class SelectedMailInfoContainer
    {
        /// <summary>
        /// Gets or sets the search key.
        /// </summary>
        public string SearchKey { get; set; }

        /// <summary>
        /// Gets or sets the application instance.
        /// </summary>
        public Microsoft.Office.Interop.Outlook.Application OutlookApplicationInstance { get; set; }

        /// <summary>
        /// Gets or sets the mapi folder.
        /// </summary>
        public MAPIFolder MAPIFolder { get; set; }

        /// <summary>
        /// Gets or sets the store id.
        /// </summary>
        public string StoreId { get; set; }

        /// <summary>
        /// Gets or sets the store.
        /// </summary>
        public Store Store { get; set; }
    }
}
