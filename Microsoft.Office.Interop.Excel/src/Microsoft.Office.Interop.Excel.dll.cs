/*
 * Declares COM interop interfaces for an Excel worksheet and range, matched to the COM types by
 * their GUIDs, so a worksheet's columns, used range and a cell-addressed range can be read as
 * Range interfaces.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("000208D8-0000-0000-C000-000000000046"), TypeIdentifier]
    [ComImport]
    public interface _Worksheet
    {
        [DispId(0xf1)]
        Range Columns { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0xf1)] get; }

        /// <summary>
        /// Indexer exposed under the name Range; both cell arguments cross as VARIANTs, and Cell2
        /// may be omitted.
        /// </summary>
        [DispId(0xc5), IndexerName("Range")]
        Range this[[In, MarshalAs(UnmanagedType.Struct)] object Cell1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Cell2] { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc5)] get; }

        /// <summary>
        /// LCIDConversion(0) inserts a locale ID as the call's first argument.
        /// </summary>
        [DispId(0x19c)]
        Range UsedRange { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19c), LCIDConversion(0)] get; }
    }

    /// <summary>
    /// Embedded COM interface for the Excel Range type; no member of it is called here.
    /// </summary>
    [Guid("00020846-0000-0000-C000-000000000046"), TypeIdentifier]
    [ComImport]
    public interface Range
    {
    }
}
