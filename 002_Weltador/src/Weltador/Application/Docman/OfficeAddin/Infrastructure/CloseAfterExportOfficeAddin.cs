using Weltador.Application.Docman.OfficeAddin.Interfaces;
using Weltador.Application.Docman.OfficeAddinCommonUI.Interfaces;
using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using Weltador.Application.Docman.OfficeAddinLocalization.Interfaces;
using Weltador.Application.Docman.OfficeAddinStorage.Interfaces;

namespace Weltador.Application.Docman.OfficeAddin.Infrastructure
{
    /// <summary>
    /// Adds no behaviour of its own; it uses the base export flow unchanged.
    /// </summary>
    public class CloseAfterExportOfficeAddin : OfficeAddin
    {
        public CloseAfterExportOfficeAddin(IOfficeFacade officeFacade, IRepository<ExportSettings> settingsRepository, IIEECommunicationProvider ieeCommunicationProvider, IMessageSender messageSender, ILogManager logManager, ILocalizationService localizationService)
            :base(officeFacade, settingsRepository, ieeCommunicationProvider, messageSender, logManager, localizationService)
        {
        }
    }
}
