using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {

	/// <summary>
	/// Represents a menu of the ribbon whose items are shown in <see cref="Primitives.MenuItem"/> containers.
	/// </summary>
	public class Menu : ItemsControl {

		static Menu() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(Menu), new FrameworkPropertyMetadata(typeof(Menu)));
		}

		/// <summary>
		/// Gets the item container that holds the keyboard focus, if any.
		/// </summary>
		public Primitives.MenuItem CurrentSelection {
			get {
				for (int index = 0; index < this.Items.Count; index++) {
					Primitives.MenuItem menuItem = this.ItemContainerGenerator.ContainerFromIndex(index) as Primitives.MenuItem;
					if ((menuItem != null) && menuItem.IsKeyboardFocusWithin)
						return menuItem;
				}
				return null;
			}
		}

		/// <summary>
		/// Creates the container of an item.
		/// </summary>
		protected override DependencyObject GetContainerForItemOverride() {
			return new Primitives.MenuItem();
		}

		/// <summary>
		/// Returns whether the item is its own container.
		/// </summary>
		protected override bool IsItemItsOwnContainerOverride(object item) {
			return (item is Primitives.MenuItem);
		}

	}

}
