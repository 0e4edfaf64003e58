#region Imports

using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
#endregion

namespace QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers
{
	/// <summary>
	/// Exposes <see cref="DockSite"/> instances to UI automation.
	/// </summary>
	public class DockSiteAutomationPeer : FrameworkElementAutomationPeer
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="DockSiteAutomationPeer"/> class.
		/// </summary>
		/// <param name="owner">The <see cref="DockSite"/> that is associated with this <see cref="DockSiteAutomationPeer"/>.</param>
		public DockSiteAutomationPeer(DockSite owner)
			: base(owner) {
		}

		/// <summary>
		/// Gets the control type for the element that is associated with the UI Automation peer.
		/// </summary>
		/// <returns>The control type.</returns>
		protected override AutomationControlType GetAutomationControlTypeCore()
		{
			return AutomationControlType.Pane;
		}

		/// <summary>
		/// Gets the name of the <see cref="DockSite"/> that is associated with this <see cref="DockSiteAutomationPeer"/>.
		/// </summary>
		/// <returns>The name to use in UI automation.</returns>
		protected override string GetClassNameCore()
		{
			return this.Owner.GetType().Name;
		}

	}

}
