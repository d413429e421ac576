namespace Weltador.Application.Docman.Excel2010Addin {
    
    
    /// <summary>
    /// Class representing methods that run on ThisAddIn startup.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class Globals {
        
        private Globals() {
        }
        
        /// <summary>
        /// This object represents ThisAddIn class.
        /// </summary>
        internal static ThisAddIn ThisAddIn {
            get {
                return _ThisAddIn;
            }
            set {
                if ((_ThisAddIn == null)) {
                    _ThisAddIn = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        /// <summary>
        /// This object acts as an expanded and strongly typed intermediary class between
        /// the raw VSTO object and its code-behind-designer-generated partial classes.
        /// </summary>
        internal static Microsoft.Office.Tools.Excel.ApplicationFactory Factory {
            get {
                return _factory;
            }
            set {
                if ((_factory == null)) {
                    _factory = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }

        private static ThisAddIn _ThisAddIn;
        
        private static Microsoft.Office.Tools.Excel.ApplicationFactory _factory;

        /// <summary>
        /// Represents all ribbons in the document. You can use this object to access ribbons 
        /// other than this document's primary ribbon (if any).
        /// </summary>
        internal static ThisRibbonCollection Ribbons {
            get {
                if ((_ThisRibbonCollection == null)) {
                    _ThisRibbonCollection = new ThisRibbonCollection(_factory.GetRibbonFactory());
                }
                return _ThisRibbonCollection;
            }
        }

        private static ThisRibbonCollection _ThisRibbonCollection;
    }
}

namespace Weltador.Application.Docman.Excel2010Addin {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
    internal sealed partial class ThisRibbonCollection : Microsoft.Office.Tools.Ribbon.RibbonCollectionBase {
        
        internal ThisRibbonCollection(Microsoft.Office.Tools.Ribbon.RibbonFactory factory) : 
                base(factory) {
        }
    }
}
