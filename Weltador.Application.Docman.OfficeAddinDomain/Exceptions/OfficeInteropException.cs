/*
 * Exception for Office interop failures. DefaultErrorMessage supplies the interop text, and all
 * constructors forward unchanged to AddinException, which decides whether the error is localized.
 */
using System;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;

namespace Weltador.Application.Docman.OfficeAddinDomain.Exceptions
{
  /// <summary>
  /// Represents errors that indicate failures in the Office interop
  /// </summary>
  [Serializable]
  public class OfficeInteropException : AddinException
  {
    /// <summary>
    /// The message to display when thrown
    /// </summary>
    public override LocalizedStrings DefaultErrorMessage => LocalizedStrings.DlgErrorOfficeInteropException;

    public OfficeInteropException()
    {
    }

    /// <summary>
    /// After this call, LocalizedErrorMessage holds DlgErrorOfficeInteropException at index 0 and
    /// then localizedString.
    /// </summary>
    public OfficeInteropException(LocalizedStrings localizedString):base(localizedString)
    {
        
    }

    public OfficeInteropException(string message)
        : base(message)
    {
    }

    public OfficeInteropException(string message, Exception inner)
        : base(message, inner)
    {
    }

    protected OfficeInteropException(
      System.Runtime.Serialization.SerializationInfo info,
      System.Runtime.Serialization.StreamingContext context)
        : base(info, context)
    {
    }
  }
}
