/*
 * Data holders for a localized question with two choices, each pairing the UserAnswer it stands
 * for with its localized label.
 */
using Weltador.Application.Docman.OfficeAddinLocalization.Model;

namespace Weltador.Application.Docman.OfficeAddinCommonUI.Model
{
    public class TwoOptionQuestion
    {
        public UserOption OptionA { get; set; }
        public UserOption OptionB { get; set; }
        public LocalizedStrings Question { get; set; }
    }

    public class UserOption
    {
        public UserAnswer UserAnswer { get; set; }
        public LocalizedStrings OptionMessage { get; set; }
    }
}
