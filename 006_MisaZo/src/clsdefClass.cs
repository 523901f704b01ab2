/*
 * Declares a creatable COM class that implements _clsdef and clsdef and exposes no class interface
 * of its own to COM. Each member is an extern call that the runtime forwards to the COM object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace MisaZo
{
    [ComImport]
    [Guid("61E26735-7D09-45A9-B494-6E1F09044144")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class clsdefClass : _clsdef, clsdef
    {
        [DispId(1073938440)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object get_tag();

        /// <summary>
        /// Accessors with the same DispId form the tag property: let assigns a VARIANT value, while
        /// set assigns an object reference, and both take the argument by reference.
        /// </summary>
        [DispId(1073938440)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_tag([In] [MarshalAs(UnmanagedType.Struct)] ref object tag);

        [DispId(1073938440)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_tag([In] [MarshalAs(UnmanagedType.Struct)] ref object tag);

        /// <summary>
        /// tag1 repeats the same get, let and set pattern under its own DispId.
        /// </summary>
        [DispId(1073938441)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object get_tag1();

        [DispId(1073938441)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_tag1([In] [MarshalAs(UnmanagedType.Struct)] ref object tag1);

        [DispId(1073938441)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_tag1([In] [MarshalAs(UnmanagedType.Struct)] ref object tag1);
    }
}
