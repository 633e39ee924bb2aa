using System;
using System.ComponentModel;

namespace Product.CustomControls
{
	/// <summary>
	/// Keeps the handlers of a control's custom events in the control's event list, one
	/// combined delegate per event key.
	/// </summary>
	public static class EventMgr
	{
		public static void AddHandler(EventHandlerList events, object key, Delegate handler)
		{
			events.AddHandler(key, handler);
		}

		public static void RemoveHandler(EventHandlerList events, object key, Delegate handler)
		{
			events.RemoveHandler(key, handler);
		}

		/// <summary>
		/// The combined handlers of the event, or null when none is subscribed.
		/// </summary>
		public static Delegate GetHandler(EventHandlerList events, object key)
		{
			return events[key];
		}
	}
}
