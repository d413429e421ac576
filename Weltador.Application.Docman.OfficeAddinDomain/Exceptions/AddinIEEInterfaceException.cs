/*
 * Exception for failures while interfacing with the IEE. Its constructors only forward to
 * AddinException, and DefaultErrorMessage fixes the IEE interop text that the localized
 * constructor puts ahead of the caller's message.
 */
using System;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;

namespace Weltador.Application.Docman.OfficeAddinDomain.Exceptions
{

  /// <summary>
  /// Represents errors that occur when interfacing to IEE
  /// </summary>
  [Serializable]
  public class AddinIEEInterfaceException : AddinException
  {
    /// <summary>
    /// DocumentWriter, ExeLauncher and WebLauncher raise this type through the message-and-inner
    /// constructor, keeping the original exception as InnerException.
    /// </summary>
    public override LocalizedStrings DefaultErrorMessage => LocalizedStrings.DlgErrorAddinIEEInteropException;

    public AddinIEEInterfaceException()
    {
    }

    public AddinIEEInterfaceException(LocalizedStrings localizedString) :base(localizedString)
    {

    }

    public AddinIEEInterfaceException(string message)
        : base(message)
    {
    }

    public AddinIEEInterfaceException(string message, Exception inner)
        : base(message, inner)
    {
    }

    protected AddinIEEInterfaceException(
      System.Runtime.Serialization.SerializationInfo info,
      System.Runtime.Serialization.StreamingContext context)
        : base(info, context)
    {
    }
  }
}
