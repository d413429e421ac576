/*
 * Extends the base export so that, once the documents have been sent, the active Office document
 * is closed and a toast reports it. Everything before that, from reading the selection to sending,
 * is the base class's flow unchanged.
 */
using Weltador.Application.Docman.OfficeAddin.Interfaces;
using Weltador.Application.Docman.OfficeAddinCommonUI.Interfaces;
using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using Weltador.Application.Docman.OfficeAddinLocalization.Interfaces;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;
using Weltador.Application.Docman.OfficeAddinStorage.Interfaces;
using System.Collections.Generic;

namespace Weltador.Application.Docman.OfficeAddin.Infrastructure
{
    /// <summary>
    /// The base export flow, after which the exported document is closed and a toast says so.
    /// </summary>
    public class CloseAfterExportOfficeAddin : OfficeAddin
    {
        public CloseAfterExportOfficeAddin(IOfficeFacade officeFacade, IRepository<ExportSettings> settingsRepository, IIEECommunicationProvider ieeCommunicationProvider, IMessageSender messageSender, ILogManager logManager, ILocalizationService localizationService)
            :base(officeFacade, settingsRepository, ieeCommunicationProvider, messageSender, logManager, localizationService)
        {
        }

        public override void DoPostProcessingAfterExport(IEnumerable<Document> selectedDocuments)
        {
            // Runs on the background worker after SendDocumentsToIEE, and only when at least one
            // document was selected; the toast text uses the language of the settings loaded in
            // the base constructor.
            officeFacade.CloseActiveDocument();
            messageSender.ShowToast(LocalizedStrings.ToastMsgAfterCloseOffice, AddinSettings.Language);
        }
    }
}
