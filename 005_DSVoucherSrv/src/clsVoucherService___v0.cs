/*
 * Describes the full hidden COM interface of the voucher service as one ordered member list. It
 * holds the methods of _clsVoucherService interleaved with read-write settings, a read-only
 * status, a token and a two-argument indexer. It shares its GUID with clsVoucherService, so both
 * name the same COM interface. Calls through the vtable bind by slot, so the order here must match
 * the native layout; adding or moving a member shifts every slot after it.
 */
namespace DSVoucherSrv
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("891E81C7-5F8A-4011-B1A4-F87B3BE6E7A8"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface clsVoucherService___v0
    {
        /// <summary>
        /// Each property repeats the DispId on both accessors, so a get and a set through IDispatch
        /// reach the same member.
        /// </summary>
        [DispId(0x40030006)]
        int Version { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030006)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030006)] [param: In] set; }
        [DispId(0x40030030)]
        string m_sPrintEntir { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030030)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030030)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// The callback crosses as an IDispatch pointer, so only a value that exposes IDispatch can
        /// be marshalled into it.
        /// </summary>
        [DispId(0x40030033)]
        object CallBackObject { [DispId(0x40030033), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [DispId(0x40030033), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x40030035)]
        string LogoPictureDataString { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030035)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x40030035), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x40030037)]
        bool m_InvokSortObjectSwitch { [DispId(0x40030037), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030037)] [param: In] set; }
        [DispId(0x40030038)]
        bool m_BodyChineseData { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40030038)] get; [DispId(0x40030038), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// C# reads the cells as service[row, col], and IndexerName gives them the COM name
        /// bodyText. With only a getter, cells cannot be set through this member. Col is a VARIANT,
        /// so it may carry any COM value type.
        /// </summary>
        [DispId(0x68020003), IndexerName("bodyText")]
        object this[[In] int Row, [MarshalAs(UnmanagedType.Struct), In] object Col] { [DispId(0x68020003), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        clsItemState ItemState([Out, In, MarshalAs(UnmanagedType.Struct)] ref object Index, [In] int section);
        [DispId(0x68020002), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_TotalText([MarshalAs(UnmanagedType.Struct), In] object Col);
        [DispId(0x60020010), MethodImpl(MethodImplOptions.InternalCall)]
        bool setVoucherDataXML([In, Out, MarshalAs(UnmanagedType.Struct)] ref object oDOmHead, [Out, MarshalAs(UnmanagedType.Struct), In] ref object oDomBody);
        [DispId(0x60020018), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetChineseFieldNameMap([In, MarshalAs(UnmanagedType.BStr)] string sChineseFieldName);
        /// <summary>
        /// The optional bHorzTile lets callers pass just the first three arguments, in which case
        /// false is sent.
        /// </summary>
        [DispId(0x6002001D), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object PreParePrint([In] int vtId, [MarshalAs(UnmanagedType.BStr), Out, In] ref string sStyle, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sData, [Optional, DefaultParameterValue(false), In] bool bHorzTile);
        [DispId(0x68020001), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_headerText([MarshalAs(UnmanagedType.Struct), In] object Index);
        [DispId(0x60020021), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object PrintVoucher([In] int vtId, [Optional, In, DefaultParameterValue(true)] bool bShowPrintViewDlg, [Optional, In, DefaultParameterValue(false)] bool bHorzTile, [In, Optional, DefaultParameterValue(false)] bool DisableOutput);
        [DispId(0x60020022), MethodImpl(MethodImplOptions.InternalCall)]
        void UnInitialise();
        /// <summary>
        /// Both strings default to empty and travel in and out as BSTRs, so their values after the
        /// call may differ from those passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020023)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetCustomerInfo([In, Optional, DefaultParameterValue(""), Out, MarshalAs(UnmanagedType.BStr)] ref string sType, [Optional, DefaultParameterValue(""), Out, MarshalAs(UnmanagedType.BStr), In] ref string sTemplateID);
        /// <summary>
        /// No setter is declared, so the status can only be read through this interface.
        /// </summary>
        [DispId(0x68020000)]
        VoucherStatusConstants VoucherStatus { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020000)] get; }
        /// <summary>
        /// Token is listed only on this interface and not on _clsVoucherService, so callers holding
        /// that narrower interface cannot reach it.
        /// </summary>
        [DispId(0x68020024)]
        string Token { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020024)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68020024), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x60020025), MethodImpl(MethodImplOptions.InternalCall)]
        void ClearCache();
    }
}
