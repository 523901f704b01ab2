/*
 * Exposes a set of COM classes to .NET: commands with execute and undo, a command manager with
 * undo and redo stacks, macro and size or position commands, a single tracker with mouse, focus
 * and geometry methods, and a tracker collection that raises an AddCommand event. Every member of
 * the imported classes is extern, so each call goes through the runtime to the underlying COM
 * object. The event side is handled by __ITrackers_EventProvider. It looks up a connection point
 * on first subscription, advises one __ITrackers_SinkHelper per handler, and keeps each helper's
 * cookie so that removal can unadvise it. When the last handler is removed, the connection point
 * is released.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using MisaZo;

namespace MisaZo
{
	/// <summary>
	/// One sink object per subscribed handler; the connection point calls its AddCommand, and the
	/// call is forwarded to the stored delegate.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class __ITrackers_SinkHelper : __ITrackers
	{
#pragma warning disable 0108
		/// <summary>
		/// The handler this sink forwards to; it stays null until add_AddCommand assigns it after
		/// Advise has run.
		/// </summary>
		public __ITrackers_AddCommandEventHandler m_AddCommandDelegate;
#pragma warning restore 0108

		/// <summary>
		/// The cookie returned by IConnectionPoint.Advise for this sink; remove_AddCommand passes
		/// it back to Unadvise.
		/// </summary>
		public int m_dwCookie;

#pragma warning disable 0108
		/// <summary>
		/// The oCommand argument is passed by reference straight through, so any change the handler
		/// makes to it is seen by the caller. When no delegate is set, the event is dropped.
		/// </summary>
		public void AddCommand(ref _ICommand oCommand)
		{
			// Because Advise runs before the delegate is assigned, an event that arrives in that
			// window finds null here and is ignored instead of failing.
			if (m_AddCommandDelegate != null)
				m_AddCommandDelegate(ref oCommand);
		}
#pragma warning restore 0108

		/// <summary>
		/// Internal so that only the event provider creates sinks; it starts with cookie 0 and no
		/// handler.
		/// </summary>
		internal __ITrackers_SinkHelper()
		{
			m_dwCookie = 0;
			m_AddCommandDelegate = null;
		}
	}

	internal sealed partial class __ITrackers_EventProvider : __ITrackers_Event, IDisposable
	{
		/// <summary>
		/// The COM object cast in the constructor; it is only used by Init to find the connection
		/// point.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Sinks currently advised, in subscription order; null before the first add and again
		/// after the last handler is removed.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null until the first add and after the last remove; add_AddCommand uses null as its
		/// signal to call Init again.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Must run before any Advise. It resolves the connection point for the event interface
		/// whose IID is built from the byte array, then creates an empty sink list.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
			System.Guid tmp2 = new System.Guid(new byte[] { 0xED, 0x78, 0x3B, 0x16, 0xC0, 0xE6, 0x4C, 0x44, 0xB9, 0x11, 0x7B, 0xC4, 0xE9, 0x38, 0x8F, 0xAF});
			// If the container has no matching connection point this call fails, m_ConnectionPoint
			// stays null, and the next add retries Init.
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp2, out tmp);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tmp;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Each call advises a new sink, even when the same delegate was added before, so a
		/// duplicate handler receives the event twice and must be removed twice. The lock on this
		/// serialises it with remove_AddCommand.
		/// </summary>
		public  void add_AddCommand(__ITrackers_AddCommandEventHandler value)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
				__ITrackers_SinkHelper tmp = new __ITrackers_SinkHelper();
				int dwCookie = 0;
				// The cookie is needed later; without storing it, the sink could never be
				// unadvised.
				m_ConnectionPoint.Advise(tmp, out dwCookie);
				tmp.m_dwCookie = dwCookie;
				tmp.m_AddCommandDelegate = value;
				m_aEventSinkHelpers.Add(tmp);
			}
		}

		/// <summary>
		/// Removes at most one sink per call: the first one whose delegate equals value. Removing a
		/// handler that was never added does nothing.
		/// </summary>
		public  void remove_AddCommand(__ITrackers_AddCommandEventHandler value)
		{
			lock(this)
			{
				// Null means there were no subscriptions, or the last one was already removed and
				// the connection point released.
				if (m_aEventSinkHelpers == null)
					return;
				int cnt = m_aEventSinkHelpers.Count;
				for (int i = 0; i < cnt; i++)
				{
					__ITrackers_SinkHelper tmp = (__ITrackers_SinkHelper)m_aEventSinkHelpers[i];
					// Delegate == compares target and method, so a new delegate built from the
					// same method and instance matches the stored one.
					if ((tmp.m_AddCommandDelegate != null) && (tmp.m_AddCommandDelegate == value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						// Unadvise runs after RemoveAt, but still on the same helper, using its
						// saved cookie.
						m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
						// cnt is the count taken before RemoveAt, so 1 means the list is now
						// empty. For example, with two handlers and one removed, cnt is 2 and the
						// connection point stays alive.
						if (cnt == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						// Stopping here also avoids reading past the shortened list, since cnt was
						// not updated after RemoveAt.
						break;
					}
				}
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException if container does not implement
		/// IConnectionPointContainer. No connection point is looked up until the first handler is
		/// added.
		/// </summary>
		public __ITrackers_EventProvider(object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}

		/// <summary>
		/// Runs the finalizer logic directly, then suppresses finalization so the GC does not
		/// repeat the same teardown.
		/// </summary>
		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Creatable COM class for a single command; its method calls are dispatched to the COM object
	/// identified by the Guid attribute.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("516E03D5-0D81-4395-B5DC-B108E2B17325")]
	[ComImport()]
	public class ICommandClass : _ICommand, ICommand
	{
		/// <summary>
		/// Execute and UnExecute each return a bool result from the COM object.
		/// </summary>
		[DispId(1610809345)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Execute();

		[DispId(1610809346)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool UnExecute();

		[DispId(1745027072)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_CommandDescription();

		/// <summary>
		/// Shares its DispId with get_CommandDescription because both are the get and put halves of
		/// one COM property. The value is a BSTR passed by reference.
		/// </summary>
		[DispId(1745027072)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void set_CommandDescription([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string p0);
	}

	/// <summary>
	/// Creatable COM class that runs commands and keeps the undo and redo lists that Undo, Redo and
	/// the Clear methods act on.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("D920C24A-A2A6-4A27-8506-FF6CDFA80897")]
	[ComImport()]
	public class ICommandsManagerClass : _ICommandsManager, ICommandsManager
	{
		/// <summary>
		/// The command is passed by reference as a COM interface, so the COM side may replace the
		/// reference that the caller holds.
		/// </summary>
		[DispId(1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool DoCommand([MarshalAs(UnmanagedType.Interface)] [In] [Out] ref _ICommand oCommand);

		[DispId(1610809351)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Undo();

		[DispId(1610809352)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Redo();

		[DispId(1610809353)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetCommandDesc([In] bool IsUndoCommand = true);

		[DispId(1610809354)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ClearUndoCommands();

		[DispId(1610809355)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ClearRedoCommands();

		/// <summary>
		/// Like GetCommandDesc, IsUndoCommand defaults to true when it is omitted.
		/// </summary>
		[DispId(1610809356)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void AddCommand([MarshalAs(UnmanagedType.Interface)] [In] [Out] ref _ICommand oCommand, [In] bool IsUndoCommand = true);
	}

	/// <summary>
	/// Creatable COM class that also implements _ICommand, so a macro can be passed wherever a
	/// single command is expected.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	[Guid("D0E2BBA1-C011-497E-AFA5-C63CB3AAA3D7")]
	public class IMacroCommandClass : _IMacroCommand, IMacroCommand, _ICommand
	{
		/// <summary>
		/// Returns a VARIANT, which is marshalled as object.
		/// </summary>
		[DispId(1610809345)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object AddCommand([MarshalAs(UnmanagedType.Interface)] [In] [Out] ref _ICommand oCommand);

		/// <summary>
		/// The _ICommand members here carry no DispId attribute, unlike those on ICommandClass.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Execute();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool UnExecute();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_CommandDescription();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void set_CommandDescription([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string p0);
	}

	/// <summary>
	/// Creatable command class built from a tracker collection, one tracker and a
	/// SizePostionOperation value; it also implements _ICommand.
	/// </summary>
	[ComImport()]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("A3A19BE3-39F6-4C34-9C0E-675E6218929D")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class ISizePostionCommandClass : _ISizePostionCommand, ISizePostionCommand, _ICommand
	{
		/// <summary>
		/// Both interface arguments are passed by reference, and the result comes back as a
		/// VARIANT.
		/// </summary>
		[DispId(1610809345)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object Init([MarshalAs(UnmanagedType.Interface)] [In] [Out] ref ITrackers oTrackers, [MarshalAs(UnmanagedType.Interface)] [In] [Out] ref _ITracker oTracker, [In] SizePostionOperation Operation);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Execute();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool UnExecute();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_CommandDescription();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void set_CommandDescription([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string p0);
	}

	/// <summary>
	/// Creatable COM class for one tracker. Drawing, focus and mouse methods take the drawing
	/// target as an IDispatch passed by reference.
	/// </summary>
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("CB722A4A-BDBA-4613-A43A-1B0C873F17C9")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ITrackerClass : _ITracker, ITracker
	{
		/// <summary>
		/// When they are omitted, bMul defaults to false, clrInside to 0 and clrOutSide to
		/// 16777215. Both colours are passed by reference, so the COM side may change them.
		/// </summary>
		[DispId(1610809344)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Draw([MarshalAs(UnmanagedType.IDispatch)] [In] [Out] ref object picDraw, [Optional] [DefaultParameterValue(false)] [In] bool bMul, [Optional] [DefaultParameterValue(0)] [In] [Out] ref int clrInside, [Optional] [DefaultParameterValue(16777215)] [In] [Out] ref int clrOutSide);

		[DispId(1610809345)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void FocusStart();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809346)]
		public virtual extern void FocusShow([MarshalAs(UnmanagedType.IDispatch)] [In] [Out] ref object picDraw);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		public virtual extern void FocusHide([MarshalAs(UnmanagedType.IDispatch)] [In] [Out] ref object picDraw);

		/// <summary>
		/// nDot is a short, and the new position is given as float coordinates.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809348)]
		public virtual extern void FocusResize([In] short nDot, [In] float xNewPos, [In] float yNewPos);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809349)]
		public virtual extern void FocusMove([In] float xOff, [In] float yOff);

		[DispId(1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void FocusEnd();

		/// <summary>
		/// Returns a short, while InTest below returns a bool for the same X and Y inputs.
		/// </summary>
		[DispId(1610809351)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern short HitTest([In] float X, [In] float Y);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809352)]
		public virtual extern bool InTest([In] float X, [In] float Y);

		[DispId(1610809353)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void MouseDown([MarshalAs(UnmanagedType.IDispatch)] [In] [Out] ref object picDraw, [In] short Button, [In] short Shift, [In] float X, [In] float Y);

		[DispId(1610809354)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void MouseMove([MarshalAs(UnmanagedType.IDispatch)] [In] [Out] ref object picDraw, [In] short Button, [In] short Shift, [In] float X, [In] float Y);

		[DispId(1610809355)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void MouseUp([MarshalAs(UnmanagedType.IDispatch)] [In] [Out] ref object picDraw, [In] short Button, [In] short Shift, [In] float X, [In] float Y);

		/// <summary>
		/// The draw object is passed as an IDispatch; GetDrawObj returns one the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809356)]
		public virtual extern void SetDrawObj([MarshalAs(UnmanagedType.IDispatch)] [In] object obj);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1610809357)]
		public virtual extern object GetDrawObj();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809358)]
		public virtual extern bool MoveDrawObj();

		[DispId(1610809359)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UpdateDrawObj([MarshalAs(UnmanagedType.IDispatch)] [In] object obj);

		/// <summary>
		/// Inflate and OffSet both take a float amount and an int Orient.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809360)]
		public virtual extern void Inflate([In] float OffSet, [In] int Orient);

		[DispId(1610809361)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OffSet([In] float OffSet, [In] int Orient);

		[DispId(1610809362)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetWidth([In] int nWidth);

		[DispId(1610809363)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int getWidth();

		[DispId(1610809364)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetHeight([In] int nWidth);

		[DispId(1610809365)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int getHeight();

		[DispId(1610809366)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetLeft([In] int nLeft);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809367)]
		public virtual extern int getLeft();

		[DispId(1610809368)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetTop([In] int nTop);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809369)]
		public virtual extern int getTop();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809370)]
		public virtual extern void Invalidate([MarshalAs(UnmanagedType.IDispatch)] [In] [Out] ref object picDraw);
	}

	/// <summary>
	/// Creatable COM collection of trackers that also implements __ITrackers_Event, which lets .NET
	/// code subscribe to its AddCommand event.
	/// </summary>
	[ComImport()]
	[Guid("404AFD88-667C-4E05-8DFC-DE9277FAD7FF")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComSourceInterfaces("MisaZo.__ITrackers\0\0")]
	public class ITrackersClass : _ITrackers, ITrackers, __ITrackers_Event
	{
		/// <summary>
		/// sKey is optional and is passed by reference as a BSTR. The new tracker is returned as
		/// _ITracker.
		/// </summary>
		[DispId(1610809348)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern _ITracker Add([Optional] [MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string sKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809350)]
		public virtual extern void AddObj([MarshalAs(UnmanagedType.Interface)] [In] _ITracker obj);

		/// <summary>
		/// The VARIANT argument is named vntIndexKey and is passed by reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809351)]
		public virtual extern void Remove([MarshalAs(UnmanagedType.Struct)] [In] [Out] ref object vntIndexKey);

		/// <summary>
		/// bLock defaults to false when omitted and is passed by reference, so the COM side may
		/// change it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809354)]
		public virtual extern void Draw([MarshalAs(UnmanagedType.IDispatch)] [In] [Out] ref object picDraw, [Optional] [DefaultParameterValue(false)] [In] [Out] ref bool bLock);

		[DispId(1610809358)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void FocusMove([In] float xOff, [In] float yOff);

		[DispId(1610809361)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool HitTest([In] float X, [In] float Y);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809362)]
		public virtual extern void MouseDown([MarshalAs(UnmanagedType.IDispatch)] [In] [Out] ref object picDraw, [In] short Button, [In] short Shift, [In] float X, [In] float Y);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809363)]
		public virtual extern void MouseMove([MarshalAs(UnmanagedType.IDispatch)] [In] [Out] ref object picDraw, [In] short Button, [In] short Shift, [In] float X, [In] float Y);

		[DispId(1610809364)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void MouseUp([MarshalAs(UnmanagedType.IDispatch)] [In] [Out] ref object picDraw, [In] short Button, [In] short Shift, [In] float X, [In] float Y);

		[DispId(1610809365)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clear();

		[DispId(1610809366)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IsObj([MarshalAs(UnmanagedType.IDispatch)] [In] object vdata);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809367)]
		public virtual extern int IndexOf([MarshalAs(UnmanagedType.IDispatch)] [In] object vdata);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809368)]
		public virtual extern void Inflate([In] float OffSet, [In] int Orient);

		[DispId(1610809369)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OffSet([In] float OffSet, [In] int Orient);

		/// <summary>
		/// SizeOperation, AlignOperation and ConnectOperation each take a short nOpera.
		/// </summary>
		[DispId(1610809370)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SizeOperation([In] short nOpera);

		[DispId(1610809371)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void AlignOperation([In] short nOpera);

		[DispId(1610809372)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ConnectOperation([In] short nOpera);

		[DispId(1610809373)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Invalidate([MarshalAs(UnmanagedType.IDispatch)] [In] [Out] ref object picDraw);
	}

	/// <summary>
	/// The values 0 to 4 are passed as the Operation argument of ISizePostionCommandClass.Init.
	/// </summary>
	[Guid("7A7D9406-F88A-44B2-A99D-3B842F06EC90")]
	public enum SizePostionOperation
	{
		MoveAction = 0,
		SizeAction = 1,
		SmallAdjustAction = 2,
		SameSizeAction = 3,
		AlignAction = 4
	}
}
