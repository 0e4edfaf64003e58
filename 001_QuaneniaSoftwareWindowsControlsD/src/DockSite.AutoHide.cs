/*
 * Moves tool windows into the auto-hide host at one side of the dock site and keeps the related
 * bookkeeping in step. DockToNearestSide picks a side with DetermineDockSide, which compares the
 * element's chain of split containers with the workspace's. DockTo runs PlaceInAutoHide between
 * two DockHostRegistry registrations so that both the old and the new hosts raise LayoutChanged.
 * PlaceInAutoHide uses ResolveInsertionIndex to put a window beside siblings that came from its
 * former container, or wraps it in a new container. ClearLayout empties the whole layout.
 */
using QuaneniaSoftware.Products.Docking;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Docking
{

	/// <summary>
	/// A host which handles all occurrences of a <see cref="DockingWindow"/> in a particular user interface.
	/// </summary>
	public partial class DockSite : Control, IDockTarget
	{

		/// <summary>
		/// Requires an MDI host and throws otherwise. Each docking window found under element by
		/// IsDockingWindow is passed to the MDI container's Open. A DockingWindow element first
		/// goes through ResolveWindowTarget.
		/// </summary>
		private void CloseDockingWindows(DependencyObject element)
		{
			if (!this.HasMdi)
				throw new InvalidOperationException(SR.GetString(SRName.ExDockSiteNoMdiHost));
			if (element is DockingWindow)
				this.ResolveWindowTarget(element);
			// The predicate is built on the first call and kept in a static field for later calls.
			if (FloatingWindowFilter == null)
				FloatingWindowFilter = new Predicate<DependencyObject>(DockSite.IsDockingWindow);
			foreach (DockingWindow dockingWindow in FindVisualDescendants(element, FloatingWindowFilter, true))
				this.mdiContainer.Open(dockingWindow);
		}

		/// <summary>
		/// Picks the auto-hide container and the position at which toolWindow lands beside windows
		/// that came from the same container. Both ref values stay as given when toolWindow is
		/// null, when its parent is not a ToolWindowContainer, or when no tracked entry's window is
		/// auto-hidden at dock.
		/// </summary>
		private void ResolveInsertionIndex(ToolWindow toolWindow, Dock dock, ref ToolWindowContainer container, ref int index)
		{
			if (toolWindow == null)
				return;
			ToolWindowContainer parentContainer = toolWindow.ParentContainer as ToolWindowContainer;
			if (parentContainer == null)
				return;
			// The first tracked entry whose window is found at dock decides the target container.
			foreach (DockItemEntry entry in parentContainer.TrackItems)
			{
				container = AutoHideHost.FindContainer(entry.GetId(), dock);
				if (container != null)
					break;
			}
			if (container == null)
				return;
			int windowIndex = parentContainer.Items.IndexOf(toolWindow);
			// An entry at or after toolWindow's position places it before that entry's window and
			// stops the loop. An earlier entry places it just after. Example: in parent items [A,
			// W, B], with A and B tracked and W at 1, A at 0 sets index to A's target + 1. B at 2
			// then sets index to B's target and stops.
			foreach (DockItemEntry entry in parentContainer.TrackItems)
			{
				int entryIndex = parentContainer.Items.IndexOf(entry);
				int targetIndex = container.Items.IndexOf(container.FindWindowByUniqueId(entry.GetId()));
				// Entries whose window is not in the chosen container are skipped.
				if (targetIndex < 0)
					continue;
				if (windowIndex <= entryIndex)
				{
					index = targetIndex;
					break;
				}
				index = targetIndex + 1;
			}
			// Clamps index to 0..Count so that Insert accepts it.
			if (index < 0)
				index = 0;
			else if (index > container.Items.Count)
				index = container.Items.Count;
		}

		/// <summary>
		/// Compares the element's path of split containers with the workspace's. At the deepest
		/// container both paths share, a branch index below the workspace's gives Left, or Top for
		/// a vertical container. Any other index gives Right or Bottom. An element outside any
		/// DockHost gets Left.
		/// </summary>
		internal Dock DetermineDockSide(DependencyObject element)
		{
			DockHost dockHost = QuaneniaSoftware.Windows.Controls.Docking.DockHost.GetDockHost(element);
			if (dockHost == null)
				return Dock.Left;

			SplitContainer[] ancestors;
			int[] indexRoute;
			SplitContainer[] workspaceAncestors;
			int[] workspaceIndexRoute;
			CollectSplitPath(element, out ancestors, out indexRoute);
			CollectSplitPath(this.workspace, out workspaceAncestors, out workspaceIndexRoute);

			SplitContainer splitContainer = null;
			int childIndex = 0;
			int pivotIndex = 0;
			int level = 0;
			// After this loop, childIndex and pivotIndex are the branches that the element and the
			// workspace take in the last shared container. Equal indices lead to Right or Bottom.
			while (level < ancestors.Length && level < workspaceAncestors.Length && ancestors[level] == workspaceAncestors[level])
			{
				splitContainer = ancestors[level];
				childIndex = indexRoute[level];
				pivotIndex = workspaceIndexRoute[level];
				level++;
			}

			// With no shared container, the code takes the outermost container, excluding the
			// innermost, in which the element's branch spans less than half the width or height.
			// If none qualifies it takes the innermost container. The pivot is (allowed children +
			// 1) / 2, so with 3 children, branches 0 and 1 give Left or Top and branch 2 gives
			// Right or Bottom.
			if (splitContainer == null && ancestors.Length > 0)
			{
				for (level = 0; level < ancestors.Length - 1; level++)
				{
					splitContainer = ancestors[level];
					childIndex = indexRoute[level];
					pivotIndex = (splitContainer.GetAllowedChildren().Count + 1) / 2;
					if (splitContainer.Orientation == Orientation.Horizontal && splitContainer.Children[childIndex].ActualWidth < splitContainer.ActualWidth / 2.0)
						break;
					if (splitContainer.Orientation == Orientation.Vertical && splitContainer.Children[childIndex].ActualHeight < splitContainer.ActualHeight / 2.0)
						break;
					splitContainer = null;
				}
				if (splitContainer == null)
				{
					level = ancestors.Length - 1;
					splitContainer = ancestors[level];
					childIndex = indexRoute[level];
					pivotIndex = (splitContainer.GetAllowedChildren().Count + 1) / 2;
				}
			}

			if (splitContainer == null)
				return Dock.Left;
			if (splitContainer.Orientation == Orientation.Horizontal)
				return childIndex < pivotIndex ? Dock.Left : Dock.Right;
			return childIndex < pivotIndex ? Dock.Top : Dock.Bottom;
		}

		/// <summary>
		/// Walks the logical parents up to, but not including, a DockHost parent. Each
		/// SplitContainer on the way is recorded with the index of the child the path passes
		/// through. Each is inserted at the front, so the arrays run outermost first.
		/// </summary>
		private static void CollectSplitPath(DependencyObject element, out SplitContainer[] ancestors, out int[] indexRoute)
		{
			List<SplitContainer> ancestorList = new List<SplitContainer>();
			List<int> indexList = new List<int>();
			while (element != null)
			{
				DependencyObject logicalParent = LogicalTreeHelper.GetParent(element);
				if (logicalParent is DockHost)
					break;
				SplitContainer splitContainer = logicalParent as SplitContainer;
				if (splitContainer != null)
				{
					ancestorList.Insert(0, splitContainer);
					indexList.Insert(0, splitContainer.Children.IndexOf(element as FrameworkElement));
				}
				element = logicalParent;
			}
			ancestors = ancestorList.ToArray();
			indexRoute = indexList.ToArray();
		}

		internal DependencyObject DockToNearestSide(DependencyObject element)
		{
			return this.DockTo(element, this.DetermineDockSide(element));
		}

		/// <summary>
		/// The registry records the element's host before the move and the resulting host after it.
		/// Placeholders no longer listed in the dictionaries are removed. Open windows under the
		/// result then take their inherited state.
		/// </summary>
		internal DependencyObject DockTo(DependencyObject element, Dock dock)
		{
			DockHostRegistry registry = new DockHostRegistry();
			registry.RegisterDockHost(element);
			DependencyObject dockedElement = this.PlaceInAutoHide(element, dock);
			this.RemoveUnrecordedPlaceholders(registry);
			registry.RegisterDockHost(dockedElement);
			registry.RaiseLayoutChanged();
			ApplyWindowStateTree(dockedElement);
			return dockedElement;
		}

		/// <summary>
		/// Sets each tool window's DefaultDock to the side whose container list holds it.
		/// </summary>
		internal void ApplyAutoHideDocks()
		{
			foreach (ToolWindowContainer container in AutoHideHost.LeftContainers)
			{
				foreach (ToolWindow toolWindow in container.VisualItems)
					toolWindow.DefaultDock = Dock.Left;
			}
			foreach (ToolWindowContainer container in AutoHideHost.TopContainers)
			{
				foreach (ToolWindow toolWindow in container.VisualItems)
					toolWindow.DefaultDock = Dock.Top;
			}
			foreach (ToolWindowContainer container in AutoHideHost.RightContainers)
			{
				foreach (ToolWindow toolWindow in container.VisualItems)
					toolWindow.DefaultDock = Dock.Right;
			}
			foreach (ToolWindowContainer container in AutoHideHost.BottomContainers)
			{
				foreach (ToolWindow toolWindow in container.VisualItems)
					toolWindow.DefaultDock = Dock.Bottom;
			}
		}

		/// <summary>
		/// Returns element unchanged when it is null or already auto-hidden at dock. Otherwise the
		/// resolved element is inserted into the matching container at the computed index. If there
		/// is none, a tool window or a container becomes a new container at that side. Any other
		/// content throws InvalidOperationException.
		/// </summary>
		private DependencyObject PlaceInAutoHide(DependencyObject element, Dock dock)
		{
			if (!this.HasDifferentDock(element, dock))
				return element;
			ToolWindow toolWindow = element as ToolWindow;
			ToolWindowContainer container = null;
			int index = 0;
			this.ResolveInsertionIndex(toolWindow, dock, ref container, ref index);
			element = this.ResolveWindowTarget(element);
			if (container != null)
				container.Items.Insert(index, element);
			else if (element is ToolWindow || element is ToolWindowContainer)
			{
				element = CreateContainerFor(element, false);
				((Collection<ToolWindowContainer>) AutoHideHost.GetContainers(dock)).Add((ToolWindowContainer) element);
			}
			else
				throw new InvalidOperationException(SR.GetString(SRName.ExDockSiteUnsupportedDockedContentType, new object[1]
				{
					element.GetType()
				}));
			this.ApplyAutoHideDocks();
			return element;
		}

		/// <summary>
		/// True for a non-null element that is either not in the auto-hide host or is on another
		/// side.
		/// </summary>
		private bool HasDifferentDock(DependencyObject element, Dock dock)
		{
			Dock currentDock;
			return element != null && (!AutoHideHost.TryGetDock(element, out currentDock) || currentDock != dock);
		}

		/// <summary>
		/// Closes every tool window with LayoutCleared and removes every placeholder entry from its
		/// parent. It clears both placeholder dictionaries, closes each rafting host's window and
		/// detaches the host from the site. Every affected host is recorded in registry.
		/// </summary>
		internal void ClearLayout(DockHostRegistry registry)
		{
			foreach (ToolWindow toolWindow in this.toolWindows)
			{
				registry.RegisterDockHost(toolWindow);
				this.CloseWindow(toolWindow, DockingWindowCloseReason.LayoutCleared, true);
			}
			if (AutoHidePopupFilter == null)
				AutoHidePopupFilter = new Predicate<DependencyObject>(DockSite.IsDockItemEntry);
			foreach (DockItemEntry entry in this.FindDockTargets(AutoHidePopupFilter, false))
			{
				registry.RegisterDockHost(entry);
				RemoveFromParent(entry);
			}
			this.dockedPlaceholders.Clear();
			this.floatingPlaceholders.Clear();
			foreach (DockHost dockHost in DockHosts)
			{
				RaftingHost raftingHost = dockHost as RaftingHost;
				if (raftingHost == null)
					continue;
				if (raftingHost.RaftingWindow != null)
					raftingHost.RaftingWindow.Close(DockingWindowCloseReason.LayoutCleared);
				raftingHost.DockSite = null;
			}
			this.ClearLastActiveWindows();
		}

		/// <summary>
		/// Builds an object of source's type through its public parameterless constructor, which
		/// the type must have, and copies source's size onto it.
		/// </summary>
		private static DependencyObject CreateControlCopy(DependencyObject source)
		{
			DependencyObject dependencyObject = source.GetType().GetConstructor(Type.EmptyTypes).Invoke(null) as DependencyObject;
			DockSite.CopyControlSize(source, dependencyObject);
			return dependencyObject;
		}

	}

}
