using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers {
	/// <summary>
	/// Represents a ribbon tab for automation support.
	/// </summary>
	public class TabAutomationPeer : RibbonControlAutomationPeer {

		/// <summary>
		/// Initializes a new instance of the <see cref="TabAutomationPeer"/> class.
		/// </summary>
		/// <param name="owner">The <see cref="System.Windows.FrameworkElement"/> that is associated with this <see cref="TabAutomationPeer"/>.</param>
		public TabAutomationPeer(System.Windows.FrameworkElement owner) : base(owner, System.Windows.Automation.Peers.AutomationControlType.TabItem) { }

		/// <summary>
		/// Gets the collection of child elements of the <see cref="T:System.Windows.Automation.Peers.AutomationPeer" /> that is associated with this <see cref="TabAutomationPeer"/>.
		/// </summary>
		/// <returns>
		/// A collection of child elements of this <see cref="TabAutomationPeer"/>.
		/// </returns>
		[SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
		protected override List<AutomationPeer> GetChildrenCore() {
			List<AutomationPeer> children = base.GetChildrenCore();
			Tab tab = this.Owner as Tab;
			if (tab != null) {
				if (children == null) {
					if (tab.Items.Count > 0)
						children = new List<AutomationPeer>();
				}
				foreach (Group child in tab.Items) {
					AutomationPeer peer = UIElementAutomationPeer.CreatePeerForElement(child);
					if (peer != null)
						children.Add(peer);
				}
			}
			return children;
		}

	}


}
