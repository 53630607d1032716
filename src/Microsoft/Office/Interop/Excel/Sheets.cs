/*
 * Exposes Excel's Sheets collection only through its default indexer, which takes an index or name
 * as a VARIANT and returns the sheet as an IDispatch object the caller must cast.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeIdentifier, Guid("000208D7-0000-0000-C000-000000000046"), ComImport]
    public interface Sheets : IEnumerable
    {
        [DispId(0), IndexerName("_Default")]
        object this[[In, MarshalAs(UnmanagedType.Struct)] object Index] {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
