/*
 * Declares the worksheet members used to reach ranges: all cells, all columns, an address indexer
 * and the used area. Each returns a Range, so calls flow from a sheet into the Range interface.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeIdentifier, Guid("000208D8-0000-0000-C000-000000000046"), ComImport]
    public interface _Worksheet
    {
        [DispId(238)]
        Range Cells {
            [DispId(238), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(241)]
        Range Columns {
            [DispId(241), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Cell1 alone can be an address such as "A1:C3"; Cell2, if given, marks the opposite
        /// corner.
        /// </summary>
        [DispId(197), IndexerName("Range")]
        Range this[[In, MarshalAs(UnmanagedType.Struct)] object Cell1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Cell2] {
            [DispId(197), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(412)]
        Range UsedRange {
            // LCIDConversion(0) has the runtime pass the locale ID as the first unmanaged
            // argument.
            [DispId(412), MethodImpl(MethodImplOptions.InternalCall), LCIDConversion(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
