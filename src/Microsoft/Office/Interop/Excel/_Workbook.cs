/*
 * Exposes a workbook's Sheets collection through COM; Workbook inherits it.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeIdentifier, Guid("000208DA-0000-0000-C000-000000000046"), ComImport]
    public interface _Workbook
    {
        [DispId(485)]
        Sheets Sheets {
            // The sheets come back as an interface pointer.
            [DispId(485), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
