using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers {
	/// <summary>
	/// Represents the <see cref="Ribbon"/> control for automation support.
	/// </summary>
	public class RibbonAutomationPeer : RibbonControlAutomationPeer {

		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonAutomationPeer"/> class.
		/// </summary>
		/// <param name="owner">The <see cref="System.Windows.FrameworkElement"/> that is associated with this <see cref="RibbonAutomationPeer"/>.</param>
		public RibbonAutomationPeer(System.Windows.FrameworkElement owner) : base(owner, System.Windows.Automation.Peers.AutomationControlType.MenuBar) { }

		/// <summary>
		/// Gets the collection of child elements of the <see cref="T:System.Windows.Automation.Peers.AutomationPeer" /> that is associated with this <see cref="RibbonAutomationPeer"/>.
		/// </summary>
		/// <returns>
		/// A collection of child elements of this <see cref="RibbonAutomationPeer"/>.
		/// </returns>
		[SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
		protected override List<AutomationPeer> GetChildrenCore() {
			List<AutomationPeer> children = base.GetChildrenCore();
			// Remove the peers of any group controls
			for (int i = children.Count - 1; i >= 0; i--) {
				RibbonControlAutomationPeer peer = (children[i] as RibbonControlAutomationPeer);
				if (peer != null) {
					if (peer.Owner is Group)
						children.RemoveAt(i);
				}
			}
			return children;
		}

	}

}
