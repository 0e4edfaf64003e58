/*
 * Filters the drop positions offered while a document is dragged. The DependencyObject overload of
 * CanDock first applies the per-direction permissions of the dragged container's selected window.
 * It then requires the destination to share the dragged element's DockHost and to be either that
 * element itself (answered by the constructor flag) or another TabbedMdiContainer. Docking onto a
 * DockHost is always refused, and GetDockTarget builds the preview marker for an accepted
 * position.
 */
using System.Windows;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Preview;

/// <summary>
/// Decides where a dragged document may be docked.
/// </summary>
internal class DocumentDropFilter : DockTargetBase {
	private bool firstInLoop;
	private DependencyObject targetUIElement;
	private DockHost dockHost;

	/// <summary>
	/// Initializes a new instance of the <see cref="DocumentDropFilter"/> class.
	/// </summary>
	/// <param name="targetUIElement">A target <see cref="UIElement"/>.</param>
	/// <param name="isFirstInLoop">The result returned when the destination is the target itself.</param>
	public DocumentDropFilter(DependencyObject targetUIElement, bool isFirstInLoop) {
		this.targetUIElement = targetUIElement;
		// Looked up once here; every CanDock call compares the destination's host against this
		// cached value.
		this.dockHost = DockHost.GetDockHost(targetUIElement);
		this.firstInLoop = isFirstInLoop;
	}

	internal override bool CanDock(DependencyObject destination, Direction direction) {

		if (destination == null)
			return false;
		else if (direction != Direction.None) {
			// Permissions are checked only when the dragged element is a TabbedMdiContainer with a
			// selected window; otherwise any non-None direction goes straight to the host and type
			// checks below.
			var tabbedMdiContainer = this.targetUIElement as TabbedMdiContainer;
			if (tabbedMdiContainer != null) {
				var dockingWindow = tabbedMdiContainer.SelectedWindow;

				if (dockingWindow != null) {
					switch (direction) {
						case Direction.Left:
							if (!dockingWindow.CanDockLeftResolved)
								return false;
							break;

						case Direction.Right:
							if (!dockingWindow.CanDockRightResolved)
								return false;
							break;

						case Direction.Top:
							if (!dockingWindow.CanDockTopResolved)
								return false;
							break;

						case Direction.Bottom:
							if (!dockingWindow.CanDockBottomResolved)
								return false;
							break;

						case Direction.Content:
							// Content needs both the window's attach permission and a destination
							// that accepts an attached window.
							if (!dockingWindow.CanAttachResolved || !DockTargetBase.CanAttachDockingWindow(destination))
								return false;
							break;
					}
				}
			}
		}
		else
			return false;

		// Must be in the same DockHost
		if (DockHost.GetDockHost(destination) != this.dockHost)
			return false;

		if (destination == this.targetUIElement)
			return firstInLoop;

		return destination is TabbedMdiContainer;
	}
	internal override bool CanDock(DockHost destination, Direction direction) => false;

	internal override UIElement GetDockTarget(UIElement destination, Direction direction) {
		var target = new DocumentDockedDropTarget();

		// For example, a Content drop onto a destination 90 units wide shows no tab, while one 91
		// units wide does.
		target.IsTabVisible = ((direction == Direction.Content) && (destination.RenderSize.Width > 90));

		return target;
	}
}
