/*
 * Declares the part of Excel's COM Range object that is callable here: auto-fit, clear, cell
 * indexing, number format, replace, rows and raw values. The interface is dispatch-only, so each
 * call goes through IDispatch by its DispId rather than a vtable slot. TypeIdentifier with the
 * Guid lets the runtime treat it as equivalent to Excel's own Range type. Cells and Rows return
 * further Range objects, so calls chain from one range to another.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeIdentifier, ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020846-0000-0000-C000-000000000046")]
    public interface Range : IEnumerable
    {
        /// <summary>
        /// MarshalAs Struct returns the result as a VARIANT, so callers get a boxed object and must
        /// cast it themselves.
        /// </summary>
        [DispId(237), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object AutoFit();

        [DispId(238)]
        Range Cells {
            [DispId(238), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x6f)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Clear();

        /// <summary>
        /// This is the default member. Both indices are optional VARIANTs, and an omitted one is
        /// sent as missing. The result is dynamic, so member access on it is resolved only at run
        /// time.
        /// </summary>
        [DispId(0), IndexerName("_Default")]
        dynamic this[[In, MarshalAs(UnmanagedType.Struct), Optional] object RowIndex, [In, MarshalAs(UnmanagedType.Struct), Optional] object ColumnIndex] {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0)]
            [param: In, Optional, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Reading and writing both go through a VARIANT, so a setter value such as a format string
        /// is boxed on the way in.
        /// </summary>
        [DispId(193)]
        object NumberFormat {
            [DispId(193), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(193), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Only What and Replacement are required; the six optional arguments are sent as missing
        /// when omitted.
        /// </summary>
        [DispId(0xe2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool Replace([In, MarshalAs(UnmanagedType.Struct)] object What, [In, MarshalAs(UnmanagedType.Struct)] object Replacement, [In, MarshalAs(UnmanagedType.Struct), Optional] object LookAt, [In, MarshalAs(UnmanagedType.Struct), Optional] object SearchOrder, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MatchCase, [In, MarshalAs(UnmanagedType.Struct), Optional] object MatchByte, [In, MarshalAs(UnmanagedType.Struct), Optional] object SearchFormat, [MarshalAs(UnmanagedType.Struct), Optional, In] object ReplaceFormat);

        [DispId(0x102)]
        Range Rows {
            [DispId(0x102), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Reads or writes the contents as one VARIANT; for a range of several cells this is a
        /// two-dimensional array.
        /// </summary>
        [DispId(0x56c)]
        object Value2 {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x56c)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x56c)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
}
