/*
 * Redeclares the Office ribbon control COM interface, which Office passes to ribbon callbacks; the
 * GUID must match the registered interface.
 */
namespace Microsoft.Office.Core
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("000C0395-0000-0000-C000-000000000046")]
    public interface IRibbonControl
    {
        /// <summary>
        /// Id comes back as a BSTR and Context as an IDispatch pointer.
        /// </summary>
        [DispId(1)]
        string Id { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(2)]
        object Context { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }
}
