/*
 * Declares three enumerations: an email's direction, which parts of an email to save, and a target
 * screen.
 */
namespace Weltador.Application.Docman.OfficeAddinDomain.Model
{
    public enum EmailPostType
    {
        IN,
        OUT
    }
    public enum EmailSaveOptions
    {
        /// <summary>
        /// As the first member, this is the default value zero.
        /// </summary>
        AskMeEveryTime,
        EmailOnly,
        AttachmentsOnly,
        CompleteEmail
    }
    public enum TargetScreen
    {
        DocumentRevision,
        AlternateLayout
    }
}
