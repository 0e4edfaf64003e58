// Stand-in for the shared base library (not in the commit): routed event args carrying one item.
using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows {
	/// <summary>
	/// Provides data for a routed event that concerns one item.
	/// </summary>
	/// <typeparam name="T">The type of the item.</typeparam>
	public class ItemRoutedEventArgs<T> : RoutedEventArgs {

		/// <summary>
		/// Initializes a new instance of the <see cref="ItemRoutedEventArgs{T}"/> class.
		/// </summary>
		/// <param name="item">The item.</param>
		public ItemRoutedEventArgs(T item) {
			this.Item = item;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ItemRoutedEventArgs{T}"/> class for a routed event and a source.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <param name="routedEvent">The routed event.</param>
		/// <param name="source">The source that raises the event.</param>
		public ItemRoutedEventArgs(T item, RoutedEvent routedEvent, object source) : base(routedEvent, source) {
			this.Item = item;
		}

		/// <summary>
		/// Gets or sets the item; a handler may replace it.
		/// </summary>
		public T Item { get; set; }
	}

	/// <summary>
	/// Provides data for a routed event that concerns one object.
	/// </summary>
	public class ObjectItemRoutedEventArgs : ItemRoutedEventArgs<object> {

		/// <summary>
		/// Initializes a new instance of the <see cref="ObjectItemRoutedEventArgs"/> class.
		/// </summary>
		/// <param name="item">The item.</param>
		public ObjectItemRoutedEventArgs(object item) : base(item) {
		}
	}

	/// <summary>
	/// Provides data for a routed event that concerns one <see cref="DependencyObject"/>.
	/// </summary>
	public class DependencyObjectItemRoutedEventArgs : ItemRoutedEventArgs<DependencyObject> {

		/// <summary>
		/// Initializes a new instance of the <see cref="DependencyObjectItemRoutedEventArgs"/> class.
		/// </summary>
		/// <param name="item">The item.</param>
		public DependencyObjectItemRoutedEventArgs(DependencyObject item) : base(item) {
		}
	}

	/// <summary>
	/// Provides data for a routed event that concerns a <see cref="ContextMenu"/> about to open; a handler may fill or replace it.
	/// </summary>
	public class ContextMenuItemRoutedEventArgs : ItemRoutedEventArgs<ContextMenu> {

		/// <summary>
		/// Initializes a new instance of the <see cref="ContextMenuItemRoutedEventArgs"/> class.
		/// </summary>
		/// <param name="item">The context menu.</param>
		/// <param name="routedEvent">The routed event.</param>
		/// <param name="source">The source that raises the event.</param>
		public ContextMenuItemRoutedEventArgs(ContextMenu item, RoutedEvent routedEvent, object source) : base(item, routedEvent, source) {
		}
	}
}
