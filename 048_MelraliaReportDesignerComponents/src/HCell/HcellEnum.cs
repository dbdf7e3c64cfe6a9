/*
 * Declares COM interop types in the HCell namespace for a workbook automation server.
 * Workbooks.Open returns a Workbook, and _Workbook exposes SaveAs and its Worksheets collection,
 * whose default indexer returns items as late-bound IDispatch objects. TypeIdentifier marks each
 * type for type equivalence, so these local declarations are matched to the COM types by GUID or
 * by their scope and name pair, not by assembly. Members are reached by DispId, and the two enums
 * supply the integer constants that the SaveAs parameters take.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace HCell
{
    [ComImport, TypeIdentifier, Guid("B0043474-C8F7-416C-B163-D39FF10CE3D9"), DefaultMember("_Default")]
    public interface Workbooks : IEnumerable
    {
        /// <summary>
        /// Only Filename is required; every other argument is marshalled as a VARIANT and marked
        /// Optional, so C# callers may leave it out and the compiler then passes Type.Missing.
        /// </summary>
        [DispId(0x2710)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Workbook Open([In][MarshalAs(UnmanagedType.Struct)] object Filename, [In][Optional][MarshalAs(UnmanagedType.Struct)] object UpdateLinks, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ReadOnly, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Format, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Password, [In][Optional][MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [In][Optional][MarshalAs(UnmanagedType.Struct)] object IgnoreReadOnlyRecommended, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Origin, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Delimiter, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Editable, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Notify, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Converter, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AddToMru, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Local, [In][Optional][MarshalAs(UnmanagedType.Struct)] object CorruptLoad);
    }

	[ComImport, Guid("B10BFC68-FD68-4FE1-A118-4727362B3E6F"), TypeIdentifier]
    public interface _Workbook
    {
        /// <summary>
        /// LCIDConversion(12) makes the runtime insert the caller's locale identifier as the
        /// unmanaged argument at index 12, right after the twelve declared parameters; if
        /// AccessMode is omitted it becomes xlNoChange, which is 1.
        /// </summary>
        [DispId(8), LCIDConversion(12)]
        void SaveAs([In][Optional][MarshalAs(UnmanagedType.Struct)] object Filename, [In][Optional][MarshalAs(UnmanagedType.Struct)] object FileFormat, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Password, [In][Optional][MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ReadOnlyRecommended, [In][Optional][MarshalAs(UnmanagedType.Struct)] object CreateBackup, [In][Optional, DefaultParameterValue(XlSaveAsAccessMode.xlNoChange)] XlSaveAsAccessMode AccessMode, [Optional, In, MarshalAs(UnmanagedType.Struct)] object ConflictResolution, [Optional, In, MarshalAs(UnmanagedType.Struct)] object AddToMru, [Optional, MarshalAs(UnmanagedType.Struct), In] object TextCodepage, [Optional, MarshalAs(UnmanagedType.Struct), In] object TextVisualLayout, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Local);
        [DispId(6)]
        Worksheets Worksheets { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("C001508C-C723-4C48-83E5-2521DFEFFD94"), TypeIdentifier]
    public interface Worksheets : IEnumerable
    {
        /// <summary>
        /// DispId 0 makes this indexer the default member; Index travels as a VARIANT, and the
        /// result comes back as an IDispatch object that callers must cast or use late-bound.
        /// </summary>
        [DispId(0), IndexerName("_Default")]
        object this[[In][MarshalAs(UnmanagedType.Struct)] object Index] { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }

    /// <summary>
    /// Values are explicit, so declaration order means nothing here: xlNoChange is 1 although it is
    /// listed second.
    /// </summary>
    [TypeIdentifier("a800f60d-44af-4b2a-b3f9-de5214f2466d", "HCell.XlSaveAsAccessMode")]
    public enum XlSaveAsAccessMode
    {
        xlExclusive = 3,
        xlNoChange = 1,
        xlShared = 2
    }

    /// <summary>
    /// Every value is set explicitly and several are negative, so members are not positions and
    /// cannot index an array.
    /// </summary>
    [TypeIdentifier("a800f60d-44af-4b2a-b3f9-de5214f2466d", "HCell.XlFileFormat")]
    public enum XlFileFormat
    {
        xlCSV = 6,
        xlExcel9795 = 0x2b,
        xlHtml = 0x2c,
        xlNexcel1 = -2003,
        xlNormal = -4143,
        xlText = -4158
    }
}
