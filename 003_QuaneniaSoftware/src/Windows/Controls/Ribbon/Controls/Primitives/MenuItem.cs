using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives {

	/// <summary>
	/// Represents the container of an item of a <see cref="Menu"/>.
	/// </summary>
	public class MenuItem : ContentControl {

		static MenuItem() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(MenuItem), new FrameworkPropertyMetadata(typeof(MenuItem)));
			KeyboardNavigation.IsTabStopProperty.OverrideMetadata(typeof(MenuItem), new FrameworkPropertyMetadata(false));
		}

		/// <summary>
		/// Moves the keyboard focus into the item when the mouse enters it.
		/// </summary>
		protected override void OnMouseEnter(MouseEventArgs e) {
			base.OnMouseEnter(e);
			if (!this.IsKeyboardFocusWithin)
				this.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
		}

	}

}
