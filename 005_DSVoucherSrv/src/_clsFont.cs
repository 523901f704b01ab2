/*
 * Declares the hidden dual COM interface that managed code uses to pass a font and a text colour
 * to the native font object. Each call is forwarded to COM and has no managed body.
 */
namespace DSVoucherSrv
{
    using stdole;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("C8CAE97E-0D7A-4756-B64F-51A12BDF9990")]
    public interface _clsFont
    {
        [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall)]
        void SetFont([MarshalAs(UnmanagedType.Interface), In] StdFont font);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        void SetFontColor([In] int clrForecolor);
    }
}
