namespace Weltador.Application.Docman.OfficeAddinDomain.Model
{
    using Weltador.Application.Docman.OfficeAddinDomain.Helpers;
    using System;
    using System.Collections.Generic;

    using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;

    using Weltador.Application.Docman.OfficeAddinLocalization.Model;

    /// <summary>
    /// The modal class for managing user settings
    /// </summary>
    public class ExportSettings : IValidatable
    {
        /// <summary>
        /// The entreprise explorer url
        /// </summary>
        private string entrepriseExplorerURL;

        /// <summary>
        /// Gets or sets language to export document <see cref="Language"/>
        /// </summary>
        public string Language { get; set; }

        /// <summary>
        /// Gets or sets entreprise explorer server url <see cref="EntrepriseExplorerURL"/>
        /// </summary>
        public string EntrepriseExplorerURL
        {
            get
            {
                return entrepriseExplorerURL;
            }
            set
            {
                try
                {
                    Uri aUri = new Uri(value);
                    entrepriseExplorerURL = aUri.GetLeftPart(UriPartial.Authority);
                }
                catch (Exception exception) when (exception is UriFormatException || exception is ArgumentNullException) // invalidly formatted Uri is handled in CheckIsValidUrl method
                {
                    // Unparseable text, or no text, is kept as typed so validation can report it
                    // instead of losing the input.
                    entrepriseExplorerURL = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets abosolute path where enterprise application is installed <see cref="EnterpriseExplorerPath"/>
        /// </summary>
        public string EnterpriseExplorerPath { get; set; }

        /// <summary>
        /// Gets or sets flag to say if enterprise explorer is deployed version <see cref="EnterpriseExplorerIsClickOnceDeployed"/>
        /// </summary>
        public bool EnterpriseExplorerIsClickOnceDeployed { get; set; }

        /// <summary>
        /// Gets or sets web server url <see cref="DocBaseURL"/>
        /// </summary>
        public string DocBaseURL { get; set; }

        /// <summary>
        /// Gets or sets temp location to export documents <see cref="LocalCheckOutPath"/>
        /// </summary>
        public string LocalCheckOutPath { get; set; }

        /// <summary>
        /// Gets or sets target screen where directory will be saved <see cref="TargetScreen"/>
        /// </summary>
        public TargetScreen TargetScreen { get; set; }

        /// <summary>
        /// Gets a value indicating whether the object IsValid <see cref="IsValid"/>
        /// </summary>
        public virtual bool IsValid => (this.Language.IsNotNullNorEmpty()
                        && this.DocBaseURL.IsNotNullNorEmpty()
                        && this.LocalCheckOutPath.IsNotNullNorEmpty()
                        && this.LocalCheckOutPath.Exists()
                        && ((this.EntrepriseExplorerURL.IsNotNullNorEmpty() && CheckIsValidUrl(this.EntrepriseExplorerURL)
                        && EnterpriseExplorerIsClickOnceDeployed == true)
                            || (this.EnterpriseExplorerPath.IsNotNullNorEmpty() && System.IO.File.Exists(this.EnterpriseExplorerPath))
                        && EnterpriseExplorerIsClickOnceDeployed == false));

        /// <summary>
        /// Gets list of invalid messages for this object. The list will be set only if object if valid after calling IsValid
        /// </summary>
        public virtual IList<LocalizedStrings> IsInvalidBecause => this.IsValid ? new List<LocalizedStrings>() : this.GetInvalidMessage();

        /// <summary>
        /// Initializes a new instance of the <see cref="ExportSettings" /> class.
        /// </summary> 
        public ExportSettings()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExportSettings" /> class from another object of type <see cref="ExportSettings" />
        /// </summary>
        /// <param name="settings">Object from which this object will be created</param>
        public ExportSettings(ExportSettings settings)
        {
            this.Language = settings.Language;
            // The source URL is already reduced, so passing it through the setter again leaves it
            // unchanged.
            this.EntrepriseExplorerURL = settings.EntrepriseExplorerURL;
            this.EnterpriseExplorerPath = settings.EnterpriseExplorerPath;
            this.EnterpriseExplorerIsClickOnceDeployed = settings.EnterpriseExplorerIsClickOnceDeployed;
            this.DocBaseURL = settings.DocBaseURL;
            this.LocalCheckOutPath = settings.LocalCheckOutPath;
            this.TargetScreen = settings.TargetScreen;
        }

        /// <summary>
        /// Resets the validation values of the settings object.
        /// </summary>
        public virtual void ResetValidation()
        {
        }

        /// <summary>
        /// Private function to track validation messages based on the error
        /// </summary>
        /// <returns>List of error message</returns>
        private IList<LocalizedStrings> GetInvalidMessage()
        {
            IList<LocalizedStrings> result = new List<LocalizedStrings>();
            // The general error message is always first, followed by one entry per failing check.
            result.Add(LocalizedStrings.DlgErrorMsgTheFollowingFieldsAreInvalid);
            if (this.Language.IsNullOrEmpty())
            {
                result.Add(LocalizedStrings.DlgErrorMsgLanguageCannotBeEmpty);
            }

            if (this.DocBaseURL.IsNullOrEmpty())
            {
                result.Add(LocalizedStrings.DlgErrorMsgDocBaseUrlCannotBeEmpty);
            }

            if (this.LocalCheckOutPath.IsNullOrEmpty())
            {
                result.Add(LocalizedStrings.DlgErrorMsgLocalCheckOutPathCannoBeEmpty);
            }

            // An unset path adds both the not-set and the invalid-path messages, as long as Exists
            // is false for it.
            if (!this.LocalCheckOutPath.Exists())
            {
                result.Add(LocalizedStrings.DlgErrorMsgLocalCheckOutPathDoesntExist);
            }

            // Only the URL or the path is checked, matching the ClickOnce flag, just as in
            // IsValid.
            if (EnterpriseExplorerIsClickOnceDeployed == true)
            {
                if (this.EntrepriseExplorerURL.IsNullOrEmpty())
                {
                    result.Add(LocalizedStrings.DlgErrorMsgIeeUrlCannotBeEmpty);
                }
                else if (!CheckIsValidUrl(this.EntrepriseExplorerURL))
                {
                    result.Add(LocalizedStrings.DlgErrorMsgIeeUrlEmptyOrWrongFormat);
                }
            }
            else
            {
                if (this.EnterpriseExplorerPath.IsNullOrEmpty())
                {
                    result.Add(LocalizedStrings.DlgErrorMsgIeePathCannotBeEmpty);
                }
                else if (!System.IO.File.Exists(this.EnterpriseExplorerPath))
                {
                    result.Add(LocalizedStrings.DlgErrorMsgIeePathDoesntExist);
                }
            }
            return result;
        }

        /// <summary>
        /// Private function to validate Enterprise explorer URL.
        /// </summary>
        /// <param name="url">URL to validate</param>
        /// <returns>True if the URL is valid else false</returns>
        private bool CheckIsValidUrl(string url)
        {
            if (url.IsNullOrEmpty())
            {
                return false;
            }
            else
            {
                try
                {
                    Uri aUri = new Uri(url);
                    // Only http and https count; other schemes such as file are rejected.
                    return aUri.Scheme.Equals(Uri.UriSchemeHttps) || aUri.Scheme.Equals(Uri.UriSchemeHttp);
                }
                catch (UriFormatException)
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Compare other objects with this object
        /// </summary>
        /// <param name="other">Object to compare</param>
        /// <returns>True if objects are equal else false</returns>
        public bool Equals(ExportSettings other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return Equals(other.Language, this.Language)
                   && Equals(other.EntrepriseExplorerURL, this.EntrepriseExplorerURL)
                   && Equals(other.EnterpriseExplorerPath, this.EnterpriseExplorerPath)
                   && Equals(other.EnterpriseExplorerIsClickOnceDeployed, this.EnterpriseExplorerIsClickOnceDeployed)
                   && Equals(other.DocBaseURL, this.DocBaseURL)
                   && Equals(other.LocalCheckOutPath, this.LocalCheckOutPath)
                   && Equals(other.TargetScreen, this.TargetScreen);
        }

        /// <summary>
        /// Compare other objects with this object
        /// </summary>
        /// <param name="obj">Object to compare</param>
        /// <returns>True if objects are equal else false</returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // An exact type match is required, so a derived settings object never equals a base
            // one here.
            if (obj.GetType() != typeof(ExportSettings))
            {
                return false;
            }

            return Equals((ExportSettings)obj);
        }

        /// <summary>
        /// Overrides HashCode for this object
        /// </summary>
        /// <returns>HashCode of the object </returns>
        public override int GetHashCode()
        {
            var hashCode = Language != null ? Language.GetHashCode() : 0;
            hashCode = (hashCode * 397) ^ (EntrepriseExplorerURL != null ? EntrepriseExplorerURL.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (EnterpriseExplorerPath != null ? EnterpriseExplorerPath.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (DocBaseURL != null ? DocBaseURL.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (LocalCheckOutPath != null ? LocalCheckOutPath.GetHashCode() : 0);
            // EnterpriseExplorerIsClickOnceDeployed is left out of the hash; equal objects still
            // hash alike, since Equals compares more fields than the hash uses.
            hashCode = (hashCode * 397) ^ this.TargetScreen.GetHashCode();

            return hashCode;
        }

        /// <summary>
        /// Overwrites this object with values from other settings object
        /// </summary>
        /// <param name="settings">Object from which values to be overwrite</param>
        public virtual void UpdateFrom(ExportSettings settings)
        {
            this.Language = settings.Language;
            this.EntrepriseExplorerURL = settings.EntrepriseExplorerURL;
            this.EnterpriseExplorerPath = settings.EnterpriseExplorerPath;
            this.EnterpriseExplorerIsClickOnceDeployed = settings.EnterpriseExplorerIsClickOnceDeployed;
            this.DocBaseURL = settings.DocBaseURL;
            this.LocalCheckOutPath = settings.LocalCheckOutPath;
            this.TargetScreen = settings.TargetScreen;
        }
    }
}
