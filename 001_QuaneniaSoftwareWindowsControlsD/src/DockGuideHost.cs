using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Preview;

/// <summary>
/// Hosts the dock guides and the dock preview shown over one element while a window is dragged: in an adorner over the element,
/// or in a popup window when the guides must show above other windows.
/// </summary>
internal class DockGuideHost {

	private UIElement element;
	private GuidePanel panel;
	private Adorner adorner;
	private Popup popup;
	private UIElement dockGuideCross;
	private UIElement[] dockHostGuides;
	private UIElement dockPreview;

	/// <summary>
	/// Initializes a new instance of the <see cref="DockGuideHost"/> class.
	/// </summary>
	/// <param name="element">The element over which the guides and the preview are shown.</param>
	/// <param name="useWindows">Whether the guides are shown in a popup window rather than in an adorner.</param>
	public DockGuideHost(UIElement element, bool useWindows) {
		if (element == null)
			throw new ArgumentNullException("element");
		this.element = element;
		this.panel = new GuidePanel();

		if (!useWindows) {
			AdornerLayer layer = AdornerLayer.GetAdornerLayer(element);
			if (layer != null) {
				this.adorner = new GuideAdorner(element, this.panel);
				layer.Add(this.adorner);
				return;
			}
		}

		this.popup = new Popup();
		this.popup.AllowsTransparency = true;
		this.popup.Placement = PlacementMode.Relative;
		this.popup.PlacementTarget = element;
		this.popup.Width = element.RenderSize.Width;
		this.popup.Height = element.RenderSize.Height;
		this.popup.Child = this.panel;
		this.popup.IsOpen = true;
	}

	/// <summary>
	/// Removes the guides and the preview.
	/// </summary>
	public void Destroy() {
		if (this.adorner != null) {
			AdornerLayer layer = AdornerLayer.GetAdornerLayer(this.element);
			if (layer != null)
				layer.Remove(this.adorner);
			this.adorner = null;
		}
		if (this.popup != null) {
			this.popup.IsOpen = false;
			this.popup.Child = null;
			this.popup = null;
		}
		this.panel.Children.Clear();
	}

	/// <summary>
	/// Shows or hides the selection: the dock preview and the selected direction of the guides.
	/// </summary>
	/// <param name="show">Whether the selection is shown.</param>
	public void ShowSelectedGuide(bool show) {
		if (this.dockPreview != null)
			this.dockPreview.Visibility = (show ? Visibility.Visible : Visibility.Collapsed);
		if (!show) {
			foreach (UIElement guide in this.GetGuides()) {
				DockGuideBase guideBase = guide as DockGuideBase;
				if (guideBase != null)
					guideBase.SelectedDirection = Direction.None;
			}
		}
	}

	/// <summary>
	/// Returns the direction of the visible guide under the mouse.
	/// </summary>
	/// <param name="e">The mouse event data.</param>
	/// <returns>The direction of the guide under the mouse; <see cref="Direction.None"/> if there is none.</returns>
	public Direction GetDockGuideDirection(MouseEventArgs e) {
		foreach (UIElement guide in this.GetGuides()) {
			IDockGuide dockGuide = guide as IDockGuide;
			if ((dockGuide == null) || (guide.Visibility != Visibility.Visible))
				continue;
			Direction direction = dockGuide.GetHitDirection(e);
			if (direction != Direction.None)
				return direction;
		}
		return Direction.None;
	}

	/// <summary>
	/// Shows or hides the dock guide cross.
	/// </summary>
	/// <param name="show">Whether the cross is shown.</param>
	public void ShowDockGuideCross(bool show) {
		if (this.dockGuideCross != null)
			this.dockGuideCross.Visibility = (show ? Visibility.Visible : Visibility.Collapsed);
	}

	/// <summary>
	/// Returns whether a dock guide cross is attached.
	/// </summary>
	/// <returns><c>true</c> if a dock guide cross is attached; otherwise, <c>false</c>.</returns>
	public bool HasDockGuideCross() {
		return this.dockGuideCross != null;
	}

	/// <summary>
	/// Attaches the dock guide cross, shown in the middle of the element.
	/// </summary>
	/// <param name="cross">The dock guide cross.</param>
	public void AttachDockGuideCross(UIElement cross) {
		if (this.dockGuideCross != null)
			this.panel.Children.Remove(this.dockGuideCross);
		this.dockGuideCross = cross;
		if (cross != null)
			this.panel.Children.Add(cross);
	}

	/// <summary>
	/// Shows or hides the dock host guides.
	/// </summary>
	/// <param name="show">Whether the guides are shown.</param>
	public void ShowDockHostGuides(bool show) {
		if (this.dockHostGuides == null)
			return;
		foreach (UIElement guide in this.dockHostGuides)
			guide.Visibility = (show ? Visibility.Visible : Visibility.Collapsed);
	}

	/// <summary>
	/// Returns whether dock host guides are attached.
	/// </summary>
	/// <returns><c>true</c> if dock host guides are attached; otherwise, <c>false</c>.</returns>
	public bool HasDockHostGuides() {
		return this.dockHostGuides != null;
	}

	/// <summary>
	/// Attaches the dock host guides, shown at the edges of the element.
	/// </summary>
	/// <param name="guides">The dock host guides.</param>
	public void AttachDockHostGuides(UIElement[] guides) {
		if (this.dockHostGuides != null) {
			foreach (UIElement guide in this.dockHostGuides)
				this.panel.Children.Remove(guide);
		}
		this.dockHostGuides = guides;
		if (guides != null) {
			foreach (UIElement guide in guides)
				this.panel.Children.Add(guide);
		}
	}

	/// <summary>
	/// Shows the dock preview at the specified bounds within the element.
	/// </summary>
	/// <param name="preview">The element that draws the preview.</param>
	/// <param name="bounds">The bounds of the preview, relative to the element.</param>
	public void ShowDockPreview(UIElement preview, Rect bounds) {
		if (this.dockPreview != null)
			this.panel.Children.Remove(this.dockPreview);
		this.dockPreview = preview;
		if (preview != null) {
			this.panel.PreviewBounds = bounds;
			this.panel.Children.Insert(0, preview);
		}
	}

	/// <summary>
	/// Returns the attached guides.
	/// </summary>
	/// <returns>The attached guides.</returns>
	private List<UIElement> GetGuides() {
		List<UIElement> guides = new List<UIElement>();
		if (this.dockGuideCross != null)
			guides.Add(this.dockGuideCross);
		if (this.dockHostGuides != null)
			guides.AddRange(this.dockHostGuides);
		return guides;
	}

	/// <summary>
	/// Lays the guides out over the element: the cross in the middle, each dock host guide at its edge, the preview at its bounds.
	/// </summary>
	private class GuidePanel : Panel {

		/// <summary>
		/// Gets or sets the bounds of the dock preview.
		/// </summary>
		public Rect PreviewBounds { get; set; }

		protected override Size MeasureOverride(Size availableSize) {
			foreach (UIElement child in this.InternalChildren)
				child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
			return new Size();
		}

		protected override Size ArrangeOverride(Size finalSize) {
			foreach (UIElement child in this.InternalChildren) {
				Size size = child.DesiredSize;
				Rect rect;
				if (child is DockGuideLeft)
					rect = new Rect(new Point(0, (finalSize.Height - size.Height) / 2), size);
				else if (child is DockGuideTop)
					rect = new Rect(new Point((finalSize.Width - size.Width) / 2, 0), size);
				else if (child is DockGuideRight)
					rect = new Rect(new Point(finalSize.Width - size.Width, (finalSize.Height - size.Height) / 2), size);
				else if (child is DockGuideBottom)
					rect = new Rect(new Point((finalSize.Width - size.Width) / 2, finalSize.Height - size.Height), size);
				else if (child is IDockGuide)
					rect = new Rect(new Point((finalSize.Width - size.Width) / 2, (finalSize.Height - size.Height) / 2), size);
				else
					rect = this.PreviewBounds;
				child.Arrange(rect);
			}
			return finalSize;
		}

	}

	/// <summary>
	/// Shows the guide panel over the adorned element.
	/// </summary>
	private class GuideAdorner : Adorner {

		private UIElement child;

		public GuideAdorner(UIElement adornedElement, UIElement child) : base(adornedElement) {
			this.child = child;
			this.AddVisualChild(child);
		}

		protected override int VisualChildrenCount {
			get { return 1; }
		}

		protected override Visual GetVisualChild(int index) {
			return this.child;
		}

		protected override Size MeasureOverride(Size constraint) {
			this.child.Measure(constraint);
			return this.AdornedElement.RenderSize;
		}

		protected override Size ArrangeOverride(Size finalSize) {
			this.child.Arrange(new Rect(finalSize));
			return finalSize;
		}

	}

}
