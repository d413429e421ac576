// Stand-in for Microsoft Outlook's mail store (Microsoft.Office.Interop.Outlook): one store in
// memory with Inbox, Drafts, Outbox and Sent Items; a folder's Items and its Table (rows read with
// GetNextRow); EntryIDs and StoreIDs as hexadecimal text of binary ids; and the PropertyAccessor
// that answers MAPI proptag schema names from the object's own data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>MAPI property tags and the binary-to-text form that Outlook uses.</summary>
    internal static class Mapi
    {
        private const string ProptagSchema = "http://schemas.microsoft.com/mapi/proptag/0x";

        public const int PT_LONG = 0x0003;
        public const int PT_STRING8 = 0x001E;
        public const int PT_UNICODE = 0x001F;
        public const int PT_BINARY = 0x0102;

        public const int PR_MESSAGE_CLASS = 0x001A;
        public const int PR_SUBJECT = 0x0037;
        public const int PR_RECIPIENT_TYPE = 0x0C15;
        public const int PR_ENTRYID = 0x0FFF;
        public const int PR_INTERNET_MESSAGE_ID = 0x1035;
        public const int PR_SEARCH_KEY = 0x300B;
        public const int PR_DISPLAY_NAME = 0x3001;
        public const int PR_ADDRTYPE = 0x3002;
        public const int PR_EMAIL_ADDRESS = 0x3003;
        public const int PR_SMTP_ADDRESS = 0x39FE;

        /// <summary>MAPI_E_NOT_FOUND, what Outlook reports for a property that is not there.</summary>
        private const int MAPI_E_NOT_FOUND = unchecked((int)0x8004010F);

        public static bool TryParse(string schemaName, out int id, out int type)
        {
            id = type = 0;
            if (schemaName == null || !schemaName.StartsWith(ProptagSchema, StringComparison.OrdinalIgnoreCase))
                return false;
            uint tag;
            if (!uint.TryParse(schemaName.Substring(ProptagSchema.Length), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out tag))
                return false;
            id = (int)(tag >> 16);
            type = (int)(tag & 0xFFFF);
            return true;
        }

        /// <summary>The value when it exists and has the type that the tag names; null otherwise.</summary>
        public static object Typed(object value, int type)
        {
            switch (type)
            {
                case PT_LONG: return value is int ? value : null;
                case PT_STRING8:
                case PT_UNICODE: return value is string ? value : null;
                case PT_BINARY: return value is byte[] ? value : null;
                // Only long, string and binary values come back here. A tag of any other type,
                // such as a time or a boolean, gives null, and GetProperty then throws not found,
                // where Outlook would return the value.
                default: return null;
            }
        }

        public static string ToHex(byte[] bytes)
        {
            return string.Concat(bytes.Select(b => b.ToString("X2", CultureInfo.InvariantCulture)));
        }

        public static byte[] FromHex(string hex)
        {
            var bytes = new byte[hex.Length / 2];
            for (var i = 0; i < bytes.Length; i++)
                bytes[i] = byte.Parse(hex.Substring(2 * i, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
            return bytes;
        }

        public static COMException NotFound(string what)
        {
            return new COMException("The property or object \"" + what + "\" is unknown or cannot be found.", MAPI_E_NOT_FOUND);
        }

        /// <summary>Whether an optional COM argument was left out.</summary>
        public static bool IsMissing(object argument)
        {
            return argument == null || argument is System.Reflection.Missing;
        }
    }

    /// <summary>Answers proptag schema names through a lookup by property id.</summary>
    public sealed class OutlookPropertyAccessor : PropertyAccessor
    {
        private readonly Func<int, object> properties;

        internal OutlookPropertyAccessor(Func<int, object> properties)
        {
            this.properties = properties;
        }

        public object GetProperty(string SchemaName)
        {
            int id, type;
            // Outlook's PropertyAccessor also takes named-property schema names, such as the
            // mapi/id and mapi/string forms. This stub knows only proptag names, so any other name
            // throws not found.
            if (!Mapi.TryParse(SchemaName, out id, out type))
                throw Mapi.NotFound(SchemaName);
            var value = Mapi.Typed(properties(id), type);
            if (value == null)
                throw Mapi.NotFound(SchemaName);
            return value;
        }

        public string BinaryToString(object Value)
        {
            var bytes = Value as byte[];
            if (bytes == null)
                throw new ArgumentException("The value is not an array of bytes.", "Value");
            return Mapi.ToHex(bytes);
        }
    }

    /// <summary>The one store: the current user's mailbox, with its default folders.</summary>
    public sealed class OutlookStore : Store
    {
        private readonly byte[] storeUid = Guid.NewGuid().ToByteArray();

        internal OutlookStore(OutlookApplication application, string displayName)
        {
            Application = application;
            DisplayName = displayName;
            StoreID = Mapi.ToHex(new byte[] { 0, 0, 0, 0 }.Concat(storeUid).ToArray());
            Inbox = new OutlookFolder(this, "Inbox");
            Drafts = new OutlookFolder(this, "Drafts");
            Outbox = new OutlookFolder(this, "Outbox");
            SentItems = new OutlookFolder(this, "Sent Items");
        }

        internal OutlookApplication Application { get; private set; }

        public string DisplayName { get; private set; }

        public string StoreID { get; private set; }

        public OutlookFolder Inbox { get; private set; }

        public OutlookFolder Drafts { get; private set; }

        public OutlookFolder Outbox { get; private set; }

        public OutlookFolder SentItems { get; private set; }

        public IEnumerable<OutlookFolder> Folders
        {
            get { return new[] { Inbox, Drafts, Outbox, SentItems }; }
        }

        /// <summary>
        /// Outlook's GetDefaultFolder also returns other default folders, such as Calendar,
        /// Contacts and Deleted Items. This stub has only Inbox, Drafts, Outbox and Sent Items, and
        /// throws the not-found error for any other folder type.
        /// </summary>
        public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType)
        {
            return Folder(FolderType);
        }

        internal OutlookFolder Folder(OlDefaultFolders folderType)
        {
            switch (folderType)
            {
                case OlDefaultFolders.olFolderInbox: return Inbox;
                case OlDefaultFolders.olFolderDrafts: return Drafts;
                case OlDefaultFolders.olFolderOutbox: return Outbox;
                case OlDefaultFolders.olFolderSentMail: return SentItems;
                default: throw Mapi.NotFound(folderType.ToString());
            }
        }

        /// <summary>The item with this EntryID in any folder of the store, or null.</summary>
        internal OutlookItem FindItem(string entryId)
        {
            return Folders.SelectMany(folder => folder.Snapshot())
                .FirstOrDefault(item => string.Equals(item.EntryID, entryId, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>A new entry id: flags, the store's uid and a unique part, as hexadecimal text.</summary>
        internal string NewEntryId()
        {
            return Mapi.ToHex(new byte[] { 0, 0, 0, 0 }.Concat(storeUid).Concat(Guid.NewGuid().ToByteArray()).ToArray());
        }
    }

    /// <summary>A folder of the store: the items it holds, in the order they came in.</summary>
    public sealed class OutlookFolder : Folder
    {
        private readonly List<OutlookItem> items = new List<OutlookItem>();

        internal OutlookFolder(OutlookStore store, string name)
        {
            Store = store;
            Name = name;
        }

        public OutlookStore Store { get; private set; }

        public string Name { get; private set; }

        public string StoreID
        {
            get { return Store.StoreID; }
        }

        public Items Items
        {
            get { return new OutlookItems(this); }
        }

        public Table GetTable(object Filter = null, object TableContents = null)
        {
            // Outlook's GetTable applies a DASL or Jet filter to the rows. This stub throws for
            // any filter that is given and always lists every item of the folder.
            if (!Mapi.IsMissing(Filter))
                throw new NotSupportedException("The Outlook stand-in's tables take no filter.");
            return new OutlookTable(Snapshot());
        }

        internal bool Contains(OutlookItem item)
        {
            lock (items)
                return items.Contains(item);
        }

        internal List<OutlookItem> Snapshot()
        {
            lock (items)
                return items.ToList();
        }

        /// <summary>Puts the item here with a new EntryID, taking it out of the folder it was in.</summary>
        internal void Take(OutlookItem item)
        {
            var from = item.Folder;
            if (from != null && from != this)
                from.Remove(item);
            lock (items)
            {
                if (!items.Contains(item))
                    items.Add(item);
            }
            item.Folder = this;
            item.EntryID = Store.NewEntryId();
        }

        internal void Remove(OutlookItem item)
        {
            lock (items)
                items.Remove(item);
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>A folder's items.</summary>
    public sealed class OutlookItems : Items
    {
        private readonly OutlookFolder folder;

        internal OutlookItems(OutlookFolder folder)
        {
            this.folder = folder;
        }

        public int Count
        {
            get { return folder.Snapshot().Count; }
        }

        public object this[object Index]
        {
            get { return OneBased.Get(folder.Snapshot(), Index); }
        }

        public IEnumerator GetEnumerator()
        {
            return folder.Snapshot().GetEnumerator();
        }
    }

    /// <summary>Outlook's collections count from 1.</summary>
    internal static class OneBased
    {
        public static T Get<T>(IList<T> list, object index)
        {
            // Outlook's Items and Recipients indexers also take a name or subject string. Here a
            // string index must be a number, so any other string fails in Convert.ToInt32 with a
            // FormatException.
            var position = Convert.ToInt32(index, CultureInfo.InvariantCulture);
            if (position < 1 || position > list.Count)
                throw new IndexOutOfRangeException("Array index out of bounds.");
            return list[position - 1];
        }
    }

    /// <summary>The rows of a folder's items as they were when the table was taken.</summary>
    public sealed class OutlookTable : Table
    {
        private readonly List<OutlookItem> items;
        private readonly OutlookColumns columns = new OutlookColumns();
        private int next;

        internal OutlookTable(List<OutlookItem> items)
        {
            this.items = items;
            // The columns that a new table has.
            foreach (var name in new[] { "EntryID", "Subject", "CreationTime", "LastModificationTime", "MessageClass" })
                columns.Add(name);
        }

        public Columns Columns
        {
            get { return columns; }
        }

        public bool EndOfTable
        {
            get { return next >= items.Count; }
        }

        public int GetRowCount()
        {
            return items.Count;
        }

        public Row GetNextRow()
        {
            return EndOfTable ? null : new OutlookRow(this, items[next++]);
        }

        internal object Value(OutlookItem item, object index)
        {
            string name;
            if (index is string)
            {
                name = columns.Names.FirstOrDefault(column => string.Equals(column, (string)index, StringComparison.OrdinalIgnoreCase));
                if (name == null)
                    throw new ArgumentException("The table has no column " + index + ".", "Index");
            }
            else
            {
                name = OneBased.Get(columns.Names, index);
            }
            return item.ColumnValue(name);
        }
    }

    public sealed class OutlookColumns : Columns
    {
        private static readonly string[] PropertyNames = { "EntryID", "Subject", "CreationTime", "LastModificationTime", "MessageClass" };

        internal readonly List<string> Names = new List<string>();

        public Column Add(string Name)
        {
            int id, type;
            // Outlook's Columns.Add takes many built-in property names, such as ReceivedTime. This
            // stub accepts only these five names and proptag schema names, and throws
            // ArgumentException for any other.
            if (!Mapi.TryParse(Name, out id, out type) && !PropertyNames.Contains(Name, StringComparer.OrdinalIgnoreCase))
                throw new ArgumentException("The Outlook stand-in's tables have no column " + Name + ".", "Name");
            Names.Add(Name);
            return new OutlookColumn(Name);
        }

        public void RemoveAll()
        {
            Names.Clear();
        }
    }

    public sealed class OutlookColumn : Column
    {
        internal OutlookColumn(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public sealed class OutlookRow : Row
    {
        private readonly OutlookTable table;
        private readonly OutlookItem item;

        internal OutlookRow(OutlookTable table, OutlookItem item)
        {
            this.table = table;
            this.item = item;
        }

        public object Parent
        {
            get { return table; }
        }

        public object this[object Index]
        {
            get { return table.Value(item, Index); }
        }

        public string BinaryToString(object Index)
        {
            var bytes = this[Index] as byte[];
            if (bytes == null)
                throw new COMException("Cannot convert the column specified by Index to String.");
            return Mapi.ToHex(bytes);
        }
    }
}
