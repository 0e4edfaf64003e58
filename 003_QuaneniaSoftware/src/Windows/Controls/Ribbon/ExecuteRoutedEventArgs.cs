using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Ribbon {

	/// <summary>
	/// Provides data for the click of a ribbon control.
	/// </summary>
	public class ExecuteRoutedEventArgs : RoutedEventArgs {

		/// <summary>
		/// Initializes a new instance of the <see cref="ExecuteRoutedEventArgs"/> class.
		/// </summary>
		/// <param name="reason">The reason for which the control is executed.</param>
		public ExecuteRoutedEventArgs(ExecuteReason reason) {
			this.Reason = reason;
		}

		/// <summary>
		/// Gets the reason for which the control is executed.
		/// </summary>
		public ExecuteReason Reason { get; private set; }

	}

}
