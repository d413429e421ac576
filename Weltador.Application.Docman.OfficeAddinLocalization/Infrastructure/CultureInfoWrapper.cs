/*
 * Exposes the thread's current culture as names: the culture name, its two-letter ISO language
 * code, and its native display name, either whole or cut to the first word, title-cased. Each
 * property reads CultureInfo.CurrentCulture again, so a culture change on the thread shows up on
 * the next read.
 */
using System;
using Weltador.Application.Docman.OfficeAddinLocalization.Interfaces;
using System.Globalization;

namespace Weltador.Application.Docman.OfficeAddinLocalization.Infrastructure
{
    public class CultureInfoWrapper : ICultureInfoWrapper
    {
        private CultureInfo CurrentCulture
        {
            get
            {
                return CultureInfo.CurrentCulture;
            }
        }

        public string CurrentCultureName
        {
            get
            {
                return CurrentCulture.Name;
            }
        }
        public string CurrentTwoLetterISOLanguageName
        {
            get
            {
                return CurrentCulture.TwoLetterISOLanguageName;
            }
        }
        public string CurrentCultureNativeName
        {
            get
            {
                return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(CurrentCulture.NativeName);
            }
        }

        public string CurrentCultureBaseNativeName
        {
            get
            {
                int firstElementIndex = 0;
                // Splitting on spaces and keeping the first word drops the region part, so
                // "français (France)" gives "français", and then "Français" after title-casing.
                var nativeNameSplitted = CurrentCulture.NativeName.Split(' ');
                var currentCultureBaseNativeName = nativeNameSplitted[firstElementIndex];
                return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(currentCultureBaseNativeName);
            }
        }
    }
}
