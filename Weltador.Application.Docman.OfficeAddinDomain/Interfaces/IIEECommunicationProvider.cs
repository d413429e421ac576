using System.Collections.Generic;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;
using System.ComponentModel;

namespace Weltador.Application.Docman.OfficeAddinDomain.Interfaces
{

    /// <summary>
    /// Interface for the IEE communication provider.
    /// </summary>
    public interface IIEECommunicationProvider{
        /// <summary>
        /// Save and perform actions for the given office documents.
        /// </summary>
        /// <param name="officeDocuments">List of office documents to save and perform actions on.</param>
        /// <param name="bgWrk">Backgroundworker to specify async worker thread.</param>
        void SaveAndPerformActions(IEnumerable<Document> officeDocuments,BackgroundWorker bgWrk);

        /// <summary>
        /// Report operation status.
        /// </summary>
        /// <param name="currentStatus">Logged in status</param>
        /// <param name="bgWorker">Async worker thread.</param>
        void ReportOperationStatus(LocalizedStrings currentStatus,BackgroundWorker bgWorker);

        /// <summary>
        /// set the type of the application.
        /// </summary>
        /// <param name="type">Type of the application to set.</param>
        void setApplicationType(string type);
    }
}
