/*
 * Declares the hidden dual COM interface of the voucher service. Managed callers reach the native
 * object's methods either through IDispatch, using the DispId on each member, or through the
 * vtable. Member order must match the native interface, since vtable calls bind by slot and moving
 * a declaration would call the wrong method. clsVoucherServiceClass repeats these members with the
 * same DispIds.
 */
namespace DSVoucherSrv
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("95985439-7FC7-4B5C-8E2D-2512C5994E0A"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _clsVoucherService
    {
        /// <summary>
        /// Index travels as a VARIANT by reference, so the native side may replace it and the
        /// caller sees the new value after the call.
        /// </summary>
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        clsItemState ItemState([MarshalAs(UnmanagedType.Struct), Out, In] ref object Index, [In] int section);
        /// <summary>
        /// SpecialName with a get_ name marks the getter of a COM property that takes an argument,
        /// which C# can only express as a plain method.
        /// </summary>
        [DispId(0x68020002), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_TotalText([MarshalAs(UnmanagedType.Struct), In] object Col);
        [DispId(0x60020010), MethodImpl(MethodImplOptions.InternalCall)]
        bool setVoucherDataXML([MarshalAs(UnmanagedType.Struct), In, Out] ref object oDOmHead, [MarshalAs(UnmanagedType.Struct), In, Out] ref object oDomBody);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020018)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetChineseFieldNameMap([In, MarshalAs(UnmanagedType.BStr)] string sChineseFieldName);
        [DispId(0x6002001D), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object PreParePrint([In] int vtId, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sStyle, [In, MarshalAs(UnmanagedType.BStr), Out] ref string sData, [Optional, DefaultParameterValue(false), In] bool bHorzTile);
        [DispId(0x68020001), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_headerText([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// The optional flags let C# callers omit them, so PrintVoucher(5) is sent as
        /// PrintVoucher(5, true, false, false).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020021)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object PrintVoucher([In] int vtId, [Optional, In, DefaultParameterValue(true)] bool bShowPrintViewDlg, [In, Optional, DefaultParameterValue(false)] bool bHorzTile, [In, Optional, DefaultParameterValue(false)] bool DisableOutput);
        [DispId(0x60020022), MethodImpl(MethodImplOptions.InternalCall)]
        void UnInitialise();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020023)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetCustomerInfo([Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), Out, In] ref string sType, [Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), Out, In] ref string sTemplateID);
        [DispId(0x60020025), MethodImpl(MethodImplOptions.InternalCall)]
        void ClearCache();
    }
}
