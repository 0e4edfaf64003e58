using System.Windows.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Navigation.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Automation.Peers {
    /// <summary>
    /// Exposes <see cref="NavigationBarHeader"/> types to UI automation.
    /// </summary>
    public class NavigationBarHeaderAutomationPeer : FrameworkElementAutomationPeer {

        /// <summary>
        /// Initializes a new instance of the <see cref="NavigationBarHeaderAutomationPeer"/> class.
        /// </summary>
        /// <param name="owner">The object that is associated with this <see cref="NavigationBarHeaderAutomationPeer"/>.</param>
        public NavigationBarHeaderAutomationPeer(NavigationBarHeader owner) : base(owner) {
        }

        /// <summary>
        /// Gets the control type for the element that is associated with the UI Automation peer.
        /// </summary>
        /// <returns>The control type.</returns>
        protected override AutomationControlType GetAutomationControlTypeCore() {
            return AutomationControlType.Header;
        }

        /// <summary>
        /// Gets the name of the <see cref="NavigationBarHeader"/> that is associated with this <see cref="NavigationBarHeaderAutomationPeer"/>.
        /// </summary>
        /// <returns>The name to use in UI automation.</returns>
        protected override string GetClassNameCore() {
            return this.Owner.GetType().Name;
        }
    }
}
