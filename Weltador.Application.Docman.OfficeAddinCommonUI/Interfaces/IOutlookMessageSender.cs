using Weltador.Application.Docman.OfficeAddinCommonUI.Model;

namespace Weltador.Application.Docman.OfficeAddinCommonUI.Interfaces
{
    /// <summary>
    /// Adds the question, asked for each export, of what to save from an e-mail.
    /// </summary>
    public interface IOutlookMessageSender : IMessageSender
    {
        FullEmailSaveOptions AskUserEveryTime(string language);
    }
}
