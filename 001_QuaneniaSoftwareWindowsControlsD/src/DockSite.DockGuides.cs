using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Represents an element that provides the default hosting capabilities for a <see cref="Workspace"/>.
	/// </summary>
	public partial class DockSite : Control, IDockTarget {

		/// <summary>
		/// Returns the bounds of the dock preview for the specified dock target.
		/// </summary>
		private static Rect ComputeDockBounds(DependencyObject dockTarget, DockTarget target) {
			Rect result = new Rect();
			var isHorizontal = (target.GetDirection() == Direction.Left) || (target.GetDirection() == Direction.Right);
			var isVertical = (target.GetDirection() == Direction.Top) || (target.GetDirection() == Direction.Bottom);

			// Use the parent split container as the host when it splits in the same orientation
			UIElement hostControl = target.GetElement();
			SplitContainer splitContainer = LogicalTreeHelper.GetParent(hostControl) as SplitContainer;
			if (splitContainer != null) {
				if (((splitContainer.Orientation == Orientation.Horizontal) && (isHorizontal)) ||
					((splitContainer.Orientation == Orientation.Vertical) && (isVertical)))
					hostControl = splitContainer;
			}

			// Get the state of the target
			var dockingWindowState = (target.GetElement() is Workspace ? DockingWindowState.Docked : DockingWindow.GetState(target.GetElement()));

			// Get the sizes
			var size = (target.GetElement().IsArrangeValid ? target.GetElement().RenderSize : GetControlSize(target.GetElement()));
			var defaultSize = (hostControl.IsArrangeValid ? hostControl.RenderSize : GetControlSize(hostControl));
			var minSize = GetControlSizeForState(dockTarget, dockingWindowState);

			// Determine the split size
			double splitSize = 0;
			if (isHorizontal) {
				splitSize = Math.Min(minSize.Width, defaultSize.Width / 2);
				result.Size = new Size(splitSize, defaultSize.Height);
			}
			else if (isVertical) {
				splitSize = Math.Min(minSize.Height, defaultSize.Height / 2);
				result.Size = new Size(defaultSize.Width, splitSize);
			}
			else
				result.Size = defaultSize;

			if (target.GetDirection() == Direction.Right)
				result.X = size.Width - splitSize;
			else if (target.GetDirection() == Direction.Bottom)
				result.Y = size.Height - splitSize;

			return result;
		}

		/// <summary>
		/// Clears the dock host guides and the dock guide cross.
		/// </summary>
		internal void ClearTargets() {
			this.ShowDockHostGuides(null, null);
			this.ShowDockGuideCross(null, null);
		}

		/// <summary>
		/// Clears the mouse over state.
		/// </summary>
		internal void ResetTargeting() {
			ClearTargets();
			this.ResetActiveTarget();
		}

		/// <summary>
		/// Clears the active dock target.
		/// </summary>
		private void ResetActiveTarget() {
			DockGuideHost guide;
			if (this.activeElement != null) {
				if (this.guidePreviews.TryGetValue(this.activeElement, out guide))
					guide.ShowSelectedGuide(false);
			}
			this.activeElement = null;
			this.dockDirection = Direction.None;
		}

		/// <summary>
		/// Returns the dock target based on the specified location.
		/// </summary>
		/// <param name="relativeTo">The element being dragged.</param>
		/// <param name="guideProvider">The object that determines where docking is allowed.</param>
		/// <param name="e">Information about the mouse event.</param>
		private DockTarget HitTest(DependencyObject relativeTo, DockTargetBase guideProvider, MouseEventArgs e) {
			var dockable = false;
			var crossAttached = false;

			if (!DockingUtilities.IsCtrlPressed()) {
				foreach (var host in this.dockHosts) {
					if ((!DockingUtilities.IsWindowVisible(host)) || (!VisualTreeHelperExtended.IsMouseOver(host, e)))
						continue;

					// Dock host guides
					var dockHostGuideAdorners = new List<UIElement>();
					if (guideProvider.CanDock(host, Direction.Left))
						dockHostGuideAdorners.Add(new Preview.DockGuideLeft());
					if (guideProvider.CanDock(host, Direction.Top))
						dockHostGuideAdorners.Add(new Preview.DockGuideTop());
					if (guideProvider.CanDock(host, Direction.Right))
						dockHostGuideAdorners.Add(new Preview.DockGuideRight());
					if (guideProvider.CanDock(host, Direction.Bottom))
						dockHostGuideAdorners.Add(new Preview.DockGuideBottom());

					if (dockHostGuideAdorners.Count > 0) {
						this.ShowDockHostGuides(host, dockHostGuideAdorners.ToArray());
						dockable = true;
					}

					// Dock targets within the host
					if (DockingWindowContainerFilter == null)
						DockingWindowContainerFilter = new Predicate<DependencyObject>(IsDockingWindowContainer);
					var hitTestChildren = FindVisualDescendants(host, DockingWindowContainerFilter, true);
					foreach (var dockTarget in hitTestChildren) {
						if ((dockTarget == relativeTo) || (!(dockTarget is IDockTarget)))
							continue;

						// Evaluate all guides
						var leftEnabled = guideProvider.CanDock(dockTarget, Direction.Left);
						var topEnabled = guideProvider.CanDock(dockTarget, Direction.Top);
						var rightEnabled = guideProvider.CanDock(dockTarget, Direction.Right);
						var bottomEnabled = guideProvider.CanDock(dockTarget, Direction.Bottom);
						var centerEnabled = guideProvider.CanDock(dockTarget, Direction.Content);

						if ((!leftEnabled) && (!topEnabled) && (!rightEnabled) && (!bottomEnabled) && (!centerEnabled))
							continue;
						if (!VisualTreeHelperExtended.IsMouseOver(dockTarget, e))
							continue;

						if (centerEnabled) {
							var toolWindowContainer = dockTarget as ToolWindowContainer;
							if ((toolWindowContainer != null) && (toolWindowContainer.IsMouseOverInToolWindow(e))) {
								// Make the ToolWindowContainer be the dock target
								this.ClearTargets();
								return new DockTarget(toolWindowContainer, Direction.Content);
							}
						}

						var cross = new Preview.DockGuideCross() {
							IsLeftVisible = leftEnabled,
							IsTopVisible = topEnabled,
							IsRightVisible = rightEnabled,
							IsBottomVisible = bottomEnabled,
							IsCenterVisible = centerEnabled,
						};
						this.ShowDockGuideCross(dockTarget, cross);
						crossAttached = true;
						break;
					}
					break;
				}
			}

			if (!dockable)
				this.ShowDockHostGuides(null, null);
			if (!crossAttached)
				this.ShowDockGuideCross(null, null);

			// Check the dock host guides
			if (this.guidedDockHost != null) {
				var direction = this.guidePreviews[this.guidedDockHost].GetDockGuideDirection(e);
				if ((direction != Direction.None) && (direction != Direction.Content))
					return new DockTarget(this.guidedDockHost, direction);
			}

			// Check the dock guide cross
			if (this.crossTarget == null)
				return DockTarget.Empty;
			var crossDirection = this.guidePreviews[this.crossTarget].GetDockGuideDirection(e);
			if (crossDirection == Direction.None)
				return DockTarget.Empty;
			return new DockTarget(this.crossTarget as UIElement, crossDirection);
		}

		/// <summary>
		/// Shows the dock guide cross over the specified element.
		/// </summary>
		/// <param name="host">The element to consider.</param>
		/// <param name="cross">The dock guide cross to show.</param>
		private void ShowDockGuideCross(DependencyObject host, UIElement cross) {
			if (this.crossTarget == host)
				return;

			// Hide the last dock guide cross
			if (this.crossTarget != null)
				this.guidePreviews[this.crossTarget].ShowDockGuideCross(false);

			// Show the new dock guide cross
			var element = host as UIElement;
			if (element != null) {
				var guide = this.GetPreviewHost(element);
				if (!guide.HasDockGuideCross())
					guide.AttachDockGuideCross(cross);
				guide.ShowDockGuideCross(true);
			}
			this.crossTarget = host;
		}

		/// <summary>
		/// Shows the specified dock guides over the specified <see cref="DockHost"/>.
		/// </summary>
		/// <param name="host">The dock host to consider.</param>
		/// <param name="guides">The dock guides to show.</param>
		private void ShowDockHostGuides(DockHost host, UIElement[] guides) {
			if (this.guidedDockHost == host)
				return;

			// Hide the last dock host guides
			if (this.guidedDockHost != null)
				this.guidePreviews[this.guidedDockHost].ShowDockHostGuides(false);

			// Show the new dock host guides
			if ((host != null) && (guides != null) && (guides.Length > 0)) {
				var guide = this.GetPreviewHost(host);
				if (!guide.HasDockHostGuides())
					guide.AttachDockHostGuides(guides);
				guide.ShowDockHostGuides(true);
			}
			this.guidedDockHost = host;
		}

		/// <summary>
		/// Sets the dock target based on the specified location and updates the dock preview.
		/// </summary>
		/// <param name="relativeTo">The element being dragged.</param>
		/// <param name="guideProvider">The object that determines where docking is allowed.</param>
		/// <param name="e">Information about the mouse event.</param>
		internal DockTarget UpdateTarget(DependencyObject relativeTo, DockTargetBase guideProvider, MouseEventArgs e) {
			var target = this.HitTest(relativeTo, guideProvider, e);
			if ((this.activeElement != target.GetElement()) || (this.dockDirection != target.GetDirection())) {
				this.ResetActiveTarget();
				if (target.GetDirection() != Direction.None) {
					this.activeElement = target.GetElement();
					this.dockDirection = target.GetDirection();
					var guide = this.GetPreviewHost(this.activeElement);
					guide.ShowDockPreview(guideProvider.GetDockTarget(this.activeElement, this.dockDirection), ComputeDockBounds(relativeTo, target));
				}
			}
			return target;
		}

		/// <summary>
		/// Creates the document and tool window collections.
		/// </summary>
		private void InitializeWindowCollections() {
			this.documentWindows = new DocumentWindowCollection();
			this.documentWindows.CollectionChanged += new NotifyCollectionChangedEventHandler(this.OnDocumentWindowsChanged);
			this.toolWindows = new ToolWindowCollection();
			this.toolWindows.CollectionChanged += new NotifyCollectionChangedEventHandler(this.OnToolWindowsChanged);
		}

		/// <summary>
		/// Clears the cached docking windows.
		/// </summary>
		internal void ClearDockingWindows() {
			this.mruDockingWindows = null;
		}

		/// <summary>
		/// Returns the elements within the dock hosts that match the specified predicate.
		/// </summary>
		/// <param name="predicate">The predicate to match.</param>
		/// <param name="forward">Whether to examine the dock hosts from first to last.</param>
		internal List<DependencyObject> FindDockTargets(Predicate<DependencyObject> predicate, bool forward) {
			var result = new List<DependencyObject>();
			int index = (forward ? 0 : this.dockHosts.Count - 1);
			int step = (forward ? 1 : -1);
			while ((index >= 0) && (index < this.dockHosts.Count)) {
				result.AddRange(FindVisualDescendants(this.dockHosts[index], predicate, forward));
				index += step;
			}
			return result;
		}
	}
}
