using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Navigation {
    /// <summary>
    /// Represents a Windows XP-style navigation control.
    /// </summary>
    public class ExplorerBar : ExpanderBar {
        static ExplorerBar() {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ExplorerBar), new FrameworkPropertyMetadata(typeof(ExplorerBar)));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExplorerBar"/> class.
        /// </summary>
        public ExplorerBar() {
        }
    }
}
