/*
 * Extends the registry-backed settings store for the Outlook add-in with two more values, the
 * email format and the email save option. It supplies an OutlookExportSettings default object and
 * adds the two values to first-run seeding, reading and saving. Otherwise it follows the base flow
 * of seeding, caching and repair. An unknown stored email value is handled like a bad target
 * screen: the repository is marked invalid, an error is recorded and the default is written back.
 */
using System;

using Weltador.Application.Docman.OfficeAddinStorage.Interfaces;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;
using Weltador.Application.Docman.OfficeAddinLocalization.Interfaces;
using Weltador.Application.Docman.OfficeAddinDomain.Model;

namespace Weltador.Application.Docman.OfficeAddinStorage.Infrastructure
{
    public class OutlookSettingsRegistryRepository : OfficeSettingsRegistryRepository
    {        
        public const string EMAIL_SAVE_OPTIONS = "EmailSaveOptions";
        public const string EMAIL_FORMAT = "EmailFormat";

        /// <summary>
        /// Hides the base field; the base constructor's call to SetupDefaultSettings fills this
        /// one, and DefaultSettings returns it, so base methods that read DefaultSettings get the
        /// Outlook defaults.
        /// </summary>
        private OutlookExportSettings defaultSettings;
        public override ExportSettings DefaultSettings
        {
            get
            {
                return defaultSettings;
            }
        }

        /// <summary>
        /// All setup happens in the base constructor, through the SetupDefaultSettings override.
        /// </summary>
        public OutlookSettingsRegistryRepository(ILocalizationService localizationService) : base(localizationService)
        {

        }

        protected override void SetupDefaultSettings()
        {
            defaultSettings = new OutlookExportSettings {
                Language = localizationService.GetInitialLanguageCode(),
                EntrepriseExplorerURL = "http://<server>:<port>",
                EnterpriseExplorerIsClickOnceDeployed = true,
                EnterpriseExplorerPath = "",
                DocBaseURL = "https://documentation.example/",
                LocalCheckOutPath = DefaultLocalCheckOutPath,
                SaveOptions = EmailSaveOptions.AskMeEveryTime,
                TargetScreen = TargetScreen.DocumentRevision,
                EmailFormat = EmailFormat.MSG
            };
        }

        /// <summary>
        /// Unlike most base values, the two email values are written unconditionally, replacing any
        /// existing ones on the first run.
        /// </summary>
        protected override void SaveDefaultSettingsInRegistry()
        {
            base.SaveDefaultSettingsInRegistry();
            Write(EMAIL_FORMAT, defaultSettings.EmailFormat.ToString());
            Write(EMAIL_SAVE_OPTIONS, defaultSettings.SaveOptions.ToString());
        }

        /// <summary>
        /// The reading order matches the base reader, with the two email values read last; each
        /// reader may write a repaired value back.
        /// </summary>
        protected override ExportSettings GetSettingsFromRegistry()
        {
            return new OutlookExportSettings
            {
                Language = ReadLanguage(),
                EntrepriseExplorerURL = ReadString(IEE_URL),
                EnterpriseExplorerPath = ReadIeePath(),
                EnterpriseExplorerIsClickOnceDeployed = ReadIeeIsClickOnceDeployed(),
                DocBaseURL = ReadString(DOC_BASE_URL),
                LocalCheckOutPath = ReadString(LOCAL_CHECKOUT_PATH),
                TargetScreen = ReadTargetScreen(),
                EmailFormat = ReadEmailFormat(),
                SaveOptions = ReadSaveOptions()
            };
        }

        /// <summary>
        /// Same fallback as the base ReadLanguage, which is private and so cannot be called from
        /// here.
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
    
        private EmailFormat ReadEmailFormat()
        {
            // Compares with enum names as ToString writes them; a missing value or any other
            // string, including a different letter case, falls through to the repair below.
            string formatString = Registry.Read<string>(SETTINGS_KEY, EMAIL_FORMAT);
            if (formatString == EmailFormat.MSG.ToString())
                return EmailFormat.MSG;
            if (formatString == EmailFormat.TXT.ToString())
                return EmailFormat.TXT;
            if (formatString == EmailFormat.RTF.ToString())
                return EmailFormat.RTF;
            if (formatString == EmailFormat.HTML.ToString())
                return EmailFormat.HTML;
            if (formatString == EmailFormat.WORD.ToString())
                return EmailFormat.WORD;

            // Example: a stored value of XLS marks the repository invalid, adds the registry error
            // header if this is the first error, adds this message, and stores MSG.
            isValid = false;
            AppendErrorMessage(LocalizedStrings.DlgErrorMsgEmailFormatInRegistryIsInvalid);
            Write(EMAIL_FORMAT, defaultSettings.EmailFormat.ToString());
            return defaultSettings.EmailFormat;
        }

        private EmailSaveOptions ReadSaveOptions()
        {
            string saveOptionString = Registry.Read<string>(SETTINGS_KEY, EMAIL_SAVE_OPTIONS);
            if (saveOptionString == EmailSaveOptions.EmailOnly.ToString())
                return EmailSaveOptions.EmailOnly;
            if (saveOptionString == EmailSaveOptions.CompleteEmail.ToString())
                return EmailSaveOptions.CompleteEmail;
            if (saveOptionString == EmailSaveOptions.AttachmentsOnly.ToString())
                return EmailSaveOptions.AttachmentsOnly;
            if (saveOptionString == EmailSaveOptions.AskMeEveryTime.ToString())
                return EmailSaveOptions.AskMeEveryTime;

            isValid = false;
            AppendErrorMessage(LocalizedStrings.DlgErrorMsgEmailSaveOptionInRegistryIsInvalid);
            Write(EMAIL_SAVE_OPTIONS, defaultSettings.SaveOptions.ToString());
            return defaultSettings.SaveOptions;
        }

        /// <summary>
        /// Expects an OutlookExportSettings; both steps use the cast result so that the email
        /// values reach both the cache and the registry.
        /// </summary>
        public override void Save(ExportSettings settings)
        {
            SaveLocal(settings as OutlookExportSettings);
            SaveSettingsInRegistry(settings as OutlookExportSettings);
        }
        private void SaveLocal(OutlookExportSettings settings)
        {
            if (CachedSettings != null)
            {
                CachedSettings.UpdateFrom(settings);
            }
        }
        protected override void SaveSettingsInRegistry(ExportSettings settings)
        {
            // The base values are written first, then the two email values.
            base.SaveSettingsInRegistry(settings);
            
            OutlookExportSettings oSettings = settings as OutlookExportSettings;
            Write(EMAIL_FORMAT, oSettings.EmailFormat.ToString());
            Write(EMAIL_SAVE_OPTIONS, oSettings.SaveOptions.ToString());
        }        
    }
}
