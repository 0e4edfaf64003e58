using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Provides data for the routed events of a <see cref="DockingWindow"/> raised by a <see cref="DockSite"/>.
	/// </summary>
	public class DockingWindowEventArgs : RoutedEventArgs {

		private DockingWindow window;

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingWindowEventArgs"/> class.
		/// </summary>
		/// <param name="window">The <see cref="DockingWindow"/> the event concerns.</param>
		/// <param name="routedEvent">The routed event.</param>
		/// <param name="source">The source of the event.</param>
		public DockingWindowEventArgs(DockingWindow window, RoutedEvent routedEvent, object source) : base(routedEvent, source) {
			this.window = window;
		}

		/// <summary>
		/// Gets or sets a value indicating whether the operation should be cancelled.
		/// </summary>
		/// <value><c>true</c> if the operation should be cancelled; otherwise, <c>false</c>.</value>
		public bool Cancel { get; set; }

		/// <summary>
		/// Gets the <see cref="DockingWindow"/> the event concerns.
		/// </summary>
		/// <value>The <see cref="DockingWindow"/> the event concerns.</value>
		public DockingWindow Window {
			get {
				return this.window;
			}
		}

	}

}
