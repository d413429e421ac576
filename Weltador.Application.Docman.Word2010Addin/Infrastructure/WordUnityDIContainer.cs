/*
 * Wires the Word add-in's dependencies into the Unity container inherited from
 * OfficeUnityDIContainer. It registers the Word-specific selector, parser and facade alongside
 * settings, messaging, launching and storage services. Several registrations resolve other
 * services while configuring, so the order of registrations matters.
 */
using Weltador.Application.Docman.OfficeAddin.Infrastructure;
using Weltador.Application.Docman.OfficeAddin.Interfaces;
using Weltador.Application.Docman.OfficeAddinCommonUI.Infrastructure;
using Weltador.Application.Docman.OfficeAddinCommonUI.Interfaces;
using Weltador.Application.Docman.OfficeAddinDomain.Infrastructure;
using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using Weltador.Application.Docman.OfficeAddinStorage.Infrastructure;
using Weltador.Application.Docman.OfficeAddinStorage.Interfaces;
using Weltador.Application.Docman.Word2010Addin.Infrastructure;
using Weltador.Application.Docman.Word2010Addin.Interfaces;
using Unity;
using Unity.Injection;
using Unity.Lifetime;

namespace Weltador.Application.Docman.Word2010Addin.Infrastructure
{
    public class WordUnityDIContainer : OfficeUnityDIContainer
    {
        private readonly IWordThisAddin thisAddin;

        public WordUnityDIContainer(IWordThisAddin thisAddin)
        {
            this.thisAddin = thisAddin;
            // Configure runs only after thisAddin is stored, because its first step registers that
            // instance.
            Configure();
        }

        protected override void Configure()
        {
            // Instances
            container.RegisterInstance(typeof(IWordThisAddin), thisAddin);

            // Types
            container.RegisterType<IWordDocObjectModelParser, WordDocObjectModelParser>()
                    .RegisterType<IMessageSender, DialogMessageSender>()
                    .RegisterType<ILauncher, WebLauncher>()
                    .RegisterType<IRepository<ExportSettings>, OfficeSettingsRegistryRepository>(
                            new ContainerControlledLifetimeManager(),
                            new InjectionProperty("Registry")
                    )
                    .RegisterType<IRegistryFacade, WindowsRegistryFacade>();

            // The settings repository is a container singleton, and Get() is called here only
            // once. The ExportSettings object read now is therefore the one passed to every
            // IAddinIOFacade, and this line must follow the repository registration above.
            container.RegisterType<IAddinIOFacade, OfficeAddinIOFacade>(new InjectionConstructor(container.Resolve<IRepository<ExportSettings>>().Get()));
            container.RegisterType<IDocumentWriter, DocumentWriter>();
            // Every argument is resolved at configuration time, so each resolved provider receives
            // these same instances. ExeLauncher and IRandomFolderGenerator are resolved here
            // without a registration in this method.
            container.RegisterType<IIEECommunicationProvider, DefaultIEECommunicationProvider>(
                new InjectionConstructor(
                    container.Resolve<IDocumentWriter>(),
                    container.Resolve<IRepository<ExportSettings>>().Get(),
                    container.Resolve<ILauncher>(),
                    container.Resolve<ExeLauncher>(),
                    container.Resolve<IRandomFolderGenerator>()
                )
            );
            // Registered before the next line, which resolves IDocumentSelector eagerly for
            // WordFacade's constructor.
            container.RegisterType<IDocumentSelector, WordDocumentSelector>();
            container.RegisterType<IOfficeFacade, WordFacade>(new InjectionConstructor(container.Resolve<IRepository<ExportSettings>>().Get(), container.Resolve<IDocumentSelector>(), container.Resolve<IWordDocObjectModelParser>(), container.Resolve<IMessageSender>()));
            // The add-in and ribbon use ContainerControlledLifetimeManager, so each resolve
            // returns one shared instance.
            container.RegisterType<IOfficeAddin, CloseAfterExportOfficeAddin>(new ContainerControlledLifetimeManager());
            container.RegisterType<IAddinRibbon, OfficeAddinRibbon>(new ContainerControlledLifetimeManager());
        }
    }
}
