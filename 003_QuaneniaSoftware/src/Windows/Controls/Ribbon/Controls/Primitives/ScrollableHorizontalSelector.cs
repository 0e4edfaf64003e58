using System;
using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives {

	/// <summary>
	/// Represents an items control that lays its items out in a row and scrolls them horizontally when they don't fit.
	/// </summary>
	public class ScrollableHorizontalSelector : ItemsControl {

		/// <summary>Identifies the <see cref="IsMinContentWidth"/> dependency property.</summary>
		public static readonly DependencyProperty IsMinContentWidthProperty = DependencyProperty.Register("IsMinContentWidth", typeof(bool), typeof(ScrollableHorizontalSelector), new FrameworkPropertyMetadata(false));

		/// <summary>Identifies the <see cref="MinContentWidth"/> dependency property.</summary>
		public static readonly DependencyProperty MinContentWidthProperty = DependencyProperty.Register("MinContentWidth", typeof(double), typeof(ScrollableHorizontalSelector), new FrameworkPropertyMetadata(0d));

		/// <summary>Identifies the <see cref="ScrollOffset"/> dependency property.</summary>
		public static readonly DependencyProperty ScrollOffsetProperty = DependencyProperty.Register("ScrollOffset", typeof(double), typeof(ScrollableHorizontalSelector), new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.AffectsArrange));

		private double targetScrollOffset;

		static ScrollableHorizontalSelector() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ScrollableHorizontalSelector), new FrameworkPropertyMetadata(typeof(ScrollableHorizontalSelector)));
			UIElement.ClipToBoundsProperty.OverrideMetadata(typeof(ScrollableHorizontalSelector), new FrameworkPropertyMetadata(true));
			UIElement.FocusableProperty.OverrideMetadata(typeof(ScrollableHorizontalSelector), new FrameworkPropertyMetadata(false));
		}

		/// <summary>
		/// Gets or sets whether the items are at their minimum width.
		/// </summary>
		public bool IsMinContentWidth {
			get { return (bool)this.GetValue(IsMinContentWidthProperty); }
			set { this.SetValue(IsMinContentWidthProperty, value); }
		}

		/// <summary>
		/// Gets or sets the width of the items at their minimum width.
		/// </summary>
		public double MinContentWidth {
			get { return (double)this.GetValue(MinContentWidthProperty); }
			set { this.SetValue(MinContentWidthProperty, value); }
		}

		/// <summary>
		/// Gets the horizontal offset of the items (zero or negative).
		/// </summary>
		public double ScrollOffset {
			get { return (double)this.GetValue(ScrollOffsetProperty); }
			private set { this.SetValue(ScrollOffsetProperty, value); }
		}

		/// <summary>
		/// Gets the offset the items are scrolling to.
		/// </summary>
		public double TargetScrollOffset {
			get { return this.targetScrollOffset; }
		}

		private double GetContentWidth() {
			double width = 0;
			for (int index = 0; index < this.Items.Count; index++) {
				FrameworkElement container = this.ItemContainerGenerator.ContainerFromIndex(index) as FrameworkElement;
				if ((container == null) || (container.Visibility == Visibility.Collapsed))
					continue;
				width += double.IsNaN(container.Width) ? container.DesiredSize.Width : container.Width;
			}
			return width;
		}

		/// <summary>
		/// Measures the items, asking for no more than the available width so that the rest scrolls.
		/// </summary>
		protected override Size MeasureOverride(Size constraint) {
			Size size = base.MeasureOverride(constraint);
			return new Size(Math.Min(size.Width, constraint.Width), size.Height);
		}

		/// <summary>
		/// Offsets the items by the scroll offset.
		/// </summary>
		protected override Size ArrangeOverride(Size arrangeBounds) {
			if (this.VisualChildrenCount > 0) {
				UIElement child = this.GetVisualChild(0) as UIElement;
				if (child != null) {
					double width = Math.Max(arrangeBounds.Width, this.GetContentWidth());
					child.Arrange(new Rect(this.ScrollOffset, 0, width, arrangeBounds.Height));
					return arrangeBounds;
				}
			}
			return base.ArrangeOverride(arrangeBounds);
		}

		/// <summary>
		/// Scrolls the items to the specified offset (zero or negative), kept within the scrollable range.
		/// </summary>
		/// <param name="offset">The new offset.</param>
		public void ScrollTo(double offset) {
			double minOffset = Math.Min(0, this.ActualWidth - this.GetContentWidth());
			offset = Math.Max(minOffset, Math.Min(0, offset));
			this.targetScrollOffset = offset;
			this.ScrollOffset = offset;
		}

		/// <summary>
		/// Keeps the scroll offset within the range the items need in the specified width.
		/// </summary>
		/// <param name="containerSize">The width available to the items.</param>
		public void UpdateScrollState(double containerSize) {
			double minOffset = Math.Min(0, containerSize - this.GetContentWidth());
			double offset = Math.Max(minOffset, Math.Min(0, this.targetScrollOffset));
			if (offset != this.targetScrollOffset)
				this.targetScrollOffset = offset;
			if (offset != this.ScrollOffset)
				this.ScrollOffset = offset;
		}

	}

}
