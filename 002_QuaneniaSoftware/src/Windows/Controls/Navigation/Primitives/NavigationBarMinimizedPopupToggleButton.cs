/*
 * Derives from ToggleButton only to change per-type defaults in its static constructor: UI
 * Automation gets the class name as its Name, the button is neither focusable nor a tab stop, so
 * the keyboard skips it, and its look comes from the default style keyed to this type. These are
 * metadata defaults, so local values and style setters still override them.
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Primitives {
    /// <summary>
    /// A toggle button to display in minimized <see cref="NavigationBar"/> headers.
    /// </summary>
	public class NavigationBarMinimizedPopupToggleButton : System.Windows.Controls.Primitives.ToggleButton {

		/// <summary>
		/// Static constructor.
		/// </summary>
		static NavigationBarMinimizedPopupToggleButton() {
			// AutomationProperties
			AutomationProperties.NameProperty.OverrideMetadata(typeof(NavigationBarMinimizedPopupToggleButton), new FrameworkPropertyMetadata(typeof(NavigationBarMinimizedPopupToggleButton).Name));

            // Control
            Control.IsTabStopProperty.OverrideMetadata(typeof(NavigationBarMinimizedPopupToggleButton), new FrameworkPropertyMetadata(false));

			// FrameworkElement
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(NavigationBarMinimizedPopupToggleButton), new FrameworkPropertyMetadata(typeof(NavigationBarMinimizedPopupToggleButton)));

			// UIElement
			UIElement.FocusableProperty.OverrideMetadata(typeof(NavigationBarMinimizedPopupToggleButton), new FrameworkPropertyMetadata(false));
			// Defaults to true so the edges drawn by its template land on whole device pixels.
			UIElement.SnapsToDevicePixelsProperty.OverrideMetadata(typeof(NavigationBarMinimizedPopupToggleButton), new FrameworkPropertyMetadata(true));
		}
	}
}
