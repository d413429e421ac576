/*
 * Declares managed views of three Outlook COM interfaces, each matched to its COM counterpart by
 * the GUID in its GuidAttribute: a collection of categories, a mail item, and the namespace that
 * turns stored IDs back into live objects. Each member carries a DispId and MarshalAs settings
 * that fix how the call and its values cross the COM boundary, so these attributes, not the C#
 * signatures alone, decide what reaches Outlook. The types connect through IDs: a mail item's
 * EntryID string can be handed to the namespace's GetItemFromID to get that item back later.
 */
namespace Microsoft.Office.Interop.Outlook {
    
    
    /// <summary>
    /// An enumerable COM collection of Category objects; enumeration goes through the non-generic
    /// IEnumerable, so each element arrives as object and needs a cast to Category.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("000630E4-0000-0000-C000-000000000046")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public interface _Categories : System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId 0 makes the indexer the COM default member. Index travels as a VARIANT, so this
        /// one indexer accepts whatever index kinds the COM side takes, and the result comes back
        /// as an interface pointer wrapped as Category.
        /// </summary>
        Category this[[global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Index] {
            [global::System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Name is sent as a BSTR, while Color and ShortcutKey are optional VARIANTs; C# callers
        /// may leave them out, and the runtime then passes a missing-argument marker in their
        /// place.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(95)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        Category Add([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Color, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object ShortcutKey);
    }
    
    /// <summary>
    /// Properties without a set accessor, such as EntryID, ReceivedTime and Sent, can only be read
    /// through this interface. A property with both accessors uses one DispId for the get and the
    /// set, so the two must keep the same ID.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("00063034-0000-0000-C000-000000000046")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public interface _MailItem {
        
        Application Application {
            [global::System.Runtime.InteropServices.DispIdAttribute(61440)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Parent is marshaled as a bare IDispatch and typed object, so its concrete interface is
        /// not fixed here; callers must cast it or use late binding before calling anything on it.
        /// </summary>
        object Parent {
            [global::System.Runtime.InteropServices.DispIdAttribute(61441)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        Attachments Attachments {
            [global::System.Runtime.InteropServices.DispIdAttribute(63509)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        string Body {
            [global::System.Runtime.InteropServices.DispIdAttribute(37120)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(37120)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        string Categories {
            [global::System.Runtime.InteropServices.DispIdAttribute(36865)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(36865)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// A read-only identifier string. Passing it to _NameSpace.GetItemFromID returns the item
        /// again, so code can keep the string rather than hold this COM object.
        /// </summary>
        string EntryID {
            [global::System.Runtime.InteropServices.DispIdAttribute(61470)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        string Subject {
            [global::System.Runtime.InteropServices.DispIdAttribute(55)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(55)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(61512)]
        void Save();
        
        /// <summary>
        /// Path is a BSTR. Type is an optional VARIANT that may be omitted, in which case the
        /// runtime sends a missing-argument marker instead of a value.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(61521)]
        void SaveAs([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Path, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Type);
        
        string BCC {
            [global::System.Runtime.InteropServices.DispIdAttribute(3586)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(3586)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        string CC {
            [global::System.Runtime.InteropServices.DispIdAttribute(3587)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(3587)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        string ReceivedByName {
            [global::System.Runtime.InteropServices.DispIdAttribute(64)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// No MarshalAs is given, so default DateTime marshaling applies, and a COM DATE value
        /// arrives as System.DateTime.
        /// </summary>
        System.DateTime ReceivedTime {
            [global::System.Runtime.InteropServices.DispIdAttribute(3590)]
            get;
        }
        
        Recipients Recipients {
            [global::System.Runtime.InteropServices.DispIdAttribute(63508)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        bool Sent {
            [global::System.Runtime.InteropServices.DispIdAttribute(62466)]
            get;
        }
        
        System.DateTime SentOn {
            [global::System.Runtime.InteropServices.DispIdAttribute(57)]
            get;
        }
        
        string To {
            [global::System.Runtime.InteropServices.DispIdAttribute(3588)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(3588)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(61557)]
        void Send();
        
        /// <summary>
        /// This is read-only, and SenderEmailType next to it reports which kind of address this
        /// string holds, so read both when the address form matters.
        /// </summary>
        string SenderEmailAddress {
            [global::System.Runtime.InteropServices.DispIdAttribute(3103)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        string SenderEmailType {
            [global::System.Runtime.InteropServices.DispIdAttribute(3102)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        PropertyAccessor PropertyAccessor {
            [global::System.Runtime.InteropServices.DispIdAttribute(64253)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Sender is the only property here that is both read and written as an interface pointer;
        /// setting it passes an AddressEntry COM reference into the item.
        /// </summary>
        AddressEntry Sender {
            [global::System.Runtime.InteropServices.DispIdAttribute(64635)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(64635)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
    }
    
    /// <summary>
    /// Maps stored IDs back to live items and stores, and exposes the category collection at
    /// namespace level rather than per item.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("00063002-0000-0000-C000-000000000046")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public interface _NameSpace {
        
        /// <summary>
        /// EntryIDItem is required and EntryIDStore is an optional VARIANT. The result comes back
        /// as IDispatch typed object, so the caller casts it to the interface for the kind of item
        /// the ID names, for example _MailItem for an ID read from _MailItem.EntryID.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(8457)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetItemFromID([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string EntryIDItem, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object EntryIDStore);
        
        /// <summary>
        /// Takes a store ID as a BSTR and returns the matching Store as an interface pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(64262)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        Store GetStoreFromID([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ID);
        
        /// <summary>
        /// A read-only interface pointer to the Categories collection, reached from the namespace
        /// instead of from any single mail item.
        /// </summary>
        Categories Categories {
            [global::System.Runtime.InteropServices.DispIdAttribute(64421)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
}
