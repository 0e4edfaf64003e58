using System.Diagnostics.CodeAnalysis;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;

namespace QuaneniaSoftware.Windows.Controls.Wizard.Automation.Peers {
	public class WizardAutomationPeer : System.Windows.Automation.Peers.ItemsControlAutomationPeer, ISelectionProvider {
		
		// Constructors
		
		public WizardAutomationPeer(Wizard owner) : base(owner) {
		}
		
		// Code Analysis

		/// <summary>
		/// Gets whether multi-selection is allowed.
		/// </summary>
		/// <value><c>true</c> if multiple items can be selected; otherwise, <c>false</c>.</value>
		[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		bool ISelectionProvider.CanSelectMultiple { get { return false; } }
		
		/// <summary>
		/// Retrieves a UI Automation provider for each child element that is selected.
		/// </summary>
		/// <returns>A collection of <see cref="IRawElementProviderSimple"/> objects that represent the selected child items; otherwise <see langword="null"/>.</returns>
		[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		IRawElementProviderSimple[] ISelectionProvider.GetSelection() {
			WizardPage selectedItem = this.Wizard.SelectedPage;
			if (null != selectedItem) {
				AutomationPeer automationPeer = this.FindOrCreateItemAutomationPeer(selectedItem);
				if (null != automationPeer) {
					IRawElementProviderSimple itemProvider = this.ProviderFromPeer(automationPeer);
					return new IRawElementProviderSimple [] { itemProvider };
				}
			}
			return null;
		}
		
		/// <summary>
		/// Gets whether at least one child element must be selected at any time in time.
		/// </summary>
		/// <value><c>true</c> if at least one item must be selected; otherwise, <c>false</c>.</value>
		[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		bool ISelectionProvider.IsSelectionRequired { get { return true; } }
		
		// Framework
		
		protected override ItemAutomationPeer CreateItemAutomationPeer(object item) {
			return new WizardPageAutomationPeer(item, this);
		}
		internal WizardPageAutomationPeer GetPageAutomationPeer(WizardPage page) => this.FindOrCreateItemAutomationPeer(page) as WizardPageAutomationPeer;
		protected override AutomationControlType GetAutomationControlTypeCore() {
			return AutomationControlType.Pane;
		}

		[SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
		protected override System.Collections.Generic.List<AutomationPeer> GetChildrenCore() {
			System.Collections.Generic.List<AutomationPeer> childrenPeersList = base.GetChildrenCore() ?? new System.Collections.Generic.List<AutomationPeer>();

			if (this.Wizard.ButtonContainer != null)
				childrenPeersList.Add(System.Windows.Automation.Peers.UIElementAutomationPeer.CreatePeerForElement(this.Wizard.ButtonContainer));

			return childrenPeersList;
		}
		protected override string GetClassNameCore() => nameof(Wizard);
		protected override string GetNameCore() {
			string nameString = base.GetNameCore();
			if (string.IsNullOrEmpty(nameString)) nameString = nameof(Wizard);
			return nameString;
		}
		public override object GetPattern(PatternInterface patternInterface) {
			if (patternInterface == PatternInterface.Selection) return this;
			return base.GetPattern(patternInterface);
		}
		
		// Properties
		
		/// <summary>
		/// Gets the <see cref="Wizard"/> for the peer.
		/// </summary>
		/// <value>The <see cref="Wizard"/> for the peer.</value>
		public Wizard Wizard => this.Owner as Wizard;
	}
}
