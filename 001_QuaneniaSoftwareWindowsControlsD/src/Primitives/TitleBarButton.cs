using System;
using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {
	/// <summary>
	/// Represents a button in the title bar or tab strip of a container (close, options, documents menu, auto-hide).
	/// </summary>
	public class TitleBarButton : PopupButton {

		/// <summary>
		/// Identifies the inherited <c>IsActive</c> attached dependency property: whether the container the button lies in has the keyboard focus.
		/// </summary>
		public static readonly DependencyProperty IsActiveProperty = DependencyProperty.RegisterAttached("IsActive", typeof(bool), typeof(TitleBarButton), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Called when the <see cref="TitleBarButton"/> class is being initialized.
		/// </summary>
		static TitleBarButton() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(TitleBarButton), new FrameworkPropertyMetadata(typeof(TitleBarButton)));
			UIElement.FocusableProperty.OverrideMetadata(typeof(TitleBarButton), new FrameworkPropertyMetadata(false));
		}

		/// <summary>
		/// Gets whether the container of the specified element is active.
		/// </summary>
		public static bool GetIsActive(DependencyObject obj) {
			if (obj == null)
				throw new ArgumentNullException(nameof(obj));
			return (bool)obj.GetValue(IsActiveProperty);
		}

		/// <summary>
		/// Sets whether the container of the specified element is active.
		/// </summary>
		public static void SetIsActive(DependencyObject obj, bool value) {
			if (obj == null)
				throw new ArgumentNullException(nameof(obj));
			obj.SetValue(IsActiveProperty, value);
		}
	}
}
