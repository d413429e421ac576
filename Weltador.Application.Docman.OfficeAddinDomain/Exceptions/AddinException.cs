/*
 * Abstract base for the add-in's exceptions. Each subclass supplies a DefaultErrorMessage, and the
 * LocalizedStrings constructor pairs that default with a specific message so both can be shown.
 * The string constructors pass their text to ApplicationException instead and leave IsLocalized
 * false and LocalizedErrorMessage null.
 */
using Weltador.Application.Docman.OfficeAddinLocalization.Model;
using System;
using System.Collections.Generic;

namespace Weltador.Application.Docman.OfficeAddinDomain.Exceptions
{
  /// <summary>
  /// Represents errors that indicate failures within the add-in
  /// </summary>
  [Serializable]
  public abstract class AddinException : ApplicationException
  {
    public abstract LocalizedStrings DefaultErrorMessage { get; }
    public IList<LocalizedStrings> LocalizedErrorMessage { get; private set; }

    public bool IsLocalized { get; private set; }

    public AddinException()
    {
    }

    /// <summary>
    /// DefaultErrorMessage is read here, before any subclass constructor body runs. Every override
    /// shown returns a fixed value, so index 0 always holds the subclass default and index 1 holds
    /// localizedString.
    /// </summary>
    public AddinException(LocalizedStrings localizedString)
    {
      IsLocalized = true;

      LocalizedErrorMessage = new List<LocalizedStrings>();

      LocalizedErrorMessage.Add(DefaultErrorMessage);
      LocalizedErrorMessage.Add(localizedString);
    }

    public AddinException(string message)
        : base(message)
    {
    }

    public AddinException(string message, Exception inner)
        : base(message, inner)
    {
    }

    protected AddinException(
      System.Runtime.Serialization.SerializationInfo info,
      System.Runtime.Serialization.StreamingContext context)
        : base(info, context)
    {
    }
  }
}
