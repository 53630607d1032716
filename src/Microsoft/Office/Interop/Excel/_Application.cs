/*
 * Exposes the application's properties and Quit to the program through COM. The Application
 * interface inherits them, and Workbooks leads on to the opened books.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Only the members this program calls are declared; each is bound by its DispId.
    /// </summary>
    [TypeIdentifier, Guid("000208D5-0000-0000-C000-000000000046"), ComImport]
    public interface _Application
    {
        [DispId(148)]
        Application Application {
            [DispId(148), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// With DisplayAlerts off, Excel does not stop to wait on its own prompts.
        /// </summary>
        [DispId(343)]
        bool DisplayAlerts {
            // LCIDConversion(0) makes the marshaler pass the thread's locale id as the first
            // unmanaged argument.
            [DispId(343), MethodImpl(MethodImplOptions.InternalCall), LCIDConversion(0)]
            get;
            [DispId(343), MethodImpl(MethodImplOptions.InternalCall), LCIDConversion(0)]
            [param: In]
            set;
        }

        [DispId(302), MethodImpl(MethodImplOptions.InternalCall)]
        void Quit();

        /// <summary>
        /// While Visible is false, Excel runs without a window.
        /// </summary>
        [DispId(558)]
        bool Visible {
            [DispId(558), MethodImpl(MethodImplOptions.InternalCall), LCIDConversion(0)]
            get;
            [DispId(558), MethodImpl(MethodImplOptions.InternalCall), LCIDConversion(0)]
            [param: In]
            set;
        }

        [DispId(572)]
        Workbooks Workbooks {
            [DispId(572), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
