using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows; 

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	/// <summary>
	/// Represents the event method that will handle the <see cref="Tab.SelectedChanging"/> event.
	/// </summary>
	public class TabPropertyChangingRoutedEventArgs : QuaneniaSoftware.Windows.PropertyChangingRoutedEventArgs<Tab> {

		/// <summary>
		/// Initializes a new instance of the <see cref="TabPropertyChangingRoutedEventArgs"/> class.
		/// </summary>
		/// <param name="oldValue">The old value for the property that is changing.</param>
		/// <param name="newValue">The new value for the property that is changing.</param>
		/// <exception cref="ArgumentNullException">
		/// 	<paramref name="oldValue"/> is <see langword="null"/>.
		/// 	-or-
		/// 	<paramref name="newValue"/> is <see langword="null"/>.
		/// </exception>
		public TabPropertyChangingRoutedEventArgs(Tab oldValue, Tab newValue) : base(oldValue, newValue) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="TabPropertyChangingRoutedEventArgs"/> class.
		/// </summary>
		/// <param name="routedEvent">The event identifier for the routed event.</param>
		/// <param name="oldValue">The old value for the property that is changing.</param>
		/// <param name="newValue">The new value for the property that is changing.</param>
		/// <exception cref="ArgumentNullException">
		/// 	<paramref name="oldValue"/> is <see langword="null"/>.
		/// 	-or-
		/// 	<paramref name="newValue"/> is <see langword="null"/>.
		/// </exception>
		public TabPropertyChangingRoutedEventArgs(RoutedEvent routedEvent, Tab oldValue, Tab newValue) : base(routedEvent, oldValue, newValue) { }
	
	}

}
