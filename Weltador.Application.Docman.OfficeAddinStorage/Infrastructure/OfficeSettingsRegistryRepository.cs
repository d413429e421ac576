/*
 * Stores the add-in's export settings as string values under one registry key, through an injected
 * facade, and reports bad stored values through the validation members. On the first run, Get
 * fills in missing values with defaults and sets an initialization flag. It then reads one
 * ExportSettings object and caches it, and later calls return that same object. Readers repair
 * missing or invalid values by writing the default back, and a bad target screen also records a
 * localized error. Save updates the cache in place and rewrites every value, and Registry must be
 * assigned before Get or Save is called.
 */
using System;
using System.Collections.Generic;
using Weltador.Application.Docman.OfficeAddinStorage.Interfaces;
using Microsoft.Win32;
using Weltador.Application.Docman.OfficeAddinLocalization.Interfaces;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;
using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;
using Weltador.Application.Docman.OfficeAddinDomain.Model;


namespace Weltador.Application.Docman.OfficeAddinStorage.Infrastructure
{
    public class OfficeSettingsRegistryRepository : IRepository<ExportSettings>, IValidatable
    {
        public const string OFFICE_ADDIN_IS_INITIALIZED = "OfficeAddinIsInitialized";
        public const string TARGET_SCREEN = "TargetScreen";
        public const string LOCAL_CHECKOUT_PATH = "DocumentFolder";
        public const string DOC_BASE_URL = "DocumentationBaseUrl";
        public const string IEE_URL = "IeeUrl";
        public const string IEE_PATH = "IeePath";
        public const string IEE_IS_CLICKONCE_DEPLOYED = "IsClickOnceDeployed";
        public const string LANGUAGE = "Language";
        /// <summary>
        /// Every value lives under this one key; the names above are value names inside it.
        /// </summary>
        public const string SETTINGS_KEY = "Software.WELTADOR.Document Management.Settings";
        /// <summary>
        /// The constructor does not set this; assign it before calling Get, Save or
        /// RefreshLocalCheckOutPath, since they all go through it.
        /// </summary>
        public IRegistryFacade Registry { get; set; }

        private ExportSettings defaultSettings;
        public virtual ExportSettings DefaultSettings
        {
            get
            {
                return defaultSettings;
            }
        }
        /// <summary>
        /// The current user's Personal (Documents) folder, used as the default checkout folder.
        /// </summary>
        protected string DefaultLocalCheckOutPath
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
        }

        /// <summary>
        /// Null until the first Get; after that Get returns this same instance, so registry changes
        /// made elsewhere are only picked up through RefreshLocalCheckOutPath.
        /// </summary>
        public ExportSettings CachedSettings { get; set; }
        protected readonly ILocalizationService localizationService;

        public OfficeSettingsRegistryRepository(ILocalizationService localizationService)
        {
            this.localizationService = localizationService;

            // Validation starts clean; readers that meet a bad stored value clear isValid and add
            // messages.
            isValid = true;
            isInvalidBecause = new List<LocalizedStrings>();

            // Virtual call from the constructor: a subclass override runs before the subclass
            // constructor body, so it may rely only on localizationService and state already set
            // here.
            SetupDefaultSettings();
        }

        protected virtual void SetupDefaultSettings()
        {
            defaultSettings = new ExportSettings {
                Language = localizationService.GetInitialLanguageCode(),
                EntrepriseExplorerURL = "http://<server>:<port>",
                EnterpriseExplorerIsClickOnceDeployed = true,
                EnterpriseExplorerPath = "",
                DocBaseURL = "https://documentation.example/",
                LocalCheckOutPath = DefaultLocalCheckOutPath,
                TargetScreen = TargetScreen.DocumentRevision,
            };
        }
        public ExportSettings Get()
        {
            // This flag check reads the registry on every call, even once settings are cached.
            if (AddinFirstTime())
            {
                SaveDefaultSettings();
            }
            // Reads the registry only when nothing is cached; the assignment inside the coalesce
            // keeps the result for later calls.
            return CachedSettings ?? (CachedSettings = GetSettingsFromRegistry());
        }
        private bool AddinFirstTime()
        {
            return !Registry.KeyExists(SETTINGS_KEY, OFFICE_ADDIN_IS_INITIALIZED);
        }

        private void SaveDefaultSettings()
        {
            // Defaults are written before the flag, so if a write throws, the flag stays absent
            // and the next Get tries again.
            SaveDefaultSettingsInRegistry();
            Write(OFFICE_ADDIN_IS_INITIALIZED, true);
        }
        /// <summary>
        /// Only absent values are filled, so values already present are kept; the target screen is
        /// the exception and is always overwritten with the default.
        /// </summary>
        protected virtual void SaveDefaultSettingsInRegistry()
        {
            if (!Registry.KeyExists(SETTINGS_KEY, LANGUAGE))
                Write(LANGUAGE, DefaultSettings.Language);

            if (!Registry.KeyExists(SETTINGS_KEY, IEE_URL))
                Write(IEE_URL, DefaultSettings.EntrepriseExplorerURL);

            if (!Registry.KeyExists(SETTINGS_KEY, IEE_PATH))
                Write(IEE_PATH, DefaultSettings.EnterpriseExplorerPath);

            if (!Registry.KeyExists(SETTINGS_KEY, IEE_IS_CLICKONCE_DEPLOYED))
                Write(IEE_IS_CLICKONCE_DEPLOYED, DefaultSettings.EnterpriseExplorerIsClickOnceDeployed);

            if (!Registry.KeyExists(SETTINGS_KEY, DOC_BASE_URL))
                Write(DOC_BASE_URL, DefaultSettings.DocBaseURL);

            if (!Registry.KeyExists(SETTINGS_KEY, LOCAL_CHECKOUT_PATH))
                Write(LOCAL_CHECKOUT_PATH, DefaultSettings.LocalCheckOutPath);

            Write(TARGET_SCREEN, DefaultSettings.TargetScreen.ToString());
        }

        protected void Write(string settingName, string settingValue)
        {
            Registry.Write<string>(SETTINGS_KEY, settingName, settingValue);
        }
        /// <summary>
        /// Booleans are stored as the strings YES and NO; readers treat anything other than YES as
        /// false.
        /// </summary>
        protected void Write(string settingName, bool settingValue)
        {
            Registry.Write<string>(SETTINGS_KEY, settingName, settingValue ? "YES" : "NO");
        }

        /// <summary>
        /// Reading also changes the registry: several readers write a repaired value back, and the
        /// target screen reader can mark the repository invalid.
        /// </summary>
        protected virtual ExportSettings GetSettingsFromRegistry()
        {
            return new ExportSettings
            {
                Language = ReadLanguage(),
                EntrepriseExplorerURL = ReadString(IEE_URL),
                EnterpriseExplorerPath = ReadIeePath(),
                EnterpriseExplorerIsClickOnceDeployed = ReadIeeIsClickOnceDeployed(),
                DocBaseURL = ReadString(DOC_BASE_URL),
                LocalCheckOutPath = ReadString(LOCAL_CHECKOUT_PATH),
                TargetScreen = ReadTargetScreen(),
            };
        }

        /// <summary>
        /// A missing path value is created with the default empty string and that default is
        /// returned; a present value is returned unchanged.
        /// </summary>
        protected string ReadIeePath()
        {
            if (Registry.KeyExists(SETTINGS_KEY, IEE_PATH))
            {
                return ReadString(IEE_PATH);
            }
            else
            {
                Write(IEE_PATH, DefaultSettings.EnterpriseExplorerPath);
                return DefaultSettings.EnterpriseExplorerPath;
            }
        }
        protected bool ReadIeeIsClickOnceDeployed()
        {
            if (Registry.KeyExists(SETTINGS_KEY, IEE_IS_CLICKONCE_DEPLOYED))
            {
                // Exact, case-sensitive match: YES gives true, while NO or any other string gives
                // false.
                return Registry.Read<string>(SETTINGS_KEY, IEE_IS_CLICKONCE_DEPLOYED) == "YES";
            }
            else
            {
                Write(IEE_IS_CLICKONCE_DEPLOYED, DefaultSettings.EnterpriseExplorerIsClickOnceDeployed);
                return DefaultSettings.EnterpriseExplorerIsClickOnceDeployed;
            }
        }

        /// <summary>
        /// Example: a missing code, or one that GetAvailableLanguageCodes does not list, is
        /// replaced by GetInitialLanguageCode, which is written back so the next read finds a valid
        /// value.
        /// </summary>
        private string ReadLanguage()
        {
            string languageCode = ReadString(LANGUAGE);

            var availableLanguages = localizationService.GetAvailableLanguageCodes();
            if (availableLanguages.Contains(languageCode))
            {
                return languageCode;
            }

            // If invalid find best match and use that
            string bestMatchingLanguage = localizationService.GetInitialLanguageCode();
            Write(LANGUAGE, bestMatchingLanguage);
            return bestMatchingLanguage;
        }

        protected string ReadString(string settingName)
        {
            return Registry.Read<string>(SETTINGS_KEY, settingName);
        }

        protected TargetScreen ReadTargetScreen()
        {
            // Matched against enum names as ToString produces them, which is how the save methods
            // write this value.
            string screen = Registry.Read<string>(SETTINGS_KEY, TARGET_SCREEN);

            if (screen == TargetScreen.DocumentRevision.ToString())
                return TargetScreen.DocumentRevision;

            if (screen == TargetScreen.AlternateLayout.ToString())
                return TargetScreen.AlternateLayout;

            // A missing or unknown value marks the repository invalid, records why, and stores the
            // default so the same error does not recur on the next read.
            isValid = false;
            AppendErrorMessage(LocalizedStrings.DlgErrorMsgTargetScreenInRegistryIsInvalid);
            Write(TARGET_SCREEN, DefaultSettings.TargetScreen.ToString());
            return DefaultSettings.TargetScreen;
        }

        /// <summary>
        /// The first error is preceded by a general registry error entry; for example, one bad
        /// target screen yields DlgErrorMsgRegistryError followed by
        /// DlgErrorMsgTargetScreenInRegistryIsInvalid, and each later error adds only its own
        /// entry.
        /// </summary>
        protected void AppendErrorMessage(LocalizedStrings errorMessage)
        {
            if (isInvalidBecause.Count == 0)
            {
                isInvalidBecause.Add(LocalizedStrings.DlgErrorMsgRegistryError);
            }
            isInvalidBecause.Add(errorMessage);            
        }

        /// <summary>
        /// The cached object is updated first and every value is rewritten afterwards, so callers
        /// holding the result of Get see the change at once.
        /// </summary>
        public virtual void Save(ExportSettings settings)
        {
            SaveLocal(settings);
            SaveSettingsInRegistry(settings);
        }
        private void SaveLocal(ExportSettings settings)
        {
            // If Get has not run yet, there is no cache; the next Get then reads the values just
            // written.
            if (CachedSettings != null)
            {
                CachedSettings.UpdateFrom(settings);
            }
        }

        protected virtual void SaveSettingsInRegistry(ExportSettings settings)
        {
            Write(LANGUAGE, settings.Language);
            Write(IEE_URL, settings.EntrepriseExplorerURL);
            Write(IEE_PATH, settings.EnterpriseExplorerPath);
            Write(IEE_IS_CLICKONCE_DEPLOYED, settings.EnterpriseExplorerIsClickOnceDeployed);
            Write(DOC_BASE_URL, settings.DocBaseURL);
            Write(LOCAL_CHECKOUT_PATH, settings.LocalCheckOutPath);
            Write(TARGET_SCREEN, settings.TargetScreen.ToString());
        }

        /// <summary>
        /// Re-reads only the checkout folder into the cached object and does nothing before the
        /// first Get.
        /// </summary>
        public void RefreshLocalCheckOutPath()
        {
            if (CachedSettings != null)
            {
                string newLocalCheckOutPath = ReadString(LOCAL_CHECKOUT_PATH);
                CachedSettings.LocalCheckOutPath = newLocalCheckOutPath;
            }
        }

        protected bool isValid;
        public virtual bool IsValid
        {
            get
            {
                return isValid;
            }
        }

        protected IList<LocalizedStrings> isInvalidBecause;
        public virtual IList<LocalizedStrings> IsInvalidBecause
        {
            get
            {
                return isInvalidBecause;
            }
        }

        /// <summary>
        /// Assigns a new list rather than clearing the old one, so a list obtained earlier from
        /// IsInvalidBecause keeps its old entries.
        /// </summary>
        public virtual void ResetValidation()
        {
            isValid = true;
            isInvalidBecause = new List<LocalizedStrings>();
        }
    }
}
