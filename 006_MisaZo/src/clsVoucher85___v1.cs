/*
 * Declares a hidden COM interface whose members the runtime forwards to a COM object, matching the
 * GUID and each member's DispId rather than names.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace MisaZo
{
    [ComImport]
    [Guid("83E75C77-BA96-4FC8-84C7-965DCAC03C33")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface clsVoucher85___v1
    {
        /// <summary>
        /// Modal travels as a VARIANT by reference, so the COM side may write a value back into the
        /// caller's object; omitted arguments take the listed defaults, such as Modal 1 and bToggle
        /// true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        bool ShowWindow(
            [Optional, DefaultParameterValue(1)] [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Modal,
            [Optional] [In] [MarshalAs(UnmanagedType.BStr)] string sSubID,
            [Optional, DefaultParameterValue("")] [In, MarshalAs(UnmanagedType.BStr)] string sBillNo,
            [Optional, DefaultParameterValue(true)] [In] bool bToggle,
            [Optional, DefaultParameterValue("")] [In, MarshalAs(UnmanagedType.BStr)] string svt_id);

        /// <summary>
        /// The getter and setter share one DispId, and the string crosses as a BSTR both ways.
        /// </summary>
        [DispId(1745027073)]
        string Token { [DispId(1745027073), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027073), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        bool ShowWindow1();
    }
}
