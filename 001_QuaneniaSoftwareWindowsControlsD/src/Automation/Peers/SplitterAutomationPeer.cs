#region Imports

using QuaneniaSoftware.Windows.Controls.Docking.Primitives;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;

#endregion

namespace QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers
{
	/// <summary>
	/// Exposes <see cref="Splitter"/> types to UI automation.
	/// </summary>
	public class SplitterAutomationPeer : FrameworkElementAutomationPeer
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="SplitterAutomationPeer"/> class.
		/// </summary>
		/// <param name="owner">The object that is associated with this <see cref="SplitterAutomationPeer"/>.</param>
		public SplitterAutomationPeer(Splitter owner)
			: base(owner) {
		}

		/// <summary>
		/// Gets the control type for the element that is associated with the UI Automation peer.
		/// </summary>
		/// <returns>The control type.</returns>
		protected override AutomationControlType GetAutomationControlTypeCore()
		{
			return AutomationControlType.Custom;
		}

		/// <summary>
		/// Gets the name of the <see cref="Splitter"/> that is associated with this <see cref="SplitterAutomationPeer"/>.
		/// </summary>
		/// <returns>The name to use in UI automation.</returns>
		protected override string GetClassNameCore()
		{
			return this.Owner.GetType().Name;
		}

		/// <summary>
		/// Gets whether the element that is associated with this <see cref="SplitterAutomationPeer"/> is understood by the user as interactive.
		/// </summary>
		/// <returns>Returns <c>false</c>.</returns>
		protected override bool IsControlElementCore()
		{
			return false;
		}

	}

}
