/*
 * Declares COM-imported interfaces through which the add-in class talks to the Office tools
 * runtime. The add-in builds its CustomTaskPaneCollection through a CreateCustomTaskPaneCollection
 * call that passes null service and host-item providers, and it disposes that collection at
 * shutdown. It nests the collection's BeginInit and EndInit inside its own pair. At startup it
 * checks IsCacheInitialized before it calls FillCachedData with itself as the host item.
 */
namespace Microsoft.Office.Tools {
    
    
    [global::System.Reflection.DefaultMemberAttribute("Item")]
    [global::System.Runtime.InteropServices.GuidAttribute("c3a84bf1-e95b-4d23-952d-59e35673958e")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public interface CustomTaskPaneCollection : System.Collections.Generic.IEnumerable<Microsoft.Office.Tools.CustomTaskPane>, System.Collections.IEnumerable, System.IDisposable {
        
        void BeginInit();
        
        /// <summary>
        /// EndInit must follow a matching BeginInit. The add-in closes this collection before it
        /// ends its own initialization, which is the reverse of the opening order.
        /// </summary>
        void EndInit();
    }
    
    /// <summary>
    /// Declared InterfaceIsIUnknown, so calls go only through the vtable, and the declaration order
    /// of the methods fixes the slot each call uses.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("857D6117-1E7B-422B-A9E3-F907304C709A")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public interface Factory {
        
        Microsoft.Office.Tools.Ribbon.RibbonFactory GetRibbonFactory();
        
        Microsoft.Office.Tools.CustomTaskPaneCollection CreateCustomTaskPaneCollection(System.IServiceProvider serviceProvider, Microsoft.Office.Tools.IHostItemProvider hostItemProvider, string primaryCookie, string identifier, object containerComponent);
        
        Microsoft.Office.Tools.SmartTagCollection CreateSmartTagCollection(System.IServiceProvider serviceProvider, Microsoft.Office.Tools.IHostItemProvider hostItemProvider, string primaryCookie, string identifier, object containerComponent);
    }

    [global::System.Runtime.InteropServices.GuidAttribute("D576C22C-643C-4FB7-B8F1-2B9091456358")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public interface ICachedDataProvider {
        
        bool IsCacheInitialized {
            get;
        }
        
        void FillCachedData(object hostItem);
        
        void StopCaching(object hostItem, string fieldOrPropertyName);
        
        void StartCaching(object hostItem, string fieldOrPropertyName);
        
        bool IsCached(object hostItem, string fieldOrPropertyName);
        
        bool NeedsFill(object hostItem, string fieldOrPropertyName);
    }
}
