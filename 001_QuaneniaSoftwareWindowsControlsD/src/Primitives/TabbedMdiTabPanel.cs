using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using QuaneniaSoftware.Shared;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {
	/// <summary>
	/// Represents the internal tab surface of a <see cref="TabbedMdiHost"/>.
	/// </summary>
	/// <remarks>This is a framework-level class intended for internal use only and may change at any time.</remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class TabbedMdiTabPanel : Panel, IItemsPanel {
		private int firstVisibleIndex;
		private int lastVisibleIndex;

		/// <summary>
		/// Identifies the SelectedTab property.
		/// </summary>
		public static readonly DependencyProperty SelectedTabProperty = DependencyProperty.Register("SelectedTab", typeof(UIElement), typeof(TabbedMdiTabPanel), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsMeasure, new PropertyChangedCallback(SelectedTabChanged)));

		/// <summary>
		/// Static constructor.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static TabbedMdiTabPanel() {
			TabbedMdiHost.TabPlacementProperty.OverrideMetadata(typeof(TabbedMdiTabPanel), new FrameworkPropertyMetadata(TabPlacement.Top, FrameworkPropertyMetadataOptions.AffectsArrange));
		}

		/// <summary>
		/// Gets the visible ranges.
		/// </summary>
		Rect[] IItemsPanel.GetVisibleRanges() {
			Rect[] rectArray = new Rect[this.InternalChildren.Count];
			for (int index = 0; index < this.InternalChildren.Count; index++) {
				FrameworkElement child = this.InternalChildren[index] as FrameworkElement;
				if ((index < this.firstVisibleIndex) || (index > this.lastVisibleIndex) || (child == null) || (!child.IsVisible)) {
					rectArray[index] = Rect.Empty;
				}
				else {
					rectArray[index] = LayoutInformation.GetLayoutSlot(child);
				}
			}

			return rectArray;
		}

		/// <summary>
		/// Narrows the visible range so that its tabs fit in the available width, either keeping the first visible tab
		/// and moving the last one, or keeping the last visible tab and moving the first one.
		/// </summary>
		private void TrimVisibleRange(double availableSize, bool forward) {
			if (!this.IsMeasureValid)
				return;

			this.CalculateFirstLastVisible();
			if (this.InternalChildren.Count == 0)
				return;

			double usedWidth = 0;
			if (forward) {
				int endIndex = this.lastVisibleIndex;
				for (int index = this.firstVisibleIndex; index <= endIndex; index++) {
					usedWidth += this.InternalChildren[index].DesiredSize.Width;
					if (usedWidth > availableSize)
						return;
					this.lastVisibleIndex = index;
				}
			}
			else {
				int startIndex = this.firstVisibleIndex;
				for (int index = this.lastVisibleIndex; index >= startIndex; index--) {
					usedWidth += this.InternalChildren[index].DesiredSize.Width;
					if (usedWidth > availableSize)
						return;
					this.firstVisibleIndex = index;
				}
			}
		}

		/// <summary>
		/// Widens the visible range with as many further tabs as still fit in the available width,
		/// either to the right or to the left.
		/// </summary>
		private void ExtendVisibleRange(double availableSize, bool forward) {
			if (!this.IsMeasureValid)
				return;

			this.CalculateFirstLastVisible();
			if (this.InternalChildren.Count == 0)
				return;

			double usedWidth = 0;
			for (int index = this.firstVisibleIndex; index <= this.lastVisibleIndex; index++)
				usedWidth += this.InternalChildren[index].DesiredSize.Width;

			if (forward) {
				for (int index = this.lastVisibleIndex + 1; index < this.InternalChildren.Count; index++) {
					usedWidth += this.InternalChildren[index].DesiredSize.Width;
					if (usedWidth > availableSize)
						return;
					this.lastVisibleIndex = index;
				}
			}
			else {
				for (int index = this.firstVisibleIndex - 1; index >= 0; index--) {
					usedWidth += this.InternalChildren[index].DesiredSize.Width;
					if (usedWidth > availableSize)
						return;
					this.firstVisibleIndex = index;
				}
			}
		}

		private void CalculateFirstLastVisible() {
			//validate first visible index
			firstVisibleIndex = Math.Max(0, Math.Min(this.InternalChildren.Count - 1, firstVisibleIndex));

			//validate last visible index
			lastVisibleIndex = Math.Max(0, Math.Min(this.InternalChildren.Count - 1, lastVisibleIndex));
		}

		/// <summary> SelectedTabProperty property changed callback. </summary>
		private static void SelectedTabChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			// Do nothing until the panel is initialized
			TabbedMdiTabPanel panel = (TabbedMdiTabPanel)d;
			if (!panel.IsInitialized)
				return;

			// Re-add the visual children so that the selected tab is drawn in front of the other tabs
			UIElement[] children = new UIElement[panel.InternalChildren.Count];
			panel.InternalChildren.CopyTo(children, 0);
			foreach (UIElement child in children) {
				panel.RemoveVisualChild(child);
				panel.AddVisualChild(child);
			}
		}

		/// <summary>
		/// Gets whether all children are currently visible.
		/// </summary>
		public bool AllChildrenVisible {
			get { return ((this.firstVisibleIndex <= 0) && (this.lastVisibleIndex >= this.InternalChildren.Count - 1)); }
		}

		/// <summary>
		/// When overridden in a derived class, positions child elements and determines a size. 
		/// </summary>
		/// <returns>
		/// The actual size that is used after the element is arranged in layout.
		/// </returns>
		/// <param name="finalSize">The final area within the parent where the panel must arrange itself and its children.</param>
		protected override Size ArrangeOverride(Size finalSize) {
			// When tabs on bottom, lower the clip geometry so that borders aren't cropped
			if (TabbedMdiHost.GetTabPlacement(this) == TabPlacement.Bottom)
				this.Clip = new RectangleGeometry(new Rect(0, -2, finalSize.Width, finalSize.Height + 2));

			// Otherwise, heighten the clip geometry so that borders aren't cropped
			else
				this.Clip = new RectangleGeometry(new Rect(0, 0, finalSize.Width, finalSize.Height + 2));

			this.TrimVisibleRange(finalSize.Width, true);
			this.TrimVisibleRange(finalSize.Width, false);

			// Make sure the selected tab is visible
			if (this.SelectedTab != null) {
				int index = this.InternalChildren.IndexOf(this.SelectedTab);
				if (index >= 0) {
					if (index < this.firstVisibleIndex) {
						this.firstVisibleIndex = index;
						this.TrimVisibleRange(finalSize.Width, true);
					}
					else if (index > this.lastVisibleIndex) {
						this.lastVisibleIndex = index;
						this.TrimVisibleRange(finalSize.Width, false);
					}
				}
			}

			this.ExtendVisibleRange(finalSize.Width, true);
			this.ExtendVisibleRange(finalSize.Width, false);

			double left = 0;
			// Arrange children, giving those outside the visible range no width
			for (int i = 0; i < this.InternalChildren.Count; i++) {
				UIElement child = this.InternalChildren[i];

				double width = ((i >= this.firstVisibleIndex) && (i <= this.lastVisibleIndex)) ? child.DesiredSize.Width : 0;
				child.Arrange(new Rect(left, 0, width, finalSize.Height));
				left += width;

				Visibility visibility = (width > 0) ? Visibility.Visible : Visibility.Hidden;
				if (child.Visibility != visibility)
					child.Visibility = visibility;
			}

			return finalSize;
		}

		/// <summary>
		/// Gets a Visual child of this panel at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index of the child to return.</param>
		/// <returns>A Visual child exists at the specified index; otherwise, null.</returns>
		protected override Visual GetVisualChild(int index) {
			// Return this control's children in z-index order

			// Invert z-order
			int trueIndex = this.InternalChildren.Count - 1 - index;

			int selectedIndex = this.InternalChildren.IndexOf(this.SelectedTab);
			if (selectedIndex < 0)
				return base.GetVisualChild(index);

			// Selected tab is in front
			if (trueIndex == 0)
				return this.SelectedTab;

			// Children after the selected tab keep their place, the others move up by one
			if (trueIndex > selectedIndex)
				return this.InternalChildren[trueIndex];

			return this.InternalChildren[trueIndex - 1];
		}

		/// <summary>
		/// When overridden in a derived class, measures the size in layout required for child elements and determines a size for the object. 
		/// </summary>
		/// <returns>
		/// The size that the object determines is appropriate as it parents its child elements.
		/// </returns>
		/// <param name="availableSize">The available size that the parent element can give the child elements.</param>
		protected override Size MeasureOverride(Size availableSize) {
			Size childSize;
			double maxHeight = 0;
			double desiredWidth = 0;

			foreach (UIElement child in this.InternalChildren) {
				child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
				childSize = child.DesiredSize;
				maxHeight = Math.Max(maxHeight, childSize.Height);
				if (desiredWidth + childSize.Width <= availableSize.Width)
					desiredWidth += childSize.Width;
			}

			return new Size(desiredWidth, maxHeight);
		}

		/// <summary>
		/// Gets or sets the currently selected tab.
		/// </summary>
		public UIElement SelectedTab {
			get { return this.GetValue(TabbedMdiTabPanel.SelectedTabProperty) as UIElement; }
			set { this.SetValue(TabbedMdiTabPanel.SelectedTabProperty, value); }
		}
	}
}
