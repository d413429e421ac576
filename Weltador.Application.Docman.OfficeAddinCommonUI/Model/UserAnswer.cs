namespace Weltador.Application.Docman.OfficeAddinCommonUI.Model
{
    /// <summary>
    /// The user's answer to a yes/no question.
    /// </summary>
    public enum UserAnswer
    {
        Yes,
        No
    }
}
