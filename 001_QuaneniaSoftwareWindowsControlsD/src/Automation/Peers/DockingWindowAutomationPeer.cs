#region Imports

using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;

#endregion

namespace QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers
{
	/// <summary>
	/// Exposes <see cref="DockingWindow"/> instances to UI automation.
	/// </summary>
	public class DockingWindowAutomationPeer : SelectorItemAutomationPeer
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingWindowAutomationPeer"/> class.
		/// </summary>
		/// <param name="owner">The object that is associated with this <see cref="DockingWindowAutomationPeer"/>.</param>
		/// <param name="dockingWindowContainerAutomationPeer">The <see cref="DockingWindowContainerAutomationPeer"/> that represents the UI Automation peer.</param>
		public DockingWindowAutomationPeer(object owner, DockingWindowContainerAutomationPeer dockingWindowContainerAutomationPeer)
			: base(owner, dockingWindowContainerAutomationPeer) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingWindowAutomationPeer"/> class.
		/// </summary>
		/// <param name="owner">The object that is associated with this <see cref="DockingWindowAutomationPeer"/>.</param>
		/// <param name="standardMdiHostAutomationPeer">The <see cref="StandardMdiHostAutomationPeer"/> that represents the UI Automation peer.</param>
		public DockingWindowAutomationPeer(object owner, StandardMdiHostAutomationPeer standardMdiHostAutomationPeer)
			: base(owner, standardMdiHostAutomationPeer) {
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
		/// Gets the collection of child elements of the object that is associated with this <see cref="DockingWindowAutomationPeer"/>.
		/// </summary>
		/// <returns>A list of child elements.</returns>
		[SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
		protected override List<AutomationPeer> GetChildrenCore()
		{
			var list = base.GetChildrenCore();

			// Attempt to get the docking window item
			var dockingWindow = this.GetDockingWindow();
			if (dockingWindow != null)
			{
				// Include the selected item for selected windows
				if (dockingWindow.IsSelected)
				{
					var dockingWindowContainer = this.ItemsControlAutomationPeer.Owner as DockingWindowContainer;
					if (dockingWindowContainer != null)
					{
						var contentPresenter = dockingWindowContainer.SelectedContentHost;
						if (contentPresenter != null)
						{
							var contentAutomationPeer = new FrameworkElementAutomationPeer(contentPresenter);
							var contentChildren = contentAutomationPeer.GetChildren();
							if (contentChildren != null)
							{
								if (list == null)
									return contentChildren;
								list.AddRange(contentChildren);
								return list;
							}
						}
					}
				}
			}

			return list;
		}

		/// <summary>
		/// Gets the name of the <see cref="DockingWindow"/> or its class.
		/// </summary>
		/// <returns>The name to use in UI automation.</returns>
		protected override string GetClassNameCore()
		{
			// First attempt to get the item's type name
			var dockingWindow = this.GetDockingWindow();
			if (dockingWindow != null)
				return dockingWindow.GetType().Name;

			return "";
		}

		/// <summary>
		/// Returns a reference to the <see cref="DockingWindowAutomationPeer"/> owner's <see cref="DockingWindow"/>.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		protected DockingWindow GetDockingWindow()
		{
			var itemsControl = (ItemsControl)this.ItemsControlAutomationPeer.Owner;
			if (itemsControl != null)
				return itemsControl.ItemContainerGenerator.ContainerFromItem(this.Item) as DockingWindow;
			return null;
		}

	}

}
