// Stand-in for Microsoft Outlook's object model (Microsoft.Office.Interop.Outlook): the types that
// the add-ins name and that the first commit's declarations (the Outlook add-in's Microsoft/**)
// refer to without declaring, under the interop's own names. Only the members that a caller uses are
// declared; the classes that implement them are in OutlookApplication.cs, OutlookStore.cs and
// OutlookMail.cs.
using System.Collections;

namespace Microsoft.Office.Core
{
    /// <summary>A command bar, such as the item context menu that Outlook is about to show.</summary>
    public interface CommandBar
    {
    }
}

namespace Microsoft.Office.Interop.Outlook
{
    using Microsoft.Office.Core;

    /// <summary>The folders that every store has.</summary>
    public enum OlDefaultFolders
    {
        olFolderOutbox = 4,
        olFolderSentMail = 5,
        olFolderInbox = 6,
        olFolderDrafts = 16,
    }

    /// <summary>The formats of MailItem.SaveAs.</summary>
    public enum OlSaveAsType
    {
        olTXT = 0,
        olRTF = 1,
        olTemplate = 2,
        olMSG = 3,
        olDoc = 4,
        olHTML = 5,
        olVCard = 6,
        olVCal = 7,
        olICal = 8,
        olMSGUnicode = 9,
        olMHTML = 10,
    }

    /// <summary>What Recipient.Type holds.</summary>
    public enum OlMailRecipientType
    {
        olOriginator = 0,
        olTo = 1,
        olCC = 2,
        olBCC = 3,
    }

    /// <summary>The kinds of item that Application.CreateItem makes.</summary>
    public enum OlItemType
    {
        olMailItem = 0,
    }

    /// <summary>The colors of a category.</summary>
    public enum OlCategoryColor
    {
        olCategoryColorNone = 0,
        olCategoryColorRed = 1,
        olCategoryColorOrange = 2,
        olCategoryColorPeach = 3,
        olCategoryColorYellow = 4,
        olCategoryColorGreen = 5,
        olCategoryColorTeal = 6,
        olCategoryColorOlive = 7,
        olCategoryColorBlue = 8,
        olCategoryColorPurple = 9,
        olCategoryColorMaroon = 10,
    }

    public delegate void ApplicationEvents_11_ItemContextMenuDisplayEventHandler(CommandBar CommandBar, Selection Selection);

    public delegate void ExplorersEvents_NewExplorerEventHandler(Explorer Explorer);

    public delegate void ExplorerEvents_10_ActivateEventHandler();

    public delegate void ExplorerEvents_10_CloseEventHandler();

    public delegate void ExplorerEvents_10_SelectionChangeEventHandler();

    public delegate void InspectorsEvents_NewInspectorEventHandler(Inspector Inspector);

    public delegate void InspectorEvents_10_ActivateEventHandler();

    public delegate void InspectorEvents_10_CloseEventHandler();

    /// <summary>The Outlook application.</summary>
    public interface _Application
    {
        NameSpace Session { get; }

        /// <summary>Only "MAPI" is a namespace.</summary>
        NameSpace GetNamespace(string Type);

        /// <summary>The topmost explorer window, or null.</summary>
        Explorer ActiveExplorer();

        /// <summary>The topmost inspector window, or null.</summary>
        Inspector ActiveInspector();

        /// <summary>The topmost window, an Explorer or an Inspector, or null.</summary>
        object ActiveWindow();

        Explorers Explorers { get; }

        Inspectors Inspectors { get; }

        /// <summary>A new item that is not saved yet, such as an unsent MailItem.</summary>
        object CreateItem(OlItemType ItemType);
    }

    public interface ApplicationEvents_11_Event
    {
        /// <summary>Raised before the context menu of the selected items is shown.</summary>
        event ApplicationEvents_11_ItemContextMenuDisplayEventHandler ItemContextMenuDisplay;
    }

    public interface Application : _Application, ApplicationEvents_11_Event
    {
    }

    /// <summary>The MAPI namespace; its other members are declared on _NameSpace.</summary>
    public interface NameSpace : _NameSpace
    {
        MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType);
    }

    /// <summary>A mail store.</summary>
    public interface Store
    {
        MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType);
    }

    /// <summary>A folder of a store.</summary>
    public interface MAPIFolder
    {
        string Name { get; }

        string StoreID { get; }

        Items Items { get; }

        /// <summary>A table of the folder's items, one row each; Filter is not supported.</summary>
        Table GetTable(object Filter = null, object TableContents = null);
    }

    /// <summary>A folder; its members are declared on MAPIFolder.</summary>
    public interface Folder : MAPIFolder
    {
    }

    /// <summary>The items of a folder.</summary>
    public interface Items : IEnumerable
    {
        int Count { get; }

        /// <summary>1-based.</summary>
        object this[object Index] { get; }
    }

    /// <summary>A read-only table of a folder's items, read row by row.</summary>
    public interface Table
    {
        Columns Columns { get; }

        bool EndOfTable { get; }

        int GetRowCount();

        /// <summary>The next row, or null past the last one.</summary>
        Row GetNextRow();
    }

    public interface Columns
    {
        /// <summary>Name is a property name such as "EntryID" or a MAPI proptag schema name.</summary>
        Column Add(string Name);

        void RemoveAll();
    }

    public interface Column
    {
        string Name { get; }
    }

    public interface Row
    {
        /// <summary>The table.</summary>
        object Parent { get; }

        /// <summary>A column's value by its 1-based position or its name.</summary>
        object this[object Index] { get; }

        /// <summary>A binary column's value as hexadecimal text.</summary>
        string BinaryToString(object Index);
    }

    /// <summary>A mail; its members are declared on _MailItem.</summary>
    public interface MailItem : _MailItem
    {
    }

    /// <summary>A report such as a delivery or read receipt: an item that is not a MailItem.</summary>
    public interface ReportItem
    {
        string Subject { get; }
    }

    /// <summary>The attachments of an item.</summary>
    public interface Attachments : IEnumerable
    {
        int Count { get; }

        /// <summary>1-based.</summary>
        Attachment this[object Index] { get; }
    }

    public interface Attachment
    {
        string FileName { get; }

        /// <summary>Writes the attachment's content to the file Path.</summary>
        void SaveAsFile(string Path);
    }

    /// <summary>The recipients of an item.</summary>
    public interface Recipients : IEnumerable
    {
        int Count { get; }

        /// <summary>1-based.</summary>
        Recipient this[object Index] { get; }
    }

    public interface Recipient
    {
        string Name { get; }

        string Address { get; }

        /// <summary>An OlMailRecipientType value.</summary>
        int Type { get; }

        AddressEntry AddressEntry { get; }

        PropertyAccessor PropertyAccessor { get; }
    }

    /// <summary>An address book entry, such as a mail's sender.</summary>
    public interface AddressEntry
    {
        string Name { get; }

        string Address { get; }

        /// <summary>The address type, such as "SMTP".</summary>
        string Type { get; }

        PropertyAccessor PropertyAccessor { get; }
    }

    /// <summary>Reads an object's MAPI properties by their proptag schema names.</summary>
    public interface PropertyAccessor
    {
        object GetProperty(string SchemaName);

        /// <summary>A byte array as hexadecimal text.</summary>
        string BinaryToString(object Value);
    }

    /// <summary>The master category list; its other members are declared on _Categories.</summary>
    public interface Categories : _Categories
    {
        int Count { get; }
    }

    /// <summary>One category of the master category list.</summary>
    public interface Category
    {
        string Name { get; }

        OlCategoryColor Color { get; }
    }

    /// <summary>The items selected in an explorer.</summary>
    public interface Selection : IEnumerable
    {
        int Count { get; }

        /// <summary>1-based.</summary>
        object this[object Index] { get; }
    }

    /// <summary>The window that shows a folder's items.</summary>
    public interface _Explorer
    {
        Selection Selection { get; }
    }

    public interface ExplorerEvents_10_Event
    {
        event ExplorerEvents_10_ActivateEventHandler Activate;

        event ExplorerEvents_10_SelectionChangeEventHandler SelectionChange;

        event ExplorerEvents_10_CloseEventHandler Close;
    }

    public interface Explorer : _Explorer, ExplorerEvents_10_Event
    {
    }

    /// <summary>The open explorers.</summary>
    public interface _Explorers : IEnumerable
    {
    }

    public interface ExplorersEvents_Event
    {
        event ExplorersEvents_NewExplorerEventHandler NewExplorer;
    }

    public interface Explorers : _Explorers, ExplorersEvents_Event
    {
    }

    /// <summary>The window that shows one item.</summary>
    public interface _Inspector
    {
        /// <summary>The item that the inspector shows, such as a MailItem.</summary>
        object CurrentItem { get; }
    }

    public interface InspectorEvents_10_Event
    {
        event InspectorEvents_10_ActivateEventHandler Activate;

        event InspectorEvents_10_CloseEventHandler Close;
    }

    /// <summary>An inspector window; its members are declared on _Inspector.</summary>
    public interface Inspector : _Inspector, InspectorEvents_10_Event
    {
    }

    /// <summary>The open inspectors.</summary>
    public interface _Inspectors : IEnumerable
    {
    }

    public interface InspectorsEvents_Event
    {
        event InspectorsEvents_NewInspectorEventHandler NewInspector;
    }

    public interface Inspectors : _Inspectors, InspectorsEvents_Event
    {
    }
}
