using System;
using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Weltador.Application.Docman.Word2010Addin
{
    [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
    [DebuggerNonUserCode]
    internal sealed class Globals
    {
        private static ThisAddIn _ThisAddIn;

        private Globals()
        {
        }

        internal static ThisAddIn ThisAddIn
        {
            get { return _ThisAddIn; }

            set
            {
                if (_ThisAddIn != null) throw new NotSupportedException();
                _ThisAddIn = value;
            }
        }

        internal static Microsoft.Office.Tools.Word.ApplicationFactory Factory
        {
            get { return _factory; }

            set
            {
                if (_factory != null) throw new NotSupportedException();
                _factory = value;
            }
        }

        private static Microsoft.Office.Tools.Word.ApplicationFactory _factory;

        internal static ThisRibbonCollection Ribbons
        {
            get
            {
                if (_ThisRibbonCollection == null) _ThisRibbonCollection = new ThisRibbonCollection(_factory.GetRibbonFactory());
                return _ThisRibbonCollection;
            }
        }

        private static ThisRibbonCollection _ThisRibbonCollection;
    }
}

namespace Weltador.Application.Docman.Word2010Addin
{
    [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
    internal sealed partial class ThisRibbonCollection : Microsoft.Office.Tools.Ribbon.RibbonCollectionBase
    {
        internal ThisRibbonCollection(Microsoft.Office.Tools.Ribbon.RibbonFactory factory) : base(factory)
        {
        }
    }
}
