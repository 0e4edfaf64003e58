#region Imports

using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls.Primitives;

#endregion

namespace QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers
{
	/// <summary>
	/// Exposes <see cref="DockingWindowContainer"/> types to UI automation.
	/// </summary>
	public class DockingWindowContainerAutomationPeer : SelectorAutomationPeer, ISelectionProvider
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingWindowContainerAutomationPeer"/> class.
		/// </summary>
		/// <param name="owner">The <see cref="DockingWindowContainer"/> that is associated with this <see cref="DockingWindowContainerAutomationPeer"/>.</param>
		public DockingWindowContainerAutomationPeer(DockingWindowContainer owner)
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
		/// Gets the collection of child elements of the <see cref="DockingWindowContainerAutomationPeer"/>.
		/// </summary>
		/// <returns>A list of child elements.</returns>
		[SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
		protected override List<AutomationPeer> GetChildrenCore()
		{
			var container = this.Owner as DockingWindowContainer;
			if (container != null)
			{
				if (!container.HasWindows)
					return null;
			}
			return base.GetChildrenCore();
		}

		/// <summary>
		/// Gets the name of the <see cref="DockingWindowContainer"/> or its class.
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

		/// <inheritdoc />
		protected override bool IsControlElementCore()
		{
			var container = this.Owner as DockingWindowContainer;
			if (container != null)
			{
				if (!container.HasWindows)
					return false;
			}
			return base.IsControlElementCore();
		}

		/// <summary>
		/// Gets a value indicating whether the <see cref="DockingWindowContainer"/> requires at least one selected item in its container.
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
