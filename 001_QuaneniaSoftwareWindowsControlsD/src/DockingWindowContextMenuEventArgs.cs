using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Provides data for the <see cref="DockSite.WindowContextMenu"/> routed event.
	/// </summary>
	public class DockingWindowContextMenuEventArgs : DockingWindowEventArgs {

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingWindowContextMenuEventArgs"/> class.
		/// </summary>
		/// <param name="window">The <see cref="DockingWindow"/> the context menu is for.</param>
		/// <param name="routedEvent">The routed event.</param>
		/// <param name="source">The source of the event.</param>
		public DockingWindowContextMenuEventArgs(DockingWindow window, RoutedEvent routedEvent, object source) : base(window, routedEvent, source) {
		}

		/// <summary>
		/// Gets or sets the context menu to show.
		/// </summary>
		/// <value>The context menu to show; <c>null</c> to show none.</value>
		public ContextMenu ContextMenu { get; set; }

	}

}
