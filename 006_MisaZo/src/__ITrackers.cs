using System.Runtime.InteropServices;

namespace MisaZo
{
	/// <summary>
	/// Source interface of ITrackersClass: the COM object calls AddCommand on every advised sink.
	/// Its IID is the one __ITrackers_EventProvider asks the connection point container for.
	/// </summary>
	[ComImport]
	[Guid("163B78ED-E6C0-444C-B911-7BC4E9388FAF")]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface __ITrackers
	{
		void AddCommand([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref _ICommand oCommand);
	}

	public delegate void __ITrackers_AddCommandEventHandler(ref _ICommand oCommand);

	/// <summary>
	/// Event interface of __ITrackers; subscriptions go through __ITrackers_EventProvider's
	/// add_AddCommand and remove_AddCommand.
	/// </summary>
	[ComEventInterface(typeof(__ITrackers), typeof(__ITrackers_EventProvider))]
	public interface __ITrackers_Event
	{
	}

	internal sealed partial class __ITrackers_EventProvider
	{
#pragma warning disable 0465
		/// <summary>
		/// Unadvises every sink still connected and releases the connection point.
		/// </summary>
		public void Finalize()
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					return;
				foreach (__ITrackers_SinkHelper tmp in m_aEventSinkHelpers)
					m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
				Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}
#pragma warning restore 0465
	}
}
