/*
 * Builds a Unity container whose constructor registers the localization, language-loading,
 * deployment and logging services common to the add-in's Office containers. Derived containers
 * declare their own registrations through Configure, which the constructor shown here does not
 * call. Resolve hands out any registered type from the container.
 */
using Weltador.Application.Docman.OfficeAddinDomain.Infrastructure;
using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;
using Weltador.Application.Docman.OfficeAddinLocalization.Infrastructure;
using Weltador.Application.Docman.OfficeAddinLocalization.Interfaces;
using Unity;
using Unity.Injection;
using Unity.Lifetime;

namespace Weltador.Application.Docman.OfficeAddin.Infrastructure
{
    public abstract class OfficeUnityDIContainer : IDependencyInjectionContainer
    {
        protected readonly IUnityContainer container;


        protected OfficeUnityDIContainer()
        {
            container = new UnityContainer();

            ConfigureCommonComponents();
        }

        protected abstract void Configure();


        private void ConfigureCommonComponents()
        {
            // The four LanguageLoader arguments are resolved once, while registering, so every
            // LanguageLoader gets those same objects. They can be resolved because their
            // interfaces are registered earlier in the chain. ALocalizationService is kept as one
            // instance per container, and the other types get a new instance on each resolve.
            container
                .RegisterType<ICultureInfoWrapper, CultureInfoWrapper>()
                .RegisterType<ILanguagesFolder, LanguagesFolder>()
                .RegisterType<ISupportedLanguages, SupportedLanguages>()
                .RegisterType<ILanguageXmlParser, TranslationXmlParser>()
                .RegisterType<IXmlParser, SupportedLanguagesParser>()
                .RegisterType<IRandomFolderGenerator, RandomFolderGenerator>()
                .RegisterType<ILanguageLoader, LanguageLoader>(
                    new InjectionConstructor(
                        container.Resolve<ILanguagesFolder>(),
                        container.Resolve<ISupportedLanguages>(),
                        container.Resolve<DefaultLanguageParser>(),
                        container.Resolve<ILanguageXmlParser>()))
                .RegisterType<ILocalizationService, ALocalizationService>(
                    new ContainerControlledLifetimeManager())
                .RegisterType<IClickOnceDeploymentWrapper, ClickOnceDeployment>()
                .RegisterType<ILogManager, LogManager>();
        }

        public T Resolve<T>()
        {
            return container.Resolve<T>();
        }
    }
}
