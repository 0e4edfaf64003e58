/*
 * Gives a WizardPage a plain framework-element automation peer with the default peer behavior.
 */
namespace QuaneniaSoftware.Windows.Controls.Wizard.Automation.Peers {
	public class WizardPageWrapperAutomationPeer : System.Windows.Automation.Peers.FrameworkElementAutomationPeer {
		public WizardPageWrapperAutomationPeer(WizardPage owner) : base(owner) {
		}
	}
}
