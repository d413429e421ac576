using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;
using Weltador.Application.Docman.OfficeAddinDomain.Model;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;
using System.Collections.Generic;

namespace Weltador.Application.Docman.OfficeAddinCommonUI.Model
{
    /// <summary>
    /// The user's choice of what to save from an e-mail, and whether that choice is complete enough
    /// to proceed.
    /// </summary>
    public class FullEmailSaveOptions : IValidatable
    {
        public EmailSaveOptions SaveOption { get; set; }
        public bool SaveAsSingleDocument { get; set; }
        public bool SaveAsSeparateDocuments { get; set; }
        public bool IsCancelled { get; set; }
        public bool IsValid
        {
            //The reason why we have this check and not directly "IsValid" as false, is beacuse 
            //we have another constraint which is sufficient for invalidity and we want to allow
            //the creation of the object without errors. This is somehow "an error check on edit"
            get
            {
                // Only the complete-mail option needs a document layout, at least one of single or
                // separate. Every other option is always valid.
                return this.SaveOption == EmailSaveOptions.CompleteEmail ? (SaveAsSingleDocument || SaveAsSeparateDocuments) : true;
            }
        }
        public IList<LocalizedStrings> IsInvalidBecause
        {
            get
            {
                List<LocalizedStrings> reasons = new List<LocalizedStrings>();
                if(!this.IsValid)
                {
                    // Both reasons are added together, so the message shown explains the missing
                    // choice and that either layout is acceptable.
                    reasons.AddRange(new List<LocalizedStrings>() { LocalizedStrings.DlgErrorMsgSaveOptionsValidation, LocalizedStrings.EITHERERROR });
                }
                return reasons;
            }
        }

        public void ResetValidation()
        {
            //Nothing to do here
        }
    }
}
