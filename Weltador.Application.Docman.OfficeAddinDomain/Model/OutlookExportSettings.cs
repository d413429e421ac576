namespace Weltador.Application.Docman.OfficeAddinDomain.Model
{
    /// <summary>
    /// The Settings class to handle outlook settings
    /// </summary>
    public class OutlookExportSettings : ExportSettings
    {
        /// <summary>
        /// Gets or sets saving method ( save email with or without attachment) <see cref="SaveOptions"/>
        /// </summary>
        public EmailSaveOptions SaveOptions { get; set; }

        /// <summary>
        /// Gets or sets saving format (pdf or email format) <see cref="EmailFormat"/>
        /// </summary>
        public EmailFormat EmailFormat { get; set; }   
   
        /// <summary>
        /// Initializes a new instance of the <see cref="OutlookExportSettings" /> class.
        /// </summary>
        public OutlookExportSettings()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OutlookExportSettings" /> class from another object of type <see cref="OutlookExportSettings" />
        /// </summary>
        /// <param name="settings">Object from which this object will be created</param>
        public OutlookExportSettings(OutlookExportSettings settings)
            : base(settings)
        {
            this.SaveOptions = settings.SaveOptions;
            this.EmailFormat = settings.EmailFormat;
        }

        /// <summary>
        /// Compare other objects with this object
        /// </summary>
        /// <param name="other">Object to compare</param>
        /// <returns>True if objects are equal else false</returns>
        public bool Equals(OutlookExportSettings other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return base.Equals(other) && Equals(other.SaveOptions, this.SaveOptions) && Equals(other.EmailFormat, this.EmailFormat);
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

            // A non-Outlook object casts to null and compares unequal.
            return this.Equals(obj as OutlookExportSettings);
        }

        /// <summary>
        /// Overrides HashCode for this object
        /// </summary>
        /// <returns>HashCode of the object </returns>
        public override int GetHashCode()
        {
            int hashCode = base.GetHashCode();
            // Extends the base hash with the Outlook fields so equal settings still hash alike.
            hashCode = (hashCode * 397) ^ this.SaveOptions.GetHashCode();      
            hashCode = (hashCode * 397) ^ this.EmailFormat.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// Overwrites this object with values from other settings object
        /// </summary>
        /// <param name="settings">Object from which values to be overwrite</param>
        public override void UpdateFrom(ExportSettings settings)
        {
            base.UpdateFrom(settings);
            // Throws InvalidCastException for a plain ExportSettings, after the base fields are
            // already copied.
            OutlookExportSettings outlookSettings = (OutlookExportSettings)settings;
            this.EmailFormat = outlookSettings.EmailFormat;
            this.SaveOptions = outlookSettings.SaveOptions;
        }
    }
}
