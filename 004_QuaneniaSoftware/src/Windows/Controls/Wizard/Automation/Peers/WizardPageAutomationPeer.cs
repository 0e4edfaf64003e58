using System.Diagnostics.CodeAnalysis;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;

namespace QuaneniaSoftware.Windows.Controls.Wizard.Automation.Peers {
	public class WizardPageAutomationPeer : System.Windows.Automation.Peers.ItemAutomationPeer, ISelectionItemProvider {
		
		// Constructors
		
		public WizardPageAutomationPeer(object owner, WizardAutomationPeer wizardAutomationPeer) : base(owner, wizardAutomationPeer) {
		}

		// Methods
		
		internal void RaiseIsSelectedPropertyChangedEvent() {
			this.RaisePropertyChangedEvent(SelectionItemPatternIdentifiers.IsSelectedProperty, !this.WizardPage.IsSelected, this.WizardPage.IsSelected);
		}
		internal void RaiseElementSelectedEvent() {
			this.RaiseAutomationEvent(AutomationEvents.SelectionItemPatternOnElementSelected);
		}
		
		// Code Analysis
		
		/// <summary>
		/// Adds the item to the selection.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		void ISelectionItemProvider.AddToSelection() {
			if (!this.IsEnabled()) throw new ElementNotEnabledException();
			if ((null == this.WizardPage.Wizard) || (this.WizardPage.Wizard.SelectedPage != this.WizardPage)) throw new System.InvalidOperationException();
		}
		/// <summary>
		/// Gets whether the item is selected.
		/// </summary>
		/// <value><c>true</c> if the item is selected; otherwise, <c>false</c>.</value>
		[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		bool ISelectionItemProvider.IsSelected { get { return this.WizardPage.IsSelected; } }
		/// <summary>
		/// Removes the item from the selection.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		void ISelectionItemProvider.RemoveFromSelection() {
			if (!this.IsEnabled()) throw new ElementNotEnabledException();
			if ((null == this.WizardPage.Wizard) || !this.WizardPage.IsSelected) throw new System.InvalidOperationException();
			this.WizardPage.Wizard.SelectedPage = null;
		}
		/// <summary>
		/// Deselects any selected items, then selects the item that is associated with this <see cref="WizardPageAutomationPeer"/>.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		void ISelectionItemProvider.Select() {
			if (!this.IsEnabled()) throw new ElementNotEnabledException();
			if (null == this.WizardPage.Wizard) throw new System.InvalidOperationException();
			this.WizardPage.Wizard.SelectedPage = this.WizardPage;
		}
		/// <summary>
		/// Gets the object that supports <see cref="ISelectionProvider"/> and acts as the container for the calling object.
		/// </summary>
		/// <value>The object that supports <see cref="ISelectionProvider"/> and acts as the container for the calling object.</value>
		[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		IRawElementProviderSimple ISelectionItemProvider.SelectionContainer { get { return this.ProviderFromPeer(this.ItemsControlAutomationPeer); } }
		
		// Framework
		
		protected override AutomationControlType GetAutomationControlTypeCore() => AutomationControlType.Pane;
		protected override string GetClassNameCore() => nameof(WizardPage);
		protected override string GetNameCore() {
			string nameString = base.GetNameCore();
			if ((null != this.WizardPage) && string.IsNullOrEmpty(nameString)) nameString = this.WizardPage.Caption;
			return nameString;
		}
		public override object GetPattern(PatternInterface patternInterface) {
			if (patternInterface == PatternInterface.SelectionItem) return this;
			return null;
		}
		
		// Properties
		
		/// <summary>
		/// Gets the <see cref="WizardPage"/> for the peer.
		/// </summary>
		/// <value>The <see cref="WizardPage"/> for the peer.</value>
		public WizardPage WizardPage => this.Item as WizardPage;
	}
}
