/*
 * Exposes a WizardButtonContainer to UI Automation as a pane whose class name is its type name.
 */
namespace QuaneniaSoftware.Windows.Controls.Wizard.Automation.Peers {
	public class WizardButtonContainerAutomationPeer : System.Windows.Automation.Peers.FrameworkElementAutomationPeer {
		public WizardButtonContainerAutomationPeer(WizardButtonContainer owner) : base(owner) {
		}
		protected override System.Windows.Automation.Peers.AutomationControlType GetAutomationControlTypeCore() => System.Windows.Automation.Peers.AutomationControlType.Pane;
		protected override string GetClassNameCore() => nameof(WizardButtonContainer);
		protected override string GetNameCore() {
			string name = base.GetNameCore();
			// A null or empty base name falls back to the type name, so automation clients always
			// get a name.
			if (string.IsNullOrEmpty(name)) name = nameof(WizardButtonContainer);
			return name;
		}
	}
}
