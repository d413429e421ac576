/*
 * Registers the Outlook add-in's services with the Unity container inherited from
 * OfficeUnityDIContainer. The constructor stores the add-in before running Configure, because the
 * first registration hands that instance to the container. Several registrations resolve their
 * dependencies immediately, so order matters. The settings repository must be registered before
 * the IO facade, communication provider and Office facade, which capture its Get() result as
 * constructor arguments at registration time.
 */
using Weltador.Application.Docman.Outlook2010Addin.Infrastructure;
using Weltador.Application.Docman.Outlook2010Addin.Interfaces;
using Unity;
using Unity.Injection;
using Unity.Lifetime;
using Weltador.Application.Docman.OfficeAddin.Infrastructure;
using Weltador.Application.Docman.OfficeAddin.Interfaces;
using Weltador.Application.Docman.OfficeAddinCommonUI.Infrastructure;
using Weltador.Application.Docman.OfficeAddinCommonUI.Interfaces;
using Weltador.Application.Docman.OfficeAddinDomain.Infrastructure;
using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using Weltador.Application.Docman.OfficeAddinStorage.Infrastructure;
using Weltador.Application.Docman.OfficeAddinStorage.Interfaces;

namespace Weltador.Application.Docman.Outlook2010Addin.Infrastructure
{
    /// <summary>
    /// This class handles the Outlook 2010 dependencies, using composition with the Unity framework.
    /// </summary>
    public class OutlookUnityDIContainer : OfficeUnityDIContainer
    {
        private IOutlookThisAddin thisAddin;
        /// <summary>
        /// Initializes a new instance of the OutlookUnityDIContainer class.
        /// </summary>
        public OutlookUnityDIContainer(IOutlookThisAddin thisAddin)
        {
            this.thisAddin = thisAddin;
            // Runs after the field is assigned so the add-in instance registered first is not
            // null.
            Configure();            
        }

        /// <summary>
        /// Configures the dependencies.
        /// </summary>
        protected override void Configure()
        {
            container.RegisterInstance<IOutlookThisAddin>(thisAddin);
            container.RegisterType<IRegistryFacade, WindowsRegistryFacade>();
            // The container keeps one repository instance. Unity fills its Registry property from
            // the IRegistryFacade mapping registered just above.
            container.RegisterType<IRepository<ExportSettings>, OutlookSettingsRegistryRepository>(
                new ContainerControlledLifetimeManager(),
                new InjectionProperty("Registry"));
            container.RegisterType<ILauncher, WebLauncher>();
            container.RegisterType<IMessageSender, OutlookDialogMessageSender>();
            container.RegisterType<IOutlookDocObjectModelParser, OutlookDocObjectModelParser>();
            // Get() runs now, during Configure, not each time the facade is resolved.
            container.RegisterType<IAddinIOFacade, OutlookAddinIOFacade>(new InjectionConstructor(container.Resolve<IRepository<ExportSettings>>().Get()));
            container.RegisterType<IDocumentWriter, DocumentWriter>();
            // All five arguments are resolved here, in this order, and reused for every later
            // resolution of the provider.
            container.RegisterType<IIEECommunicationProvider, DefaultIEECommunicationProvider>(
                new InjectionConstructor(
                    container.Resolve<IDocumentWriter>(),
                    container.Resolve<IRepository<ExportSettings>>().Get(),
                    container.Resolve<ILauncher>(),
                    container.Resolve<ExeLauncher>(),
                    container.Resolve<IRandomFolderGenerator>()
                    )    
                );
            container.RegisterType<IMailSelector, OutlookMailSelector>();
            // The as cast gives null if the repository returns an ExportSettings that is not
            // OutlookExportSettings. IMailSelector resolves only because it was registered on the
            // line above.
            container.RegisterType<IOfficeFacade, OutlookFacade>(
                new InjectionConstructor(
                    container.Resolve<IRepository<ExportSettings>>().Get() as OutlookExportSettings,
                    container.Resolve<IMailSelector>(),
                    container.Resolve<IOutlookDocObjectModelParser>(),
                    container.Resolve<IMessageSender>(),
                    container.Resolve<OfficeAddinLocalization.Interfaces.ILocalizationService>()
                    )
                );
            // The add-in and the ribbon use container-controlled lifetimes, so each resolves to a
            // single shared instance.
            container.RegisterType<IOfficeAddin, OutlookAddin>(new ContainerControlledLifetimeManager());
            container.RegisterType<IAddinRibbon, OutlookAddinRibbon>(new ContainerControlledLifetimeManager());
            container.RegisterType<IUIManager, OutlookAddinUIManager>();
        }
    }
}
