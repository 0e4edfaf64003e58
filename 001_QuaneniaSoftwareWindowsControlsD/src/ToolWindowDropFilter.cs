/*
 * Filters the drop positions offered while a tool window, or an element holding tool windows, is
 * dragged. Both CanDock overloads reject a null destination, the dragged element itself and
 * Direction.None. Both also require CanDockToolWindow to find that each ToolWindow descendant of
 * the dragged element permits the direction. The DependencyObject overload then accepts an empty
 * DockHost, a Workspace on any side except Content, or a ToolWindowContainer. The DockHost
 * overload additionally needs AllowOuterDockGuides, and GetDockTarget builds the preview marker.
 */
using System;
using System.Windows;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Preview;

/// <summary>
/// Decides where a dragged tool window may be docked.
/// </summary>
internal class ToolWindowDropFilter : DockTargetBase {
	private static Predicate<DependencyObject> isToolWindowPredicate;

	private DependencyObject targetUIElement;

	/// <summary>
	/// Initializes a new instance of the <see cref="ToolWindowDropFilter"/> class.
	/// </summary>
	/// <param name="targetUIElement">A target <see cref="UIElement"/>.</param>
	public ToolWindowDropFilter(DependencyObject targetUIElement) {
		this.targetUIElement = targetUIElement;
	}

	internal override bool CanDock(DependencyObject destination, Direction direction) {
		if (destination == null)
			return false;

		if (destination == targetUIElement)
			return false;
		if (direction == Direction.None)
			return false;
		if (!ToolWindowDropFilter.CanDockToolWindow(targetUIElement, destination, direction))
			return false;

		var dockHost = destination as DockHost;
		if (dockHost != null)
			return (dockHost.Content == null);
		if (destination is Workspace)
			return (direction != Direction.Content);
		if (!(destination is ToolWindowContainer))
			return false;

		var raftingHost = targetUIElement as RaftingHost;
		if (raftingHost == null)
			return true;
		// A RaftingHost being dragged cannot be dropped onto a ToolWindowContainer that belongs to
		// that same RaftingHost.
		return (raftingHost != RaftingHost.GetRaftingHost(destination));
	}

	internal override bool CanDock(DockHost destination, Direction direction) => (destination != null) && (destination != targetUIElement) && destination.AllowOuterDockGuides && (direction != Direction.None) && ToolWindowDropFilter.CanDockToolWindow(targetUIElement, destination, direction);

	internal override UIElement GetDockTarget(UIElement destination, Direction direction) {
		var target = new ToolWindowDockedDropTarget();

		// The tab preview needs a Content drop onto a destination wider than 50 units.
		target.IsTabVisible = ((direction == Direction.Content) && (destination.RenderSize.Width > 50));

		return target;
	}

	private static bool CanDockToolWindow(DependencyObject tool, DependencyObject destination, Direction direction) {
		// The delegate is created on first use and then reused by later calls.
		if (ToolWindowDropFilter.isToolWindowPredicate == null)
			ToolWindowDropFilter.isToolWindowPredicate = ToolWindowDropFilter.IsToolWindow;

		var windows = DockSite.FindVisualDescendants(tool, ToolWindowDropFilter.isToolWindowPredicate, false);
		// With no ToolWindow descendants the loop never runs and the method returns true;
		// directions outside the five listed impose no check.
		foreach (ToolWindow window in windows) {
			switch (direction) {
				case Direction.Left:
					if (!window.CanDockLeftResolved)
						return false;
					break;

				case Direction.Right:
					if (!window.CanDockRightResolved)
						return false;
					break;

				case Direction.Top:
					if (!window.CanDockTopResolved)
						return false;
					break;

				case Direction.Bottom:
					if (!window.CanDockBottomResolved)
						return false;
					break;

				case Direction.Content:
					if (!window.CanAttachResolved || !DockTargetBase.CanAttachDockingWindow(destination))
						return false;
					break;
			}
		}
		return true;
	}

	private static bool IsToolWindow(DependencyObject item) => item is ToolWindow;
}
