// Stand-in for the shared base library (not in the commit): routed event args with a cancel flag.
using System.Windows;

namespace QuaneniaSoftware.Windows {
	/// <summary>
	/// Provides data for a cancellable routed event.
	/// </summary>
	public class CancelRoutedEventArgs : RoutedEventArgs {

		/// <summary>
		/// Initializes a new instance of the <see cref="CancelRoutedEventArgs"/> class.
		/// </summary>
		public CancelRoutedEventArgs() {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CancelRoutedEventArgs"/> class for a routed event.
		/// </summary>
		/// <param name="routedEvent">The routed event.</param>
		public CancelRoutedEventArgs(RoutedEvent routedEvent) : base(routedEvent) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CancelRoutedEventArgs"/> class for a routed event and a source.
		/// </summary>
		/// <param name="routedEvent">The routed event.</param>
		/// <param name="source">The source that raises the event.</param>
		public CancelRoutedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source) {
		}

		/// <summary>
		/// Gets or sets whether the event should be cancelled.
		/// </summary>
		public bool Cancel { get; set; }
	}
}
