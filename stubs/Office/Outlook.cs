// Stand-in for Microsoft Outlook's object model (Microsoft.Office.Interop.Outlook): the types that
// the add-ins name and that the first commit's declarations (007_Weltador/src/Microsoft/**) refer
// to without declaring. Members are added as callers need them.
namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>The Outlook application.</summary>
    public interface Application
    {
    }

    /// <summary>A mail; its members are declared on _MailItem.</summary>
    public interface MailItem : _MailItem
    {
    }

    /// <summary>The window that shows one item.</summary>
    public interface _Inspector
    {
        /// <summary>The item that the inspector shows, such as a MailItem.</summary>
        object CurrentItem { get; }
    }

    /// <summary>An inspector window; its members are declared on _Inspector.</summary>
    public interface Inspector : _Inspector
    {
    }

    /// <summary>A folder of a store.</summary>
    public interface MAPIFolder
    {
    }

    /// <summary>A mail store.</summary>
    public interface Store
    {
    }

    /// <summary>The master category list; its members are declared on _Categories.</summary>
    public interface Categories : _Categories
    {
    }

    /// <summary>One category of the master category list.</summary>
    public interface Category
    {
    }

    /// <summary>The attachments of an item.</summary>
    public interface Attachments
    {
    }

    /// <summary>The recipients of an item.</summary>
    public interface Recipients
    {
    }

    /// <summary>An address book entry, such as a mail's sender.</summary>
    public interface AddressEntry
    {
    }

    /// <summary>Reads an item's MAPI properties.</summary>
    public interface PropertyAccessor
    {
    }
}
