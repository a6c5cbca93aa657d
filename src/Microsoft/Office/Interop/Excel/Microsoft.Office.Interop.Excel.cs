/*
 * Declares Excel's COM interfaces and one enum by their type-library GUIDs, so managed code can
 * call Excel through COM. Workbooks.Add yields a _Workbook, whose Worksheets property returns a
 * Sheets collection that is indexed for single sheets. SaveCopyAs and the Saved flag act on that
 * same workbook object.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport, TypeIdentifier]
    [Guid("000208D7-0000-0000-C000-000000000046")]
    public interface Sheets : IEnumerable
    {
        [IndexerName("_Default")]
        [DispId(0)]
        object this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
    }

    [ComImport, DefaultMember("_Default")]
    [Guid("000208DB-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface Workbooks : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(181)]
        [LCIDConversion(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Workbook Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Template);
    }

    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlWBATemplate")]
    public enum XlWBATemplate : int
    {
        xlWBATChart = -4109,
        xlWBATExcel4IntlMacroSheet = 4,
        xlWBATExcel4MacroSheet = 3,
        xlWBATWorksheet = -4167
    }

    [TypeIdentifier(), ComImport]
    [Guid("000208DA-0000-0000-C000-000000000046")]
    public interface _Workbook
    {
        [LCIDConversion(1)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(175)]
        void SaveCopyAs([In, Optional, MarshalAs(UnmanagedType.Struct)] object Filename);

        [DispId(298)]
        bool Saved
        {
            // LCIDConversion(0) puts the locale ID first in the unmanaged call, ahead of the
            // value.
            [MethodImpl(MethodImplOptions.InternalCall), LCIDConversion(0), DispId(298)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(298), LCIDConversion(0)]
            [param: In]
            set;
        }

        [DispId(494)]
        Sheets Worksheets
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(494)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
