namespace Weltador.Application.Docman.OfficeAddinCommonUI.Model
{
    /// <summary>
    /// The kind of a message, which decides the icon it is shown with.
    /// </summary>
    public enum MessageType
    {
        Information,
        Warning,
        Error
    }
}
