/*
 * Gives .NET code typed access to native COM objects. Each ...Class type is a creatable COM class
 * found by its own Guid, and each underscore interface lists the members reached through it. Every
 * member is an extern InternalCall declaration with no managed body, so a call goes to the
 * runtime's COM wrapper, which finds the interface on the native object by its Guid and forwards
 * the call there. Arguments are marshaled as their attributes say: Struct means a VARIANT, BStr a
 * COM string, and IDispatch or Interface a COM pointer. State lives in the native objects; nothing
 * here stores data or enforces an order of calls.
 */
namespace MisaZo
{
    /// <summary>
    /// FDual with FDispatchable marks an interface that can be called both through its vtable and
    /// through IDispatch, FHidden keeps it out of object browsers, and FNonExtensible says the
    /// object adds no dispatch members at run time. Member order in a ComImport interface fixes
    /// vtable slots, so members here and in the interfaces below must not be reordered, inserted or
    /// removed.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.Guid("606860DF-3581-495F-9A7A-C6ADF85FBBED")]
    public interface _clsFixedLabeStates
    {
        /// <summary>
        /// Takes another object through its clsFixedLabeStates interface as a COM pointer. The
        /// result is a VARIANT unboxed to object, and an empty VARIANT comes back as null. A
        /// failing HRESULT from this or any other member here is raised as an exception rather than
        /// returned.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809346)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object CopyClsFixedLabelFrom([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] clsFixedLabeStates src);
    }

    /// <summary>
    /// Holds only the six ITracker_ members. clsRectTrackerClass declares the same six with the
    /// same DispIds, so a call through this interface and a call on the class reach the same native
    /// method.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.Guid("B8C873D5-0D53-4E0A-A272-BD753488C852")]
    public interface _clsRectTracker
    {
        /// <summary>
        /// Takes no arguments and returns nothing, so the caller gets nothing back beyond success
        /// or an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809351)]
        void ITracker_FocusStart();

        /// <summary>
        /// picDraw goes in as an IDispatch pointer. Because it is In/Out by ref, the native side
        /// may hand back a different object, and that object replaces the caller's variable after
        /// the call. A null goes across as a null pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809352)]
        void ITracker_FocusShow([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object picDraw);

        /// <summary>
        /// Uses the same contract as ITracker_FocusShow. The caller's variable can be replaced on
        /// return, so a caller holding a second reference to the same surface must not assume the
        /// two still match.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809353)]
        void ITracker_FocusHide([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object picDraw);

        /// <summary>
        /// nDot is a 16-bit short and X and Y are 32-bit floats, all passed by value. An int such
        /// as 3 must be cast to short, because C# won't narrow it implicitly, and values outside
        /// -32768 to 32767 wrap or throw depending on checked context.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809354)]
        void ITracker_FocusResize([global::System.Runtime.InteropServices.In] short nDot, [global::System.Runtime.InteropServices.In] float X, [global::System.Runtime.InteropServices.In] float Y);

        /// <summary>
        /// Both offsets go by value as 32-bit floats. A double computed by the caller must be cast,
        /// which rounds it; for example, 0.1 becomes about 0.100000001.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809355)]
        void ITracker_FocusMove([global::System.Runtime.InteropServices.In] float xOff, [global::System.Runtime.InteropServices.In] float yOff);

        /// <summary>
        /// The six ITracker_ members carry DispIds that rise by one in declaration order, from
        /// 1610809351 to 1610809356. Late-bound callers pick a method by this number alone, so a
        /// new member must not reuse any of them.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809356)]
        void ITracker_FocusEnd();
    }

    /// <summary>
    /// Pairs an ID property with XML load and save. The three ID accessors share one DispId, which
    /// makes them a single COM property: get_ID reads it, let_ID assigns by value (property put)
    /// and set_ID assigns by reference (property putref).
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.Guid("6D790942-E920-414F-BE5C-3D57B0D27C53")]
    public interface _clsTableState
    {
        /// <summary>
        /// Returns the property as a VARIANT unboxed to object. A string, number or COM object
        /// comes back as the matching .NET type, and an empty VARIANT comes back as null, so
        /// callers must check the runtime type before casting.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(1073938432)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get_ID();

        /// <summary>
        /// The ref makes ID cross as a pointer to a VARIANT. Because it is marked In only, nothing
        /// is copied back, and the caller's variable keeps its value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(1073938432)]
        void let_ID([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object ID);

        /// <summary>
        /// Passes ID exactly as let_ID does, but as the by-reference form of the same property.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(1073938432)]
        void set_ID([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object ID);

        /// <summary>
        /// Hands an MSXML DOM node to the native object as a COM interface pointer, in one
        /// direction only. The result returns as a VARIANT in object, and its type is set by the
        /// native method.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809344)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object LoadFormXMLNode([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::MSXML2.IXMLDOMNode node);

        /// <summary>
        /// Unlike LoadFormXMLNode, node is In/Out by ref. After the call the caller's variable may
        /// point to a different IXMLDOMNode than the one passed, so code that also keeps the old
        /// reference should reread the variable.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809345)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object SaveToXMLNode([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::MSXML2.IXMLDOMNode node);
    }

    /// <summary>
    /// Exchanges template data as text: SavaXamlInfo returns a string and ParseXamlInfo takes one,
    /// both marshaled as BSTRs. Their DispIds also appear on members of other interfaces here,
    /// which works because a DispId only has to be unique within one interface.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.Guid("40249287-D3B8-4E92-A249-FF7DD5349ECF")]
    public interface _clsTemplState
    {
        /// <summary>
        /// The native BSTR becomes a .NET string, and the marshaler frees the native buffer. A null
        /// BSTR comes back as null, not as an empty string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809345)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string SavaXamlInfo();

        /// <summary>
        /// xaml is copied into a new BSTR for the call, so the native side cannot change the
        /// caller's string, and passing null sends a null BSTR. The VARIANT result is unboxed to
        /// object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809346)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object ParseXamlInfo([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string xaml);
    }

    /// <summary>
    /// Declares ShowWindow with optional arguments and a parameterless ShowWindow1. Each returns a
    /// bool converted from the COM boolean the native side reports.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.Guid("4A0C2091-F339-453D-BBC6-38342EC83739")]
    public interface _clsVoucher85
    {
        /// <summary>
        /// Modal is an In/Out VARIANT by ref with a recorded default of 1, so the native method can
        /// write a new value into the caller's variable. sSubID is optional with no recorded
        /// default, sBillNo and svt_id default to empty strings, and bToggle defaults to true.
        /// Example: ShowWindow(ref modal, "S1") sends modal, "S1", an empty sBillNo, true and an
        /// empty svt_id.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809344)]
        bool ShowWindow([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.DefaultParameterValue(1)][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Modal, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sSubID, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sBillNo = "", [global::System.Runtime.InteropServices.In] bool bToggle = true, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string svt_id = "");

        /// <summary>
        /// Takes no arguments and reports its outcome only through the bool result. A failing
        /// HRESULT raises an exception instead of returning false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809346)]
        bool ShowWindow1();
    }

    /// <summary>
    /// Holds two VARIANT properties, tag and tag1, each with get, let and set accessors under its
    /// own shared DispId. No creatable class in this namespace lists _clsdef, so code reaches it by
    /// casting a COM object to it. The cast queries the object for this Guid and throws
    /// InvalidCastException if the object does not support it.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.Guid("60B339D3-4CCB-492C-8CFC-20FB8918545A")]
    public interface _clsdef
    {
        /// <summary>
        /// Reads tag as object: an empty VARIANT arrives as null and a COM object arrives as a
        /// runtime wrapper, so check the type before use.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(1073938440)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get_tag();

        /// <summary>
        /// Assigns tag by value through a VARIANT pointer. Because it is In only, the caller's
        /// variable is left as it was.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(1073938440)]
        void let_tag([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object tag);

        /// <summary>
        /// Gives the by-reference form of tag. It shares DispId 1073938440 with get_tag and
        /// let_tag, and changing that number on one accessor without the others would split them
        /// into different properties.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(1073938440)]
        void set_tag([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object tag);

        /// <summary>
        /// Reads tag1, whose accessors use their own DispId, 1073938441, so it is a separate
        /// property from tag as far as dispatch is concerned.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(1073938441)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get_tag1();

        /// <summary>
        /// Assigns tag1 by value through a VARIANT pointer; the caller's variable is not written
        /// back.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(1073938441)]
        void let_tag1([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object tag1);

        /// <summary>
        /// Gives the by-reference form of tag1, under the same DispId as get_tag1 and let_tag1.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(1073938441)]
        void set_tag1([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object tag1);
    }

    /// <summary>
    /// This is the creatable COM class, found by its own Guid. ClassInterfaceType.None means no
    /// class interface is generated, so members are reached through the interfaces listed here.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("E2CF59DE-0806-44A4-809B-D4EEBE40DF37")]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class clsFixedLabeStatesClass : _clsFixedLabeStates, clsFixedLabeStates
    {
        /// <summary>
        /// Repeats the interface method with the same DispId so it can be called on an instance
        /// directly. The call still goes to the native object. Because this class implements
        /// clsFixedLabeStates, another instance of it can be passed as src.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809346)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public extern virtual object CopyClsFixedLabelFrom([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] clsFixedLabeStates src);
    }

    /// <summary>
    /// Creates the native tracker by this Guid. It implements _clsRectTracker, clsRectTracker and
    /// _ITracker, so one instance can be cast to any of the three. Besides the six ITracker_
    /// members, it declares drawing, hit-test, mouse, geometry and drawn-object members, and none
    /// of those carry a DispId attribute here.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.Guid("257F64A0-5CC9-4AE7-9471-D69C7B51B73C")]
    public class clsRectTrackerClass : _clsRectTracker, clsRectTracker, _ITracker
    {
        /// <summary>
        /// Matches _clsRectTracker.ITracker_FocusStart by name, signature and DispId, which is how
        /// the class supplies that interface member.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809351)]
        public extern virtual void ITracker_FocusStart();

        /// <summary>
        /// picDraw is In/Out by ref, as in the interface, so the caller's variable may be replaced
        /// when the call returns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809352)]
        public extern virtual void ITracker_FocusShow([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object picDraw);

        /// <summary>
        /// Follows the same marshaling as ITracker_FocusShow: IDispatch by ref, with the caller's
        /// variable open to replacement.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809353)]
        public extern virtual void ITracker_FocusHide([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object picDraw);

        /// <summary>
        /// Passes a short and two floats by value with DispId 1610809354, matching the interface
        /// member slot for slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809354)]
        public extern virtual void ITracker_FocusResize([global::System.Runtime.InteropServices.In] short nDot, [global::System.Runtime.InteropServices.In] float X, [global::System.Runtime.InteropServices.In] float Y);

        /// <summary>
        /// Passes two floats by value; a double argument must be cast to float first.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809355)]
        public extern virtual void ITracker_FocusMove([global::System.Runtime.InteropServices.In] float xOff, [global::System.Runtime.InteropServices.In] float yOff);

        /// <summary>
        /// Carries the last DispId of the ITracker_ run, 1610809356.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809356)]
        public extern virtual void ITracker_FocusEnd();

        /// <summary>
        /// picDraw, clrInside and clrOutSide are all In/Out by ref, so the native side can write
        /// back to all three caller variables. The recorded defaults are false for bMul, 0 for
        /// clrInside and 16777215 for clrOutSide. Both colour arguments are 32-bit ints, so any
        /// value written back stays in that range.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void Draw([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object picDraw, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool bMul, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.DefaultParameterValue(0)] ref int clrInside, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.DefaultParameterValue(16777215)] ref int clrOutSide);

        /// <summary>
        /// Declared without the ITracker_ prefix and without a DispId, as a member separate from
        /// ITracker_FocusStart; the declarations give no link between the two.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void FocusStart();

        /// <summary>
        /// picDraw is an In/Out IDispatch by ref, so the caller must pass a variable it is prepared
        /// to see replaced.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void FocusShow([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object picDraw);

        /// <summary>
        /// Uses the same marshaling as FocusShow: the caller's picDraw variable may hold a
        /// different object afterwards.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void FocusHide([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object picDraw);

        /// <summary>
        /// Takes the same types as ITracker_FocusResize, a short and two floats, all by value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void FocusResize([global::System.Runtime.InteropServices.In] short nDot, [global::System.Runtime.InteropServices.In] float xNewPos, [global::System.Runtime.InteropServices.In] float yNewPos);

        /// <summary>
        /// Passes both offsets by value as floats; nothing is written back.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void FocusMove([global::System.Runtime.InteropServices.In] float xOff, [global::System.Runtime.InteropServices.In] float yOff);

        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void FocusEnd();

        /// <summary>
        /// Returns a 16-bit short for a point given as two floats. That is the same type as the
        /// nDot argument of FocusResize, so a value returned here can be passed there without a
        /// cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual short HitTest([global::System.Runtime.InteropServices.In] float X, [global::System.Runtime.InteropServices.In] float Y);

        /// <summary>
        /// Returns a bool, converted from the COM boolean, for a point in the same float form as
        /// HitTest.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual bool InTest([global::System.Runtime.InteropServices.In] float X, [global::System.Runtime.InteropServices.In] float Y);

        /// <summary>
        /// Button and Shift are shorts and X and Y are floats, all by value. picDraw is In/Out by
        /// ref, so it must be a local or a field, because C# cannot pass a property by ref.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void MouseDown([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object picDraw, [global::System.Runtime.InteropServices.In] short Button, [global::System.Runtime.InteropServices.In] short Shift, [global::System.Runtime.InteropServices.In] float X, [global::System.Runtime.InteropServices.In] float Y);

        /// <summary>
        /// Takes the same parameter list as MouseDown; the caller's picDraw variable may be
        /// replaced on return.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void MouseMove([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object picDraw, [global::System.Runtime.InteropServices.In] short Button, [global::System.Runtime.InteropServices.In] short Shift, [global::System.Runtime.InteropServices.In] float X, [global::System.Runtime.InteropServices.In] float Y);

        /// <summary>
        /// Takes the same parameter list as MouseDown and MouseMove.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void MouseUp([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object picDraw, [global::System.Runtime.InteropServices.In] short Button, [global::System.Runtime.InteropServices.In] short Shift, [global::System.Runtime.InteropServices.In] float X, [global::System.Runtime.InteropServices.In] float Y);

        /// <summary>
        /// obj is passed by value as an IDispatch pointer, so the caller's reference is never
        /// replaced, unlike picDraw in the drawing members.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void SetDrawObj([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object obj);

        /// <summary>
        /// Returns an IDispatch pointer as object: a runtime wrapper for a native object, or null
        /// for a null pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public extern virtual object GetDrawObj();

        /// <summary>
        /// Takes no arguments and reports its result only as a bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual bool MoveDrawObj();

        /// <summary>
        /// Passes obj by value as IDispatch, the same way as SetDrawObj.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void UpdateDrawObj([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object obj);

        /// <summary>
        /// Passes a float and an int by value. The first parameter shares its name with the OffSet
        /// method, which C# allows because parameter names have their own scope.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void Inflate([global::System.Runtime.InteropServices.In] float OffSet, [global::System.Runtime.InteropServices.In] int Orient);

        /// <summary>
        /// Takes the same argument types as Inflate: a float OffSet and an int Orient.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void OffSet([global::System.Runtime.InteropServices.In] float OffSet, [global::System.Runtime.InteropServices.In] int Orient);

        /// <summary>
        /// Passes the width by value as a 32-bit int.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void SetWidth([global::System.Runtime.InteropServices.In] int nWidth);

        /// <summary>
        /// Returns a 32-bit int and takes no arguments.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual int getWidth();

        /// <summary>
        /// The parameter is named nWidth here too, so callers that use named arguments must write
        /// nWidth: when calling SetHeight.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void SetHeight([global::System.Runtime.InteropServices.In] int nWidth);

        /// <summary>
        /// Returns a 32-bit int and takes no arguments.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual int getHeight();

        /// <summary>
        /// Passes the left value by value as a 32-bit int.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void SetLeft([global::System.Runtime.InteropServices.In] int nLeft);

        /// <summary>
        /// Returns a 32-bit int and takes no arguments.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual int getLeft();

        /// <summary>
        /// Passes the top value by value as a 32-bit int.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void SetTop([global::System.Runtime.InteropServices.In] int nTop);

        /// <summary>
        /// Returns a 32-bit int and takes no arguments.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual int getTop();

        /// <summary>
        /// picDraw is In/Out by ref, as in the other drawing calls, so the variable passed may be
        /// updated.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void Invalidate([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object picDraw);
    }

    /// <summary>
    /// Creatable class implementing _clsTableState and clsTableState. Its members repeat the
    /// interface ones with matching DispIds, so calls on the class and calls through _clsTableState
    /// reach the same native methods.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.Guid("53B959D6-C376-47B9-9C13-C5189D69F6D4")]
    public class clsTableStateClass : _clsTableState, clsTableState
    {
        /// <summary>
        /// Reads ID as object; an empty VARIANT comes back as null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(1073938432)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public extern virtual object get_ID();

        /// <summary>
        /// The value-assigning accessor of ID. It is In only, so the caller's variable is
        /// unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(1073938432)]
        public extern virtual void let_ID([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object ID);

        /// <summary>
        /// The by-reference accessor of ID, sharing DispId 1073938432 with the other two.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Runtime.InteropServices.DispId(1073938432)]
        public extern virtual void set_ID([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object ID);

        /// <summary>
        /// Passes the node in only and returns a VARIANT as object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809344)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public extern virtual object LoadFormXMLNode([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::MSXML2.IXMLDOMNode node);

        /// <summary>
        /// node is In/Out by ref, so the caller's variable may refer to another node after the
        /// call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809345)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public extern virtual object SaveToXMLNode([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::MSXML2.IXMLDOMNode node);
    }

    /// <summary>
    /// Creatable class implementing _clsTemplState and clsTemplState, with both string members
    /// declared under the interface's DispIds.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.Guid("40BD4669-99A8-4543-B6B6-856AA4FE4F5C")]
    public class clsTemplStateClass : _clsTemplState, clsTemplState
    {
        /// <summary>
        /// Returns a BSTR converted to a .NET string; a null BSTR gives null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809345)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string SavaXamlInfo();

        /// <summary>
        /// Copies xaml into a BSTR for the call and returns a VARIANT as object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809346)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public extern virtual object ParseXamlInfo([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string xaml);
    }

    /// <summary>
    /// Implements _clsVoucher85 and clsVoucher85 but not clsVoucher85___v0. Token is therefore
    /// reached only by casting an instance to clsVoucher85___v0, which queries the native object
    /// and throws InvalidCastException if the object lacks that interface.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.Guid("FDBCAFD2-EA51-4DA7-8B37-8E937062BEAD")]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class clsVoucher85Class : _clsVoucher85, clsVoucher85
    {
        /// <summary>
        /// Matches the interface's parameter list and defaults, so omitted trailing arguments get
        /// empty strings and true, and Modal may be written back to the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809344)]
        public extern virtual bool ShowWindow([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.DefaultParameterValue(1)][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Modal, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sSubID, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sBillNo = "", [global::System.Runtime.InteropServices.In] bool bToggle = true, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string svt_id = "");

        /// <summary>
        /// Uses the same DispId as _clsVoucher85.ShowWindow1 and returns a bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809346)]
        public extern virtual bool ShowWindow1();
    }

    /// <summary>
    /// TypeLibTypeFlags.FHidden marks this as a hidden interface. Besides ShowWindow and ShowWindow1 it adds
    /// a Token string property under DispId 1745027073.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("D3B896BF-B682-4E19-A705-0315486EBEC7")]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public interface clsVoucher85___v0
    {
        /// <summary>
        /// Uses the same DispId, parameters and defaults as ShowWindow on _clsVoucher85, so a
        /// late-bound call by that number reaches ShowWindow through either interface.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809344)]
        bool ShowWindow([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.DefaultParameterValue(1)][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Modal, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sSubID, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sBillNo = "", [global::System.Runtime.InteropServices.In] bool bToggle = true, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string svt_id = "");

        /// <summary>
        /// get and set share DispId 1745027073, which makes Token a single read-write property. The
        /// string crosses as a BSTR in both directions.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027073)]
        string Token
        {
            // A null BSTR from the native side comes back as null, not as an empty string.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1745027073)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The assigned string is copied into a new BSTR for the call, so later changes to the
            // caller's reference do not reach the native side.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1745027073)]
            [param: global::System.Runtime.InteropServices.In][param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// Takes no arguments and returns a bool under the same DispId used by ShowWindow1 on
        /// _clsVoucher85.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809346)]
        bool ShowWindow1();
    }
}
