/*
 * Declares the native voucher service class for managed use. It carries no code: COM routes each
 * extern method to the registered object by its DispId, which must equal the one on
 * _clsVoucherService. Callers normally hold it through clsVoucherService, which adds the event
 * interface, so one object serves both method calls and events.
 */
namespace DSVoucherSrv
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComSourceInterfaces takes a list of interface names, each ended by a null, and names the
    /// interface whose events this class raises. ClassInterfaceType.None means no class interface
    /// is generated, so the object is reached only through the interfaces it lists.
    /// </summary>
    [ComImport, ComSourceInterfaces("DSVoucherSrv.__clsVoucherService\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("D850F36A-C745-46FE-B3A0-7C20074310A3")]
    public class clsVoucherServiceClass : _clsVoucherService, clsVoucherService, __clsVoucherService_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern clsItemState ItemState([In, Out, MarshalAs(UnmanagedType.Struct)] ref object Index, [In] int section);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68020002)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_TotalText([In, MarshalAs(UnmanagedType.Struct)] object Col);
        /// <summary>
        /// Both arguments are VARIANTs passed by reference, so the native side can replace either
        /// object; read them again after the call instead of keeping the earlier references.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)]
        public virtual extern bool setVoucherDataXML([In, Out, MarshalAs(UnmanagedType.Struct)] ref object oDOmHead, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object oDomBody);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020018)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetChineseFieldNameMap([In, MarshalAs(UnmanagedType.BStr)] string sChineseFieldName);
        /// <summary>
        /// sStyle and sData are BSTRs passed in and out, so their values after the call may differ
        /// from what was passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001D)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object PreParePrint([In] int vtId, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sStyle, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sData, [Optional, In, DefaultParameterValue(false)] bool bHorzTile);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68020001)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_headerText([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020021)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object PrintVoucher([In] int vtId, [Optional, In, DefaultParameterValue(true)] bool bShowPrintViewDlg, [Optional, In, DefaultParameterValue(false)] bool bHorzTile, [Optional, In, DefaultParameterValue(false)] bool DisableOutput);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020022)]
        public virtual extern void UnInitialise();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020023)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetCustomerInfo([In, Out, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] ref string sType, [In, Out, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] ref string sTemplateID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020025)]
        public virtual extern void ClearCache();
    }
}
