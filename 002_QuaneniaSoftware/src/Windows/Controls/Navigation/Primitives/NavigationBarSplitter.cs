using System.Windows;
using System.Windows.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Navigation.Automation.Peers;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Primitives {
    /// <summary>
    /// Represents the <see cref="NavigationBar"/> splitter.
    /// </summary>
    public class NavigationBarSplitter : System.Windows.Controls.Primitives.Thumb {

        /// <summary>
        /// Static constructor.
        /// </summary>
        static NavigationBarSplitter() {
            // Control
            Control.IsTabStopProperty.OverrideMetadata(typeof(NavigationBarSplitter), new FrameworkPropertyMetadata(false));

            // FrameworkElement
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(NavigationBarSplitter), new FrameworkPropertyMetadata(typeof(NavigationBarSplitter)));

            // UIElement
            UIElement.FocusableProperty.OverrideMetadata(typeof(NavigationBarSplitter), new FrameworkPropertyMetadata(false));
            UIElement.SnapsToDevicePixelsProperty.OverrideMetadata(typeof(NavigationBarSplitter), new FrameworkPropertyMetadata(true));
        }

        /// <summary>
        /// Creates the automation peer for this object.
        /// </summary>
        /// <returns>The <see cref="NavigationBarSplitterAutomationPeer"/> for this object.</returns>
        protected override AutomationPeer OnCreateAutomationPeer() {
            return new NavigationBarSplitterAutomationPeer(this);
        }
    }
}
