using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using QuaneniaSoftware.Windows.Controls.Navigation.Automation.Peers;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Primitives {
    /// <summary>
    /// Represents a <see cref="NavigationBar"/> header.
    /// </summary>
    public class NavigationBarHeader : ContentControl {

		/// <summary>
		/// Static constructor.
		/// </summary>
		static NavigationBarHeader() {
			// Control
			Control.IsTabStopProperty.OverrideMetadata(typeof(NavigationBarHeader), new FrameworkPropertyMetadata(false));

			// FrameworkElement
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(NavigationBarHeader), new FrameworkPropertyMetadata(typeof(NavigationBarHeader)));

			// UIElement
			UIElement.FocusableProperty.OverrideMetadata(typeof(NavigationBarHeader), new FrameworkPropertyMetadata(false));
			UIElement.SnapsToDevicePixelsProperty.OverrideMetadata(typeof(NavigationBarHeader), new FrameworkPropertyMetadata(true));
		}

        /// <summary>
        /// Creates the automation peer for this object.
        /// </summary>
        /// <returns>The <see cref="NavigationBarHeaderAutomationPeer"/> for this object.</returns>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new NavigationBarHeaderAutomationPeer(this);
		}
	}
}
