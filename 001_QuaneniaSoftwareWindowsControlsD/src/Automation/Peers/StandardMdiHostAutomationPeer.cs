#region Imports

using QuaneniaSoftware.Windows.Controls.Docking.Primitives;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls.Primitives;

#endregion

namespace QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers
{
	/// <summary>
	/// Exposes <see cref="StandardMdiHost"/> types to UI automation.
	/// </summary>
	public class StandardMdiHostAutomationPeer : SelectorAutomationPeer, ISelectionProvider
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="StandardMdiHostAutomationPeer"/> class.
		/// </summary>
		/// <param name="owner">The <see cref="StandardMdiHost"/> that is associated with this <see cref="StandardMdiHostAutomationPeer"/>.</param>
		public StandardMdiHostAutomationPeer(StandardMdiHost owner)
			: base(owner) {
		}

		/// <inheritdoc />
		protected override ItemAutomationPeer CreateItemAutomationPeer(object item)
		{
			return new DockingWindowAutomationPeer(item, this);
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
		/// Gets the name of the <see cref="StandardMdiHost"/> that is associated with this <see cref="StandardMdiHostAutomationPeer"/>.
		/// </summary>
		/// <returns>The name to use in UI automation.</returns>
		protected override string GetClassNameCore()
		{
			return this.Owner.GetType().Name;
		}

		/// <inheritdoc />
		protected override Point GetClickablePointCore()
		{
			return new Point(double.NaN, double.NaN);
		}

		/// <summary>
		/// Gets a value indicating whether the <see cref="StandardMdiHost"/> requires at least one selected item in its container.
		/// </summary>
		/// <value>
		/// <c>true</c> if a single selection is required; otherwise, <c>false</c>.
		/// </value>
		[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		bool ISelectionProvider.IsSelectionRequired
		{
			get { return true; }
		}

	}

}
