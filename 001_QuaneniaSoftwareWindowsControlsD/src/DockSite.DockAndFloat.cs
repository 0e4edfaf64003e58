using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using QuaneniaSoftware.Products.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Docking
{
	public partial class DockSite
	{
		/// <summary>Shows a rafting host in its own rafting window.</summary>
		/// <param name="element">The rafting host, or an element that is placed in a new rafting host.</param>
		/// <param name="undock">Whether the host is set to the undocked state rather than the floating state.</param>
		/// <param name="preserveBounds">Whether the window is shown without snapping it to the screen.</param>
		/// <returns>The element that was floated.</returns>
		private DependencyObject FloatRaftingHost(DependencyObject element, bool undock, bool preserveBounds)
		{
			RaftingHost host = element as RaftingHost;
			if (host == null)
				return FloatRaftingHostAt(element, undock, null, preserveBounds);

			DockingWindow.SetState(host, (undock ? DockingWindowState.Undocked : DockingWindowState.Floating));
			IRaftingWindow raftingWindow = CreateRaftingWindow(host);
			if (!preserveBounds)
				raftingWindow.SnapToScreen();
			raftingWindow.Show();
			return element;
		}

		/// <summary>Places an element in a rafting host and shows it in a rafting window.</summary>
		/// <param name="element">The element to float.</param>
		/// <param name="undock">Whether the host is set to the undocked state rather than the floating state.</param>
		/// <param name="suggestedLocation">The suggested location of the window.</param>
		/// <param name="preserveBounds">Whether the size of the element is used as is and the window is not snapped to the screen.</param>
		/// <returns>The element added to the rafting host.</returns>
		private DependencyObject FloatRaftingHostAt(DependencyObject element, bool undock, Point? suggestedLocation, bool preserveBounds)
		{
			RaftingHost host;
			DockingWindowState state = DockingWindow.GetState(element);
			if (state == DockingWindowState.Undocked || state == DockingWindowState.Floating)
			{
				host = RaftingHost.GetRaftingHost(element);
				if (host != null && host.IsVisible)
				{
					IRaftingWindow existingWindow = host.RaftingWindow;
					if (existingWindow != null && existingWindow.SingleContainer != null && existingWindow.SingleContainer.VisualItems.Length == 1)
					{
						DockingWindow.SetState(host, (undock ? DockingWindowState.Undocked : DockingWindowState.Floating));
						return element;
					}
				}
			}

			host = element as RaftingHost;
			if (host == null)
				host = CreateRaftingHost();

			DockingWindow.SetState(host, (undock ? DockingWindowState.Undocked : DockingWindowState.Floating));
			Size windowSize = GetControlSizeForState(element, DockingWindowState.Undocked);
			if (!preserveBounds)
			{
				DockingWindowContainer container = element as DockingWindowContainer;
				if (container != null && container.HasWindows)
					windowSize = GetControlSizeForState(container.VisualItems[0], DockingWindowState.Undocked);
			}

			IRaftingWindow raftingWindow = CreateRaftingWindow(host);
			raftingWindow.Setup(suggestedLocation, windowSize);
			if (!preserveBounds)
				raftingWindow.SnapToScreen();

			element = DockAtTarget(element, host, Direction.Content);
			raftingWindow.Show();
			return element;
		}

		/// <summary>Removes a window from its current site and updates the affected hosts.</summary>
		/// <param name="window">The window.</param>
		/// <returns>The element that represents the removed window.</returns>
		private DependencyObject ApplyLayoutChange(DependencyObject window)
		{
			DockHostRegistry registry = new DockHostRegistry();
			registry.RegisterDockHost(window);
			window = ResolveWindowTarget(window);
			RemoveUnrecordedPlaceholders(registry);
			registry.RegisterDockHost(window);
			registry.RaiseLayoutChanged();
			return window;
		}

		/// <summary>Removes a window from its current site according to its state.</summary>
		/// <param name="window">The window.</param>
		/// <returns>The element that represents the removed window.</returns>
		private DependencyObject ResolveWindowTarget(DependencyObject window)
		{
			switch (DockingWindow.GetState(window))
			{
				case DockingWindowState.Document:
					DockingWindow dockingWindow = window as DockingWindow;
					if (mdiContainer != null && dockingWindow != null)
					{
						mdiContainer.Remove(dockingWindow);
						return dockingWindow;
					}
					return DetachFromLayout(window);

				case DockingWindowState.AutoHide:
					return ResolveAutoHideTarget(window);

				default:
					return DetachFromLayout(window);
			}
		}

		/// <summary>Removes an element from its logical parent.</summary>
		/// <param name="element">The element to remove.</param>
		/// <returns>The element that was removed, or <strong>null</strong> if nothing was removed.</returns>
		internal DependencyObject DetachFromLayout(DependencyObject element)
		{
			DependencyObject parent = LogicalTreeHelper.GetParent(element);
			if (parent == null)
				return element;

			DockingUtilities.ClearKeyboardFocus(element);
			DependencyObject result = null;
			if (parent is HierarchyRootContainer)
				result = DetachFromRootContainer(element);
			else if (parent is SplitContainer)
				result = DetachFromSplitContainer(element);
			else if (parent is DockingWindowContainer)
				result = RemoveWindowFromContainer(element);
			else
				throw new InvalidOperationException(SR.GetString(SRName.InvalidOperation_UnsupportedParentTypeForRemoval, new object[] { parent.GetType() }));

			return result;
		}

		/// <summary>Removes an element from its parent <see cref="DockingWindowContainer" />.</summary>
		/// <param name="element">The element to remove.</param>
		/// <returns>The element that was removed.</returns>
		private DependencyObject RemoveWindowFromContainer(DependencyObject element)
		{
			DependencyObject result = null;
			DockingWindowContainer container = LogicalTreeHelper.GetParent(element) as DockingWindowContainer;
			DockingWindow window = element as DockingWindow;
			if (window == null)
			{
				container.Items.Remove(result = element);
			}
			else
			{
				if (window.IsSelected)
				{
					if (container.SelectNextWindow() == null)
						container.SelectPreviousWindow();
				}
				result = ResolveDockingElement(window);
			}

			if (container.RemoveOnEmptyContainer)
				DetachFromLayout(container);

			return result;
		}

		/// <summary>Removes an element from its parent <see cref="HierarchyRootContainer" />.</summary>
		/// <param name="element">The element to remove.</param>
		/// <returns>The element that was removed.</returns>
		private DependencyObject DetachFromRootContainer(DependencyObject element) => ResolveDockingElement(element);

		/// <summary>Removes an element from its parent <see cref="SplitContainer" /> and collapses the container when it is no longer needed.</summary>
		/// <param name="element">The element to remove.</param>
		/// <returns>The element that was removed.</returns>
		private DependencyObject DetachFromSplitContainer(DependencyObject element)
		{
			SplitContainer splitContainer = LogicalTreeHelper.GetParent(element) as SplitContainer;
			DependencyObject result = ResolveDockingElement(element);
			if (splitContainer.Children.Count == 0)
			{
				DetachFromLayout(splitContainer);
			}
			else if (splitContainer.Children.Count == 1)
			{
				FrameworkElement remainingChild = splitContainer.Children[0];
				splitContainer.RemoveChild(remainingChild);
				ReplaceInParent(remainingChild, splitContainer);
			}

			return result;
		}

		/// <summary>Removes an auto-hide window from its site.</summary>
		/// <param name="element">The element to remove.</param>
		/// <returns>The element.</returns>
		private DependencyObject ResolveAutoHideTarget(DependencyObject element)
		{
			if (DockingWindow.GetState(element) != DockingWindowState.AutoHide)
				return element;

			DockingUtilities.ClearKeyboardFocus(element);
			if (!(element is DockingWindowContainer) && !(element is DockingWindow))
				throw new InvalidOperationException(SR.GetString(SRName.InvalidOperation_UnsupportedWindowTypeRemovedFromSite, new object[] { element.GetType() }));

			RemoveFromParent(element);
			return element;
		}

		/// <summary>Puts an element in the place that another element holds in its parent.</summary>
		/// <param name="newItem">The element to insert.</param>
		/// <param name="window">The element that is replaced.</param>
		private static void ReplaceInParent(DependencyObject newItem, DependencyObject window)
		{
			DockingUtilities.ClearKeyboardFocus(window);
			DependencyObject parent = LogicalTreeHelper.GetParent(window);
			HierarchyRootContainer rootContainer = parent as HierarchyRootContainer;
			if (rootContainer != null)
			{
				rootContainer.Content = newItem;
			}
			else
			{
				SplitContainer splitContainer = parent as SplitContainer;
				if (splitContainer != null)
				{
					splitContainer.ReplaceChild(newItem as FrameworkElement, window as FrameworkElement);
				}
				else
				{
					DockingWindowContainer container = parent as DockingWindowContainer;
					if (container == null)
						throw new InvalidOperationException(SR.GetString(SRName.InvalidOperation_UnsupportedParentTypeForReplacement, new object[] { parent.GetType() }));

					try
					{
						container.BeginInit();
						int index = container.Items.IndexOf(window);
						container.Items.RemoveAt(index);
						container.Items.Insert(index, newItem);
					}
					finally
					{
						container.EndInit();
					}
				}
			}

			CopyControlSize(window, newItem);
		}

		/// <summary>Docks a window in a relative fashion.</summary>
		/// <param name="window">The window to dock.</param>
		internal void DockWindow(DependencyObject window) => DockWindowTo(window, Direction.None, null);

		/// <summary>Docks a window in a relative fashion.</summary>
		/// <param name="window">The window to dock.</param>
		/// <param name="state">The new state to which the window should be set.</param>
		internal void DockWindowInState(DependencyObject window, DockingWindowState? state) => DockWindowTo(window, Direction.None, state);

		/// <summary>Docks a window in a relative fashion.</summary>
		/// <param name="window">The window to dock.</param>
		/// <param name="direction">The direction from the <see cref="DockHost" />'s content where the window should be docked.</param>
		/// <param name="state">The new state to which the window should be set.</param>
		internal void DockWindowTo(DependencyObject window, Direction direction, DockingWindowState? state)
		{
			DockHostRegistry registry = new DockHostRegistry();
			List<DependencyObject> windows = FindVisualDescendants(window, IsDockingWindow, true);
			if (windows.Count == 0)
				return;

			RaftingHost windowsHost = RaftingHost.GetRaftingHost(window);
			registry.RegisterDockHost(windowsHost);

			DockingWindowState newState = DockingWindowState.Docked;
			if (state.HasValue)
			{
				newState = state.Value;
			}
			else if (!DockingWindow.GetIsContained(window))
			{
				newState = ((DockingWindow)windows[0]).State;
			}
			else
			{
				DockingWindowState currentState = DockingWindow.GetState(window);
				if (currentState == DockingWindowState.Docked)
					newState = DockingWindowState.Undocked;
				else if (currentState == DockingWindowState.Document)
					return;
				else
					newState = DockingWindowState.Docked;
			}

			switch (newState)
			{
				case DockingWindowState.Docked:
					ApplyDockOperation(window, registry, direction);
					break;

				case DockingWindowState.Undocked:
					FloatWindow(window, registry, true);
					break;

				case DockingWindowState.Floating:
					FloatWindow(window, registry, false);
					break;

				case DockingWindowState.Document:
					CloseDockingWindows(window);
					break;

				case DockingWindowState.AutoHide:
					RedockWindow(window, registry, direction);
					break;
			}

			RemoveUnrecordedPlaceholders(registry);
			registry.RaiseLayoutChanged();
			RestoreWindowStates(windows);
		}

		/// <summary>Gathers windows in a new container and docks it relative to the docking site.</summary>
		/// <param name="windows">The windows to dock.</param>
		/// <param name="registry">The registry of affected hosts.</param>
		/// <param name="direction">The direction from the <see cref="DockHost" />'s content where the windows should be docked.</param>
		/// <param name="floating">The value passed on when the container is created.</param>
		private void DockWindows(List<DependencyObject> windows, DockHostRegistry registry, Direction direction, bool floating)
		{
			if (windows.Count <= 0)
				return;

			DockingWindowContainer container = null;
			foreach (DockingWindow window in windows)
			{
				if (container != null)
					container.Items.Add(window);
				else
					container = CreateContainerFor(window, floating) as DockingWindowContainer;
			}

			DependencyObject result;
			if (direction == default(Direction))
				result = FloatRaftingHost(container, true, false);
			else
				result = DockAtTarget(container, DockHost, direction);

			registry.RegisterDockHost(result);
		}

		/// <summary>Docks a window again.</summary>
		/// <param name="window">The window to dock.</param>
		/// <param name="registry">The registry of affected hosts.</param>
		/// <param name="direction">The direction from the <see cref="DockHost" />'s content where the window should be docked.</param>
		private void RedockWindow(DependencyObject window, DockHostRegistry registry, Direction direction) => ApplyDockOperation(window, registry, direction);

		/// <summary>Docks the windows within an element, returning each to its recorded place where one is known.</summary>
		/// <param name="element">The element to dock.</param>
		/// <param name="registry">The registry of affected hosts.</param>
		/// <param name="direction">The direction from the <see cref="DockHost" />'s content where the windows should be docked.</param>
		private void ApplyDockOperation(DependencyObject element, DockHostRegistry registry, Direction direction)
		{
			List<DependencyObject> windows = FindVisualDescendants(element, IsDockingWindow, true);
			List<DependencyObject> windowsToDock = new List<DependencyObject>();
			registry.RegisterDockHost(element);

			foreach (DockingWindow window in windows)
			{
				DockItemEntry entry = null;
				dockedPlaceholders.TryGetValue(window.UniqueId, out entry);
				// The placeholder the window returns into, if any, keeps its slot no longer
				dockedPlaceholders.Remove(window.UniqueId);
				DependencyObject target = ResolveWindowTarget(window);
				if (entry != null)
				{
					ReplaceInParent(target, entry);
				}
				else
				{
					windowsToDock.Add(target);
					if (direction == Direction.Content || direction == default(Direction))
					{
						ToolWindow toolWindow = element as ToolWindow;
						if (toolWindow != null)
							direction = DockingUtilities.ToDirection(toolWindow.DefaultDock);
					}
				}

				registry.RegisterDockHost(target);
			}

			if (direction == Direction.Content || direction == default(Direction))
				direction = Direction.Right;

			DockWindows(windowsToDock, registry, direction, false);
		}

		/// <summary>Floats an element, returning it to its recorded floating host where one is known.</summary>
		/// <param name="element">The element to float.</param>
		/// <param name="registry">The registry of affected hosts.</param>
		/// <param name="undock">Whether the element is set to the undocked state rather than the floating state.</param>
		private void FloatWindow(DependencyObject element, DockHostRegistry registry, bool undock)
		{
			registry.RegisterDockHost(element);
			DependencyObject result = null;
			DockingWindow window = element as DockingWindow;
			DockingWindowContainer container = element as DockingWindowContainer;
			if (window == null && container != null && container.HasWindows)
				window = container.VisualItems[0];

			bool handled = false;
			Point? location = null;
			if (window != null)
			{
				DockItemEntry entry = null;
				floatingPlaceholders.TryGetValue(window.UniqueId, out entry);
				if (entry != null)
				{
					RaftingHost host = RaftingHost.GetRaftingHost(entry);
					if (host != null)
					{
						location = host.Location;
						if (element == window || (container != null && container.HasSingleWindow))
						{
							// The placeholder the window returns into keeps its slot no longer
							floatingPlaceholders.Remove(window.UniqueId);
							result = ApplyLayoutChange(window);
							ReplaceInParent(result, entry);
							if (host.RaftingWindow == null)
								FloatRaftingHost(host, undock, false);
							handled = true;
						}
					}
				}
			}

			if (!handled)
				result = FloatRaftingHostAt(element, undock, location, false);

			registry.RegisterDockHost(result);
		}
	}
}
