using System.Windows.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Navigation.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Automation.Peers {
    /// <summary>
    /// Exposes <see cref="NavigationBarSplitter"/> types to UI automation.
    /// </summary>
    public class NavigationBarSplitterAutomationPeer : FrameworkElementAutomationPeer {

        /// <summary>
        /// Initializes a new instance of the <see cref="NavigationBarSplitterAutomationPeer"/> class.
        /// </summary>
        /// <param name="owner">The object that is associated with this <see cref="NavigationBarSplitterAutomationPeer"/>.</param>
        public NavigationBarSplitterAutomationPeer(NavigationBarSplitter owner) : base(owner) {
        }

        /// <summary>
        /// Gets the control type for the element that is associated with the UI Automation peer.
        /// </summary>
        /// <returns>The control type.</returns>
        protected override AutomationControlType GetAutomationControlTypeCore() {
            return AutomationControlType.Custom;
        }

        /// <summary>
        /// Gets the name of the <see cref="NavigationBarSplitter"/> that is associated with this <see cref="NavigationBarSplitterAutomationPeer"/>.
        /// </summary>
        /// <returns>The name to use in UI automation.</returns>
        protected override string GetClassNameCore() {
            return this.Owner.GetType().Name;
        }

        /// <summary>
        /// Gets whether the element that is associated with this <see cref="NavigationBarSplitterAutomationPeer"/> is understood by the user as interactive.
        /// </summary>
        /// <returns>Returns <c>false</c>.</returns>
        protected override bool IsControlElementCore() {
            return false;
        }
    }
}
