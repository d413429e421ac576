namespace Weltador.Application.Docman.OfficeAddinDomain.Model
{
    /// <summary>
    /// The email format.
    /// </summary>
    public enum EmailFormat
    {
        /// <summary>
        /// The msg.
        /// </summary>
        MSG,

        /// <summary>
        /// The txt.
        /// </summary>
        TXT,

        /// <summary>
        /// The rtf.
        /// </summary>
        RTF,
        /// <summary>
        /// The Html.
        /// </summary>
        HTML,
        /// <summary>
        /// The Word.
        /// </summary>
        WORD
    }
}
