#region Imports

using QuaneniaSoftware.Windows.Controls.Docking.Primitives;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;

#endregion

namespace QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers
{
	/// <summary>
	/// Exposes <see cref="AutoHideTabStrip"/> types to UI automation.
	/// </summary>
	public class AutoHideTabStripAutomationPeer : FrameworkElementAutomationPeer
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="AutoHideTabStripAutomationPeer"/> class.
		/// </summary>
		/// <param name="owner">The <see cref="AutoHideTabStrip"/> that is associated with this <see cref="AutoHideTabStripAutomationPeer"/>.</param>
		public AutoHideTabStripAutomationPeer(AutoHideTabStrip owner)
			: base(owner) {
		}

		/// <summary>
		/// Gets the control type for the element that is associated with the UI Automation peer.
		/// </summary>
		/// <returns>The control type.</returns>
		protected override AutomationControlType GetAutomationControlTypeCore() {
			return AutomationControlType.Custom;
		}

		/// <summary>
		/// Gets the name of the <see cref="AutoHideTabStrip"/> that is associated with this <see cref="AutoHideTabStripAutomationPeer"/>.
		/// </summary>
		/// <returns>The name to use in UI automation.</returns>
		protected override string GetClassNameCore() {
			return this.Owner.GetType().Name;
		}

		/// <summary>
		/// Gets the collection of child elements of the <see cref="AutoHideTabStripAutomationPeer"/>.
		/// </summary>
		/// <returns>A list of child elements.</returns>
		[SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
		protected override List<AutomationPeer> GetChildrenCore() {
			return null;
		}

		/// <summary>
		/// Gets whether the element that is associated with this <see cref="AutoHideTabStripAutomationPeer"/> is understood by the user as interactive.
		/// </summary>
		/// <returns>Returns <c>false</c>.</returns>
		protected override bool IsControlElementCore() {
			return false;
		}

	}

}
