/*
 * Declares InvalidateControl, which makes Office call the named control's callbacks again to
 * refresh it.
 */
namespace Microsoft.Office.Core
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("000C03A7-0000-0000-C000-000000000046"), ComImport]
    public interface IRibbonUI
    {
        [DispId(2)]
        void InvalidateControl([In, MarshalAs(UnmanagedType.BStr)] string ControlID);
    }
}
