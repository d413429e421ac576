/*
 * Exception for registry failures. DefaultErrorMessage supplies the registry text, and every
 * constructor forwards to AddinException, so the localized form yields the registry default
 * followed by the caller's message.
 */
using System;
using Weltador.Application.Docman.OfficeAddinLocalization.Model;

namespace Weltador.Application.Docman.OfficeAddinDomain.Exceptions
{
  ///<summary>
  /// Represets errors that occur when working with the registry
  /// </summary>
  public class AddinRegistryException : AddinException
  {
    /// <summary>
    /// The message to display when thrown
    /// </summary>
    public override LocalizedStrings DefaultErrorMessage => LocalizedStrings.DlgErrorAddinRegistryException;

    public AddinRegistryException()
    {
    }

    /// <summary>
    /// LocalizedErrorMessage becomes the registry default at index 0 and localizedString at index
    /// 1, and IsLocalized is set to true.
    /// </summary>
    public AddinRegistryException(LocalizedStrings localizedString):base(localizedString)
    {
        
    }

    public AddinRegistryException(string message)
        : base(message)
    {
    }

    public AddinRegistryException(string message, Exception inner)
        : base(message, inner)
    {
    }

    protected AddinRegistryException(
      System.Runtime.Serialization.SerializationInfo info,
      System.Runtime.Serialization.StreamingContext context)
        : base(info, context)
    {
    }
  }
}
