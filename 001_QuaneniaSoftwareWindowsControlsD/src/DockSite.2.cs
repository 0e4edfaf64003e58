using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// Serves as a container for docking elements.
	/// </summary>
	public partial class DockSite : Control, IDockTarget {

		/// <summary>
		/// Identifies the <see cref="DockSite.WindowOpeningEvent"/> routed event.
		/// </summary>
		public static readonly RoutedEvent WindowOpeningEvent;

		/// <summary>
		/// Occurs before a <see cref="DockingWindow"/> is opened.
		/// </summary>
		[Description("Occurs before a DockingWindow is opened.")]
		public event EventHandler<DockingWindowEventArgs> WindowOpening {
			add { this.AddHandler(WindowOpeningEvent, value); }
			remove { this.RemoveHandler(WindowOpeningEvent, value); }
		}
	}
}
