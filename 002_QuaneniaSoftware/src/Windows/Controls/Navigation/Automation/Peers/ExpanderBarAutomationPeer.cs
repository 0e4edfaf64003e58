using System.Windows.Automation.Peers;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Automation.Peers {
    /// <summary>
    /// Exposes <see cref="ExpanderBar"/> types to UI automation.
    /// </summary>
    public class ExpanderBarAutomationPeer : SelectorAutomationPeer {

        /// <summary>
        /// Initializes a new instance of the <see cref="ExpanderBarAutomationPeer"/> class.
        /// </summary>
        /// <param name="owner">The object that is associated with this <see cref="ExpanderBarAutomationPeer"/>.</param>
        public ExpanderBarAutomationPeer(ExpanderBar owner) : base(owner) {
        }

        /// <summary>
        /// Creates the automation peer of an item of the <see cref="ExpanderBar"/>.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>The automation peer of the item.</returns>
        protected override ItemAutomationPeer CreateItemAutomationPeer(object item) {
            return new ExpanderBarItemAutomationPeer(item, this);
        }

        /// <summary>
        /// Gets the control type for the element that is associated with the UI Automation peer.
        /// </summary>
        /// <returns>The control type.</returns>
        protected override AutomationControlType GetAutomationControlTypeCore() {
            return AutomationControlType.List;
        }

        /// <summary>
        /// Gets the name of the <see cref="ExpanderBar"/> that is associated with this <see cref="ExpanderBarAutomationPeer"/>.
        /// </summary>
        /// <returns>The name to use in UI automation.</returns>
        protected override string GetClassNameCore() {
            return this.Owner.GetType().Name;
        }

        /// <summary>
        /// Exposes an item of an <see cref="ExpanderBar"/> to UI automation.
        /// </summary>
        private class ExpanderBarItemAutomationPeer : SelectorItemAutomationPeer {

            public ExpanderBarItemAutomationPeer(object owner, SelectorAutomationPeer selectorAutomationPeer) : base(owner, selectorAutomationPeer) {
            }

            protected override AutomationControlType GetAutomationControlTypeCore() {
                return AutomationControlType.ListItem;
            }

            protected override string GetClassNameCore() {
                return "ExpanderBarItem";
            }
        }
    }
}
