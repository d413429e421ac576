/*
 * Wires the Excel add-in's services into the inherited Unity container: the constructor stores the
 * add-in, then Configure maps each interface to its implementation. Not every registration is
 * lazy. Several resolve their dependencies while Configure runs and fix the results into injection
 * constructors, so a type must be registered before a later line resolves it, and settings are
 * read at that moment.
 */
namespace Weltador.Application.Docman.Excel2010Addin.Infrastructure
{
    using Weltador.Application.Docman.Excel2010Addin.Interfaces;
    using Weltador.Application.Docman.OfficeAddin.Infrastructure;
    using Weltador.Application.Docman.OfficeAddin.Interfaces;
    using Weltador.Application.Docman.OfficeAddinCommonUI.Infrastructure;
    using Weltador.Application.Docman.OfficeAddinCommonUI.Interfaces;
    using Weltador.Application.Docman.OfficeAddinDomain.Infrastructure;
    using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;
    using Weltador.Application.Docman.OfficeAddinDomain.Model;
    using Weltador.Application.Docman.OfficeAddinStorage.Infrastructure;
    using Weltador.Application.Docman.OfficeAddinStorage.Interfaces;
    using Unity;
    using Unity.Injection;
    using Unity.Lifetime;

    /// <summary>
    /// Defines the proper Unity DI Container implementation
    /// for the Excel application.
    /// </summary>
    public class ExcelUnityDIContainer : OfficeUnityDIContainer
    {
        /// <summary>
        /// Stores this add-in
        /// </summary>
        private readonly IExcelThisAddin thisAddin;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExcelUnityDIContainer" /> class. 
        /// </summary>
        /// <param name="thisAddin"> the excel add-in</param>
        public ExcelUnityDIContainer(IExcelThisAddin thisAddin)
        {
            this.thisAddin = thisAddin;
            // Runs after the field is set, because the first registration hands this add-in
            // instance to the container; called earlier, it would register null.
            this.Configure();
        }

        /// <summary>
        /// Configures the interface-implementation for
        /// dependency injection.
        /// </summary>
        protected override void Configure()
        {
            // Registered as an instance, so ExcelWorkbookSelector receives the live add-in and
            // reaches the Excel application through it.
            this.container.RegisterInstance<IExcelThisAddin>(this.thisAddin);
            this.container.RegisterType<IRegistryFacade, WindowsRegistryFacade>();
            // One repository per container; Unity also fills its Registry property after
            // construction, using the IRegistryFacade mapping registered just above.
            this.container.RegisterType<IRepository<ExportSettings>, OfficeSettingsRegistryRepository>(new ContainerControlledLifetimeManager(), new InjectionProperty("Registry"));
            this.container.RegisterType<ILauncher, WebLauncher>();
            this.container.RegisterType<IMessageSender, DialogMessageSender>();
            this.container.RegisterType<IExcelDocObjectModelParser, ExcelDocObjectModelParser>();
            // Resolves the repository and calls Get now, so the settings passed are whatever Get
            // returns during configuration, not at each later resolve.
            this.container.RegisterType<IAddinIOFacade, OfficeAddinIOFacade>(new InjectionConstructor(this.container.Resolve<IRepository<ExportSettings>>().Get()));
            this.container.RegisterType<IDocumentWriter, DocumentWriter>();
            this.container.RegisterType<IIEECommunicationProvider, DefaultIEECommunicationProvider>(new InjectionConstructor(this.container.Resolve<IDocumentWriter>(), this.container.Resolve<IRepository<ExportSettings>>().Get(), this.container.Resolve<ILauncher>(), this.container.Resolve<ExeLauncher>(), this.container.Resolve<IRandomFolderGenerator>()));
            this.container.RegisterType<IWorkbookSelector, ExcelWorkbookSelector>();
            this.container.RegisterType<IWorkbookSaver, WorkbookSaver>();
            // Every facade resolved later receives these same argument objects, created here; the
            // four service types must already be registered above.
            this.container.RegisterType<IOfficeFacade, ExcelFacade>(new InjectionConstructor(this.container.Resolve<IRepository<ExportSettings>>().Get(), this.container.Resolve<IWorkbookSelector>(), this.container.Resolve<IExcelDocObjectModelParser>(), this.container.Resolve<IMessageSender>(), this.container.Resolve<IWorkbookSaver>()));
            // Container-controlled lifetime: each resolve from this container returns one shared
            // add-in, and the next line does the same for the ribbon.
            this.container.RegisterType<IOfficeAddin, CloseAfterExportOfficeAddin>(new ContainerControlledLifetimeManager());
            this.container.RegisterType<IAddinRibbon, OfficeAddinRibbon>(new ContainerControlledLifetimeManager());
        }
    }
}
