// Stand-in for the shared base library (not in the commit): routed event args for a property value change.
using System;
using System.Windows;

namespace QuaneniaSoftware.Windows {
	/// <summary>
	/// Provides data for a routed event that reports a changed property value.
	/// </summary>
	/// <typeparam name="T">The type of the property value.</typeparam>
	public class PropertyChangedRoutedEventArgs<T> : RoutedEventArgs {

		/// <summary>
		/// Initializes a new instance of the <see cref="PropertyChangedRoutedEventArgs{T}"/> class.
		/// </summary>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		public PropertyChangedRoutedEventArgs(T oldValue, T newValue) {
			this.OldValue = oldValue;
			this.NewValue = newValue;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PropertyChangedRoutedEventArgs{T}"/> class for a routed event.
		/// </summary>
		/// <param name="routedEvent">The routed event.</param>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		public PropertyChangedRoutedEventArgs(RoutedEvent routedEvent, T oldValue, T newValue) : base(routedEvent) {
			this.OldValue = oldValue;
			this.NewValue = newValue;
		}

		/// <summary>
		/// Gets the old value.
		/// </summary>
		public T OldValue { get; private set; }

		/// <summary>
		/// Gets the new value.
		/// </summary>
		public T NewValue { get; private set; }
	}

	/// <summary>
	/// Provides data for a routed event that reports a changed object property value.
	/// </summary>
	public class ObjectPropertyChangedRoutedEventArgs : PropertyChangedRoutedEventArgs<object> {

		/// <summary>
		/// Initializes a new instance of the <see cref="ObjectPropertyChangedRoutedEventArgs"/> class for a routed event.
		/// </summary>
		/// <param name="routedEvent">The routed event.</param>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		public ObjectPropertyChangedRoutedEventArgs(RoutedEvent routedEvent, object oldValue, object newValue) : base(routedEvent, oldValue, newValue) {
		}
	}

	/// <summary>
	/// Provides data for a cancellable routed event that reports a property value about to change.
	/// </summary>
	/// <typeparam name="T">The type of the property value.</typeparam>
	public class PropertyChangingRoutedEventArgs<T> : CancelRoutedEventArgs {

		/// <summary>
		/// Initializes a new instance of the <see cref="PropertyChangingRoutedEventArgs{T}"/> class.
		/// </summary>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		/// <exception cref="ArgumentNullException"><paramref name="oldValue"/> or <paramref name="newValue"/> is null.</exception>
		public PropertyChangingRoutedEventArgs(T oldValue, T newValue) {
			this.Initialize(oldValue, newValue);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PropertyChangingRoutedEventArgs{T}"/> class for a routed event.
		/// </summary>
		/// <param name="routedEvent">The routed event.</param>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		/// <exception cref="ArgumentNullException"><paramref name="oldValue"/> or <paramref name="newValue"/> is null.</exception>
		public PropertyChangingRoutedEventArgs(RoutedEvent routedEvent, T oldValue, T newValue) : base(routedEvent) {
			this.Initialize(oldValue, newValue);
		}

		private void Initialize(T oldValue, T newValue) {
			if (oldValue == null)
				throw new ArgumentNullException("oldValue");
			if (newValue == null)
				throw new ArgumentNullException("newValue");
			this.OldValue = oldValue;
			this.NewValue = newValue;
		}

		/// <summary>
		/// Gets the old value.
		/// </summary>
		public T OldValue { get; private set; }

		/// <summary>
		/// Gets the new value.
		/// </summary>
		public T NewValue { get; private set; }
	}
}
