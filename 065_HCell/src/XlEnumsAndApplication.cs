/*
 * Declares managed views of a spreadsheet COM component: integer enums whose values cross the COM
 * boundary as plain ints, an IDispatch event interface with matching delegates, and the
 * _Application interface whose calls the runtime forwards to the component. No member here has a
 * body, so every call runs on the COM object behind a runtime-callable wrapper. Enum values,
 * DispIds, GUIDs and member order form the contract with that component, and editing any of them
 * changes which member or value the other side sees. Signatures also use the Range and
 * XlReferenceStyle types from the same namespace.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace HCell
{
    /// <summary>
    /// Has no member with value 0, so default(XlSortMethod), or an unassigned field of this type,
    /// holds 0 and matches no named value; the same holds for every enum in this file except
    /// XlYesNoGuess.
    /// </summary>
    public enum XlSortMethod
    {
        xlPinYin = 1,
        xlStroke = 2,
    }

    public enum XlSortOrder
    {
        xlAscending = 1,
        xlDescending = 2,
    }

    public enum XlSortOrientation
    {
        /// <summary>
        /// Declaration order does not set the values: xlSortRows is 2 and xlSortColumns is 1, so
        /// code that casts or compares raw ints must use these numbers, not member positions.
        /// </summary>
        xlSortRows = 2,
        xlSortColumns = 1,
    }

    /// <summary>
    /// The values 1, 2, 4 and 16 are distinct single bits, so OR-ing two gives an unambiguous int
    /// such as xlNumbers | xlTextValues = 3; without a [Flags] attribute, ToString on that value
    /// prints "3" rather than member names.
    /// </summary>
    public enum XlSpecialCellsValue
    {
        xlErrors = 16,
        xlLogical = 4,
        xlNumbers = 1,
        xlTextValues = 2,
    }

    public enum XlTextParsingType
    {
        xlDelimited = 1,
        xlFixedWidth = 2,
    }

    public enum XlTextQualifier
    {
        xlTextQualifierDoubleQuote = 1,
        /// <summary>
        /// xlTextQualifierNone has the same value as xlUnderlineStyleNone below, so a raw int alone
        /// cannot tell which enum it came from; keep values typed when passing them around.
        /// </summary>
        xlTextQualifierNone = -4142,
        xlTextQualifierSingleQuote = 2,
    }

    public enum XlTrendlineType
    {
        xlExponential = 5,
        xlLinear = -4132,
        xlLogarithmic = -4133,
        xlMovingAvg = 6,
        xlPolynomial = 3,
        xlPower = 4,
    }

    public enum XlUnderlineStyle
    {
        xlUnderlineStyleDouble = -4119,
        xlUnderlineStyleDoubleAccounting = 5,
        xlUnderlineStyleNone = -4142,
        xlUnderlineStyleSingle = 2,
        xlUnderlineStyleSingleAccounting = 4,
    }

    public enum XlVAlign
    {
        xlVAlignBottom = -4107,
        xlVAlignCenter = -4108,
        xlVAlignDistributed = -4117,
        xlVAlignJustify = -4130,
        xlVAlignTop = -4160,
    }

    public enum XlWindowState
    {
        xlMaximized = -4137,
        xlMinimized = -4140,
    }

    public enum XlWindowView
    {
        xlNormalView = 1,
        xlPageBreakPreview = 2,
    }

    public enum XlYesNoGuess
    {
        /// <summary>
        /// xlGuess is 0, so it is default(XlYesNoGuess) and the value an unassigned field of this
        /// type takes.
        /// </summary>
        xlGuess = 0,
        xlNo = 2,
        xlYes = 1,
    }

    /// <summary>
    /// Dispatch-only event interface: the component raises LButtonDown and KeyDown by DispId 1 and
    /// 2, so those numbers, not the method names, bind each event to its handler. PreserveSig maps
    /// each signature as written instead of turning a failing HRESULT into an exception.
    /// </summary>
    [ComImport, Guid("0E020949-EBED-44B9-8172-CC2965CD5096"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DIHNexcelObjectEvents
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void LButtonDown([In] uint flags, [In] int ptx, [In] int pty);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void KeyDown([In] uint nchar, [In] uint repcnt, [In] uint flags);
    }

    /// <summary>
    /// Parameters match KeyDown above in order and type, so a handler of this delegate receives
    /// that event's arguments unchanged; ComVisible(false) keeps the delegate out of what COM
    /// clients see.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DIHNexcelObjectEvents_KeyDownEventHandler([In] uint nchar, [In] uint repcnt, [In] uint flags);

    /// <summary>
    /// Matches LButtonDown's signature in the same way; flags is unsigned while the two coordinates
    /// are signed ints, so negative positions pass through intact.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DIHNexcelObjectEvents_LButtonDownEventHandler([In] uint flags, [In] int ptx, [In] int pty);

    /// <summary>
    /// Flagged dual, so callers may bind through the vtable as well as through IDispatch:
    /// declaration order fixes each member's vtable slot, and inserting, removing or reordering a
    /// member shifts every later slot. DispIds must also stay fixed for late-bound calls. With no
    /// InterfaceType attribute, the runtime treats a ComImport interface as dual by default.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("A102A979-1E8E-4EEA-93C0-F78309C01E6A")]
    public interface _Application
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        void Quit();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2d)]
        void InitEditorInfo([In, MarshalAs(UnmanagedType.BStr)] string pVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2e)]
        [return: MarshalAs(UnmanagedType.BStr)] string GetBookInfo([In, MarshalAs(UnmanagedType.BStr)] string strScope);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2f)]
        [return: MarshalAs(UnmanagedType.BStr)] string GetMacroTextInfo();
        /// <summary>
        /// DefaultParameterValue(true) makes bRun optional for C# callers, so
        /// SetMacroTextInfo(text) is the same call as SetMacroTextInfo(text, true).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x30)]
        void SetMacroTextInfo([In, MarshalAs(UnmanagedType.BStr)] string pVal, [In, Optional, DefaultParameterValue(true)] bool bRun);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x31)]
        [return: MarshalAs(UnmanagedType.IDispatch)] object CheckXObject([In, MarshalAs(UnmanagedType.BStr)] string bstring);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x32)]
        void Run([In, MarshalAs(UnmanagedType.BStr)] string actid);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x33)]
        void LockCommand([In, MarshalAs(UnmanagedType.BStr)] string actid, [In] bool isLock);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x34)]
        bool IsCommandLock([In, MarshalAs(UnmanagedType.BStr)] string actionID);
        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT, so ModuleData can
        /// be a boxed number, a string or a COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x35)]
        bool RegisterModule([In, MarshalAs(UnmanagedType.BStr)] string ModuleType, [In, MarshalAs(UnmanagedType.Struct)] object ModuleData);
        /// <summary>
        /// Takes and returns a plain double with no VARIANT wrapping, unlike ChDir and Kill below,
        /// whose object arguments go across as VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x36)]
        double InchesToPoints([In] double Inches);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x37)]
        bool ChDir([In, MarshalAs(UnmanagedType.Struct)] object cvarPathName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x38)]
        bool Kill([In, MarshalAs(UnmanagedType.Struct)] object varDeleteFilePathName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x39)]
        void Echo([In] bool varbEcho);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3a)]
        double CentimetersToPoints([In] double Centimeters);
        /// <summary>
        /// LCIDConversion(1) makes the runtime insert the current thread culture's LCID as
        /// unmanaged argument index 1, so the component receives (Name, lcid) while the managed
        /// signature shows only Name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3b), LCIDConversion(1)]
        [return: MarshalAs(UnmanagedType.Struct)] object Evaluate([In, MarshalAs(UnmanagedType.Struct)] object Name);
        /// <summary>
        /// The LCID goes in after both ListArray and ByRow; a C# caller that omits the optional
        /// ByRow passes Type.Missing in its place.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), LCIDConversion(2), DispId(60)]
        void AddCustomList([In, MarshalAs(UnmanagedType.Struct)] object ListArray, [In, MarshalAs(UnmanagedType.Struct), Optional] object ByRow);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3d), LCIDConversion(1)]
        void DeleteCustomList([In] int ListNum);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3e), LCIDConversion(1)]
        [return: MarshalAs(UnmanagedType.Struct)] object GetCustomListContents([In] int ListNum);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f), LCIDConversion(1)]
        int GetCustomListNum([In, MarshalAs(UnmanagedType.Struct)] object ListArray);
        /// <summary>
        /// Arg1 and Arg2 are required ranges and Arg3 to Arg30 are optional VARIANTs, so one call
        /// takes up to 30 ranges. LCIDConversion(30) puts the locale at zero-based index 30,
        /// straight after Arg30, so the unmanaged call always carries 31 arguments; a call with
        /// three ranges fills the other 27 optional slots with Type.Missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40), LCIDConversion(30)]
        [return: MarshalAs(UnmanagedType.Interface)] Range Intersect([In, MarshalAs(UnmanagedType.Interface)] Range Arg1, [In, MarshalAs(UnmanagedType.Interface)] Range Arg2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg3, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg4, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg5, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg6, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg7, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg8, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg9, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg10, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg11, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg12, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg13, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg14, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg15, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg16, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg17, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg18, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg19, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg20, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg21, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg22, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg23, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg24, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg25, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg26, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg27, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg28, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg29, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg30);
        /// <summary>
        /// Union has the same shape as Intersect: two required ranges, 28 optional VARIANTs and the
        /// LCID at index 30.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), LCIDConversion(30), DispId(0x41)]
        [return: MarshalAs(UnmanagedType.Interface)] Range Union([In, MarshalAs(UnmanagedType.Interface)] Range Arg1, [In, MarshalAs(UnmanagedType.Interface)] Range Arg2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg3, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg4, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg5, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg6, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg7, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg8, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg9, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg10, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg11, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg12, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg13, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg14, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg15, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg16, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg17, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg18, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg19, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg20, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg21, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg22, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg23, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg24, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg25, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg26, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg27, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg28, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg29, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Arg30);
        /// <summary>
        /// FromReferenceStyle is the only required typed argument; ComAliasName records its
        /// type-library name. LCIDConversion(5) places the locale after RelativeTo, the fifth
        /// parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), LCIDConversion(5), DispId(0x42)]
        [return: MarshalAs(UnmanagedType.Struct)] object ConvertFormula([In, MarshalAs(UnmanagedType.Struct)] object Formula, [In, ComAliasName("HCell.XlReferenceStyle")] XlReferenceStyle FromReferenceStyle, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ToReferenceStyle, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ToAbsolute, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RelativeTo);
        /// <summary>
        /// DispIds 0x1388 and 0x1389 (5000 and 5001) sit apart from the 0x10 to 0x42 block used by
        /// the other members; late-bound calls resolve by these numbers alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1388)]
        void ViewMode();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1389)]
        void UnViewMode();
    }
}
