using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {
	/// <summary>
	/// Provides data for the event raised when an auto-hide tab asks to show its window.
	/// </summary>
	public class ActivateTabItemEventArgs : RoutedEventArgs {

		/// <summary>
		/// Creates a new instance of the <see cref="ActivateTabItemEventArgs"/> class.
		/// </summary>
		/// <param name="routedEvent">The routed event.</param>
		/// <param name="window">The window of the tab.</param>
		/// <param name="focus">Whether to focus the window.</param>
		public ActivateTabItemEventArgs(RoutedEvent routedEvent, DockingWindow window, bool focus)
			: base(routedEvent) {
			Window = window;
			Focus = focus;
		}

		/// <summary>
		/// Gets the window of the tab.
		/// </summary>
		public DockingWindow Window { get; }

		/// <summary>
		/// Gets whether to focus the window.
		/// </summary>
		public bool Focus { get; }
	}
}
