/*
 * Declares the creatable COM class that implements the font interface. It has no managed code, so
 * each call goes to the registered native object that matches the class GUID.
 */
namespace DSVoucherSrv
{
    using stdole;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("9A5D18D5-C803-4FB8-884B-19C8AF1922A6"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class clsFontClass : _clsFont, clsFont
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
        public virtual extern void SetFont([MarshalAs(UnmanagedType.Interface), In] StdFont font);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        public virtual extern void SetFontColor([In] int clrForecolor);
    }
}
