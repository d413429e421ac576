/*
 * Gives the current culture's name, ISO language code and title-cased native display names.
 */
namespace Weltador.Application.Docman.OfficeAddinLocalization.Interfaces
{
    public interface ICultureInfoWrapper
    {
        string CurrentCultureName { get; }

        string CurrentTwoLetterISOLanguageName { get; }

        string CurrentCultureNativeName { get; }

        string CurrentCultureBaseNativeName { get; }
    }
}
