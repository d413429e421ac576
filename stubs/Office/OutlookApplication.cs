// Stand-in for the Microsoft Outlook application (Microsoft.Office.Interop.Outlook): the session
// (the MAPI namespace with the store and the master category list) and the windows: explorers
// with their selection and inspectors with their item, the topmost being the active one. The host
// (OfficeHost) drives it: LoadEml puts .eml files into the store, OutlookExplorer.Select changes a
// selection, OpenInspector opens an item, CreateItem makes a new mail and ShowItemContextMenu
// raises ItemContextMenuDisplay; each raises the events that Outlook raises then.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using MimeKit;

namespace Microsoft.Office.Interop.Outlook
{
    public sealed class OutlookApplication : Application
    {
        private readonly OutlookNameSpace session;
        private readonly OutlookExplorers explorers;
        private readonly OutlookInspectors inspectors;

        /// <summary>The open windows, explorers and inspectors, the topmost first.</summary>
        private readonly List<object> windows = new List<object>();

        /// <summary>Outlook for the system's user, as the mailbox owner.</summary>
        public OutlookApplication()
            : this(Environment.UserName, Environment.UserName + "@" + Environment.MachineName)
        {
        }

        /// <summary>
        /// Outlook with the mailbox of the user userName &lt;userAddress&gt; and one explorer, on the
        /// Inbox, open and active.
        /// </summary>
        public OutlookApplication(string userName, string userAddress)
        {
            CurrentUser = new OutlookAddressEntry(userName, userAddress);
            session = new OutlookNameSpace(new OutlookStore(this, CurrentUser.Address));
            explorers = new OutlookExplorers(this);
            inspectors = new OutlookInspectors(this);
            explorers.Open(DefaultStore.Inbox).Activate();
        }

        /// <summary>The mailbox owner: receives the Inbox's mails and sends the new ones.</summary>
        public OutlookAddressEntry CurrentUser { get; private set; }

        public OutlookStore DefaultStore
        {
            get { return session.DefaultStore; }
        }

        public NameSpace Session
        {
            get { return session; }
        }

        public NameSpace GetNamespace(string Type)
        {
            if (!"MAPI".Equals(Type, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("The only namespace is MAPI.", "Type");
            return session;
        }

        public Explorer ActiveExplorer()
        {
            lock (windows)
                return windows.OfType<Explorer>().FirstOrDefault();
        }

        public Inspector ActiveInspector()
        {
            lock (windows)
                return windows.OfType<Inspector>().FirstOrDefault();
        }

        public object ActiveWindow()
        {
            lock (windows)
                return windows.FirstOrDefault();
        }

        public Explorers Explorers
        {
            get { return explorers; }
        }

        public Inspectors Inspectors
        {
            get { return inspectors; }
        }

        /// <summary>A new, unsent mail; Save puts it into Drafts.</summary>
        public object CreateItem(OlItemType ItemType)
        {
            if (ItemType != OlItemType.olMailItem)
                throw new NotSupportedException("The Outlook stand-in makes mails only.");
            var message = new MimeMessage();
            message.Headers[OutlookItem.UnsentHeader] = "1";
            message.Body = new TextPart("plain") { Text = string.Empty };
            return new OutlookMailItem(this, message, false, string.Empty, OutlookItem.None) { Folder = DefaultStore.Drafts };
        }

        public event ApplicationEvents_11_ItemContextMenuDisplayEventHandler ItemContextMenuDisplay;

        /// <summary>
        /// Reads an .eml file into the Inbox, or into Drafts when it is an unsent mail (X-Unsent: 1).
        /// Returns the item: a MailItem, or a ReportItem for a delivery or read report.
        /// </summary>
        public object LoadEml(string path)
        {
            var message = MimeMessage.Load(path);
            var unsent = message.Headers[OutlookItem.UnsentHeader] == "1";
            return OutlookItem.Deliver(this, message, unsent ? DefaultStore.Drafts : DefaultStore.Inbox);
        }

        /// <summary>Reads an .eml file into the given folder: received in the Inbox, sent in Sent Items.</summary>
        public object LoadEml(string path, OlDefaultFolders folder)
        {
            return OutlookItem.Deliver(this, MimeMessage.Load(path), DefaultStore.Folder(folder));
        }

        /// <summary>Opens an inspector on the item (NewInspector) and activates it (Activate).</summary>
        public OutlookInspector OpenInspector(object item)
        {
            var inspector = inspectors.Open(item);
            inspector.Activate();
            return inspector;
        }

        /// <summary>Raises ItemContextMenuDisplay for the explorer's selection, as a right click does.</summary>
        public CommandBar ShowItemContextMenu(Explorer explorer)
        {
            var contextMenu = new OutlookContextMenu();
            var handler = ItemContextMenuDisplay;
            if (handler != null)
                handler(contextMenu, explorer.Selection);
            return contextMenu;
        }

        internal void Activated(object window)
        {
            lock (windows)
            {
                windows.Remove(window);
                windows.Insert(0, window);
            }
        }

        internal void Closed(object window)
        {
            lock (windows)
                windows.Remove(window);
        }

        /// <summary>A sent mail leaves the selections that held it, and its inspectors close.</summary>
        internal void ItemSent(OutlookMailItem item)
        {
            foreach (OutlookExplorer explorer in explorers)
                explorer.Deselect(item);
            foreach (var inspector in inspectors.Cast<OutlookInspector>().Where(inspector => inspector.CurrentItem == item).ToList())
                inspector.Close();
        }
    }

    /// <summary>The MAPI namespace: the store, its items by EntryID, the master category list.</summary>
    public sealed class OutlookNameSpace : NameSpace
    {
        private readonly OutlookCategories categories = new OutlookCategories();

        internal OutlookNameSpace(OutlookStore store)
        {
            DefaultStore = store;
        }

        public OutlookStore DefaultStore { get; private set; }

        public object GetItemFromID(string EntryIDItem, object EntryIDStore)
        {
            var store = Mapi.IsMissing(EntryIDStore) ? DefaultStore : GetStoreFromID((string)EntryIDStore);
            var item = ((OutlookStore)store).FindItem(EntryIDItem);
            if (item == null)
                throw Mapi.NotFound(EntryIDItem);
            return item;
        }

        public Store GetStoreFromID(string ID)
        {
            if (!string.Equals(ID, DefaultStore.StoreID, StringComparison.OrdinalIgnoreCase))
                throw Mapi.NotFound(ID);
            return DefaultStore;
        }

        public Categories Categories
        {
            get { return categories; }
        }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType)
        {
            return DefaultStore.GetDefaultFolder(FolderType);
        }
    }

    /// <summary>The master category list, empty at first.</summary>
    public sealed class OutlookCategories : Categories
    {
        private readonly List<OutlookCategory> categories = new List<OutlookCategory>();

        /// <summary>By name (null when there is none) or by 1-based position.</summary>
        public Category this[object Index]
        {
            get
            {
                lock (categories)
                {
                    var name = Index as string;
                    if (name != null)
                        return categories.FirstOrDefault(category => string.Equals(category.Name, name, StringComparison.OrdinalIgnoreCase));
                    return OneBased.Get(categories, Index);
                }
            }
        }

        public Category Add(string Name, object Color, object ShortcutKey)
        {
            lock (categories)
            {
                if (this[Name] != null)
                    throw new COMException("A category named \"" + Name + "\" already exists.");
                var category = new OutlookCategory(Name, Mapi.IsMissing(Color) ? OlCategoryColor.olCategoryColorNone : (OlCategoryColor)Convert.ToInt32(Color));
                categories.Add(category);
                return category;
            }
        }

        public int Count
        {
            get
            {
                lock (categories)
                    return categories.Count;
            }
        }

        public IEnumerator GetEnumerator()
        {
            lock (categories)
                return categories.ToList().GetEnumerator();
        }
    }

    public sealed class OutlookCategory : Category
    {
        internal OutlookCategory(string name, OlCategoryColor color)
        {
            Name = name;
            Color = color;
        }

        public string Name { get; private set; }

        public OlCategoryColor Color { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>The context menu that ItemContextMenuDisplay passes.</summary>
    public sealed class OutlookContextMenu : CommandBar
    {
    }

    /// <summary>The items selected in an explorer when it was asked.</summary>
    public sealed class OutlookSelection : Selection
    {
        private readonly List<object> items;

        internal OutlookSelection(List<object> items)
        {
            this.items = items;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public object this[object Index]
        {
            get { return OneBased.Get(items, Index); }
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public sealed class OutlookExplorers : Explorers
    {
        private readonly OutlookApplication application;
        private readonly List<OutlookExplorer> explorers = new List<OutlookExplorer>();

        internal OutlookExplorers(OutlookApplication application)
        {
            this.application = application;
        }

        public IEnumerator GetEnumerator()
        {
            return explorers.ToList().GetEnumerator();
        }

        public event ExplorersEvents_NewExplorerEventHandler NewExplorer;

        /// <summary>Opens another explorer on the folder (NewExplorer); Activate shows it on top.</summary>
        public OutlookExplorer Add(MAPIFolder Folder)
        {
            var explorer = Open((OutlookFolder)Folder);
            var handler = NewExplorer;
            if (handler != null)
                handler(explorer);
            return explorer;
        }

        internal OutlookExplorer Open(OutlookFolder folder)
        {
            var explorer = new OutlookExplorer(application, this, folder);
            explorers.Add(explorer);
            return explorer;
        }

        internal void Remove(OutlookExplorer explorer)
        {
            explorers.Remove(explorer);
        }
    }

    /// <summary>A window on a folder; its selection is a list of the folder's items.</summary>
    public sealed class OutlookExplorer : Explorer
    {
        private readonly OutlookApplication application;
        private readonly OutlookExplorers explorers;
        private OutlookFolder currentFolder;
        private List<object> selection = new List<object>();
        private ExplorerEvents_10_ActivateEventHandler activate;
        private ExplorerEvents_10_CloseEventHandler close;

        internal OutlookExplorer(OutlookApplication application, OutlookExplorers explorers, OutlookFolder folder)
        {
            this.application = application;
            this.explorers = explorers;
            currentFolder = folder;
        }

        public Selection Selection
        {
            get { return new OutlookSelection(selection.ToList()); }
        }

        /// <summary>The folder shown; switching to another one empties the selection.</summary>
        public MAPIFolder CurrentFolder
        {
            get { return currentFolder; }
            set
            {
                currentFolder = (OutlookFolder)value;
                Select();
            }
        }

        /// <summary>Makes these items of the current folder the selection (SelectionChange).</summary>
        public void Select(params object[] items)
        {
            var strangers = items.OfType<OutlookItem>().Where(item => !currentFolder.Contains(item)).ToList();
            if (strangers.Count > 0 || items.Any(item => !(item is OutlookItem)))
                throw new ArgumentException("Only items of the folder " + currentFolder.Name + " can be selected.", "items");
            selection = items.ToList();
            var handler = SelectionChange;
            if (handler != null)
                handler();
        }

        internal void Deselect(OutlookItem item)
        {
            if (selection.Contains(item))
                Select(selection.Where(selected => selected != item).ToArray());
        }

        /// <summary>Brings the explorer to the top (Activate).</summary>
        public void Activate()
        {
            application.Activated(this);
            var handler = activate;
            if (handler != null)
                handler();
        }

        /// <summary>Closes the explorer (Close, raised while it is still open).</summary>
        public void Close()
        {
            var handler = close;
            if (handler != null)
                handler();
            explorers.Remove(this);
            application.Closed(this);
        }

        public event ExplorerEvents_10_SelectionChangeEventHandler SelectionChange;

        event ExplorerEvents_10_ActivateEventHandler ExplorerEvents_10_Event.Activate
        {
            add { activate += value; }
            remove { activate -= value; }
        }

        event ExplorerEvents_10_CloseEventHandler ExplorerEvents_10_Event.Close
        {
            add { close += value; }
            remove { close -= value; }
        }
    }

    public sealed class OutlookInspectors : Inspectors
    {
        private readonly OutlookApplication application;
        private readonly List<OutlookInspector> inspectors = new List<OutlookInspector>();

        internal OutlookInspectors(OutlookApplication application)
        {
            this.application = application;
        }

        public IEnumerator GetEnumerator()
        {
            return inspectors.ToList().GetEnumerator();
        }

        public event InspectorsEvents_NewInspectorEventHandler NewInspector;

        internal OutlookInspector Open(object item)
        {
            if (!(item is OutlookItem))
                throw new ArgumentException("An inspector shows an item of the store.", "item");
            var inspector = new OutlookInspector(application, this, item);
            inspectors.Add(inspector);
            var handler = NewInspector;
            if (handler != null)
                handler(inspector);
            return inspector;
        }

        internal void Remove(OutlookInspector inspector)
        {
            inspectors.Remove(inspector);
        }
    }

    /// <summary>A window on one item.</summary>
    public sealed class OutlookInspector : Inspector
    {
        private readonly OutlookApplication application;
        private readonly OutlookInspectors inspectors;
        private InspectorEvents_10_ActivateEventHandler activate;
        private InspectorEvents_10_CloseEventHandler close;

        internal OutlookInspector(OutlookApplication application, OutlookInspectors inspectors, object item)
        {
            this.application = application;
            this.inspectors = inspectors;
            CurrentItem = item;
        }

        public object CurrentItem { get; private set; }

        /// <summary>Brings the inspector to the top (Activate).</summary>
        public void Activate()
        {
            application.Activated(this);
            var handler = activate;
            if (handler != null)
                handler();
        }

        /// <summary>Closes the inspector (Close, raised while it is still open); unsaved changes stay on the item.</summary>
        public void Close()
        {
            var handler = close;
            if (handler != null)
                handler();
            inspectors.Remove(this);
            application.Closed(this);
        }

        event InspectorEvents_10_ActivateEventHandler InspectorEvents_10_Event.Activate
        {
            add { activate += value; }
            remove { activate -= value; }
        }

        event InspectorEvents_10_CloseEventHandler InspectorEvents_10_Event.Close
        {
            add { close += value; }
            remove { close -= value; }
        }
    }
}
