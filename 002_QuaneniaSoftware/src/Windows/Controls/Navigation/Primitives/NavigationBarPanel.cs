using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Media;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Navigation;
using QuaneniaSoftware.Windows.Controls.Navigation.Themes;
using QuaneniaSoftware.Windows.Data;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Primitives {

	/// <summary>
	/// Represents a panel containing panes within a <see cref="NavigationBar"/> control.
	/// </summary>
	public class NavigationBarPanel : Panel {

		private Border panesRootBorder;
		private NavigationBarCustomizeButton visibleChildrenMenu;

		private static readonly DependencyPropertyKey largePaneCountPropertyKey = DependencyProperty.RegisterReadOnly("LargePaneCount", typeof(int), typeof(NavigationBarPanel), new FrameworkPropertyMetadata(0), new ValidateValueCallback(ValidationHelper.ValidateDoubleIsPositive));
		private static readonly DependencyPropertyKey paneHeightPropertyKey = DependencyProperty.RegisterReadOnly("PaneHeight", typeof(double), typeof(NavigationBarPanel), new FrameworkPropertyMetadata(0.0), new ValidateValueCallback(ValidationHelper.ValidateDoubleIsPositive));
		private static readonly DependencyPropertyKey smallPaneCountPropertyKey = DependencyProperty.RegisterReadOnly("SmallPaneCount", typeof(int), typeof(NavigationBarPanel), new FrameworkPropertyMetadata(0), new ValidateValueCallback(ValidationHelper.ValidateDoubleIsPositive));
		private static readonly DependencyPropertyKey smallPaneWidthPropertyKey = DependencyProperty.RegisterReadOnly("SmallPaneWidth", typeof(double), typeof(NavigationBarPanel), new FrameworkPropertyMetadata(0.0), new ValidateValueCallback(ValidationHelper.ValidateDoubleIsPositive));

		/// <summary>Identifies the LargePaneCount dependency property</summary>
		public static readonly DependencyProperty LargePaneCountProperty = largePaneCountPropertyKey.DependencyProperty;
		/// <summary>Identifies the PaneHeight dependency property</summary>
		public static readonly DependencyProperty PaneHeightProperty = paneHeightPropertyKey.DependencyProperty;
		/// <summary>Identifies the SmallPaneCount dependency property</summary>
		public static readonly DependencyProperty SmallPaneCountProperty = smallPaneCountPropertyKey.DependencyProperty;
		internal static readonly DependencyProperty smallPaneWidthProperty = smallPaneWidthPropertyKey.DependencyProperty;
		
		/// <summary>
		/// Initializes the <see cref="NavigationBarPanel"/> class.
		/// </summary>
		static NavigationBarPanel() {
		}

		/// <summary>
		/// Occurs when the template arrangement is performed.
		/// </summary>
		/// <param name="finalSize">The <see cref="Size"/> instance describing the bounds.</param>
		/// <returns>The computed render <see cref="Size"/>.</returns>
		protected override Size ArrangeOverride(Size finalSize) {

			NavigationBar navBar = (NavigationBar)VisualTreeHelperExtended.GetAncestor(this, typeof(NavigationBar));
			if (navBar != null) {
				int maximumDesiredLargePaneCount = Math.Min(navBar.MaxLargePaneCount, Math.Max(0, (int)Math.Floor(Math.Min(100000, finalSize.Height) / this.PaneHeight) - 1)) + 1;

				// Arrange the panes
				double customButtonLeft = finalSize.Width - ((double)this.SmallPaneCount * this.SmallPaneWidth);
				if (this.visibleChildrenMenu != null) customButtonLeft -= this.visibleChildrenMenu.DesiredSize.Width;

				double left = customButtonLeft, currentY = 0;
				int visibleLargePaneCount = 0;
				double remainingSmallPaneWidth = finalSize.Width - (this.visibleChildrenMenu == null ? 0 : this.visibleChildrenMenu.DesiredSize.Width);
				foreach (UIElement child in this.InternalChildren) {
					NavigationPane pane = child as NavigationPane;
					if ((pane != null) && (pane.Visibility == Visibility.Visible)) {
						if (visibleLargePaneCount < maximumDesiredLargePaneCount - 1) {
							visibleLargePaneCount++;
							pane.Arrange(new Rect(0, currentY, finalSize.Width, this.PaneHeight));
							currentY += this.PaneHeight;
						} else if ((!navBar.IsMinimized) && (remainingSmallPaneWidth >= this.SmallPaneWidth)) {
							remainingSmallPaneWidth -= this.SmallPaneWidth;
							pane.Arrange(new Rect(left, currentY, this.SmallPaneWidth, this.PaneHeight));
							left += this.SmallPaneWidth;
						} else {
							pane.Arrange(new Rect(-100, -100, 0, 0));
						}
					}
				}
				
				if (this.panesRootBorder != null) this.panesRootBorder.Arrange(new Rect(0, currentY, finalSize.Width, this.PaneHeight));
				if (this.visibleChildrenMenu != null) {
					this.visibleChildrenMenu.Arrange(new Rect(finalSize.Width - this.visibleChildrenMenu.DesiredSize.Width, currentY, this.visibleChildrenMenu.DesiredSize.Width, this.PaneHeight));
				}

				return new Size(finalSize.Width, maximumDesiredLargePaneCount * this.PaneHeight);
			}
			return new Size();
		}

		/// <summary>
		/// Overrides <see cref="FrameworkElement.GetVisualChild"/>, and returns a child at the specified index from a collection of child elements.
		/// </summary>
		/// <param name="index">The zero-based index of the requested child element in the collection.</param>
		/// <returns>The requested child element. This should not return null; if the provided index is out of range, an exception is thrown.</returns>
		protected override Visual GetVisualChild(int index) {
			int offset = (this.panesRootBorder != null ? 1 : 0);
			if ((this.panesRootBorder != null) && (index == 0)) return this.panesRootBorder;
			if ((index == base.VisualChildrenCount + offset) && (this.visibleChildrenMenu != null)) return this.visibleChildrenMenu;
			return base.GetVisualChild(index - offset);
		}

		/// <summary>
		/// Gets the current large <see cref="NavigationPane"/> count.
		/// </summary>
		/// <value>The current large <see cref="NavigationPane"/> count.</value>
		public int LargePaneCount {
			get { return (int)this.GetValue(LargePaneCountProperty); }
			private set { this.SetValue(largePaneCountPropertyKey, value); }
		}

		/// <summary>
		/// Gets an enumerator to the logical children.
		/// </summary>
		protected override IEnumerator LogicalChildren {
			get {
				List<object> children = new List<object>();
				if (this.panesRootBorder != null) children.Add(this.panesRootBorder);
				IEnumerator baseChildren = base.LogicalChildren;
				if (baseChildren != null) {
					baseChildren.Reset();
					while (baseChildren.MoveNext()) children.Add(baseChildren.Current);
				}
				if (this.visibleChildrenMenu != null) children.Add(this.visibleChildrenMenu);
				return children.Count > 0 ? children.GetEnumerator() : null;
			}
		}

		/// <summary>
		/// When implemented in a derived class, measures the size in layout required for child elements and determines a size for the <see cref="FrameworkElement-derived"/> class.
		/// </summary>
		/// <param name="availableSize">The available size that parent can give to the child. A child can access this value in <see cref="MeasureOverride"/>.</param>
		/// <returns>The size that the <see cref="FrameworkElement-derived"/> class determines it needs during layout, based on its calculations of child object allocated sizes.</returns>
		protected override Size MeasureOverride(Size availableSize) {
			NavigationBar navBar = (NavigationBar)VisualTreeHelperExtended.GetAncestor(this, typeof(NavigationBar));
			if (navBar != null) {
				if (this.panesRootBorder == null) {
					panesRootBorder = new Border();
					panesRootBorder.SetResourceReference(Border.BackgroundProperty, NavigationBarCommonDictionary.PaneHeaderBackgroundNormalBrushKey);
					panesRootBorder.SetResourceReference(Border.BorderBrushProperty, NavigationBarCommonDictionary.BorderBrushKey);
					panesRootBorder.BorderThickness = new Thickness(0, 1, 0, 0);
					this.AddLogicalChild(this.panesRootBorder);
					this.AddVisualChild(this.panesRootBorder);
				}

				if (!navBar.IsCustomizationEnabled) {
					if (this.visibleChildrenMenu != null) {
						this.RemoveVisualChild(this.visibleChildrenMenu);
						this.RemoveLogicalChild(this.visibleChildrenMenu);
						this.visibleChildrenMenu = null;
					}
				} else if (this.visibleChildrenMenu == null) {
					visibleChildrenMenu = new NavigationBarCustomizeButton();
					this.AddLogicalChild(visibleChildrenMenu);
					this.AddVisualChild(visibleChildrenMenu);
				}

				// Measure for a large variant size
				double largeSizeWidth = Math.Min(30000, availableSize.Width);
				double smallSizeWidth = Math.Min(20000, availableSize.Width);
				double collapsedSizeWidth = Math.Min(10000, availableSize.Width);
				this.LargePaneCount = 0;
				this.SmallPaneCount = 0;
				this.SmallPaneWidth = 0;
				this.PaneHeight = 0;

				foreach (UIElement child in this.InternalChildren) {
					NavigationPane pane = child as NavigationPane;
					if ((pane != null) && (pane.Visibility == Visibility.Visible)) {
						if (!navBar.IsMinimized) {
							pane.VariantSize = NavigationPaneVariantSize.Large;
							pane.Measure(new Size(largeSizeWidth, double.PositiveInfinity));
							pane.UpdateLayout();
							this.PaneHeight = Math.Max(this.PaneHeight, pane.DesiredSize.Height);

							pane.VariantSize = NavigationPaneVariantSize.Small;
							pane.Measure(new Size(collapsedSizeWidth, double.PositiveInfinity));
							pane.UpdateLayout();
							this.SmallPaneWidth = Math.Max(this.SmallPaneWidth, pane.DesiredSize.Width);
							this.PaneHeight = Math.Max(this.PaneHeight, pane.DesiredSize.Height);
						} else {
							pane.VariantSize = NavigationPaneVariantSize.Medium;
							pane.Measure(new Size(smallSizeWidth, double.PositiveInfinity));
							pane.UpdateLayout();
							this.PaneHeight = Math.Max(this.PaneHeight, pane.DesiredSize.Height);
						}
					}
				}
				this.panesRootBorder.Measure(availableSize);

				if (this.visibleChildrenMenu != null) {
					this.visibleChildrenMenu.Measure(availableSize);
					this.visibleChildrenMenu.UpdateLayout();
					this.PaneHeight = Math.Max(this.PaneHeight, this.visibleChildrenMenu.DesiredSize.Height);
				}
					
				// Determine large and small variant counts
				int maximumDesiredLargePaneCount = Math.Min(navBar.MaxLargePaneCount, Math.Max(0, (int)Math.Floor(Math.Min(100000, availableSize.Height) / this.PaneHeight) - 1)) + 1;
				Size panesExpandedSize = new Size(0, this.PaneHeight);

				double remainingSmallPaneWidth = availableSize.Width - (visibleChildrenMenu == null ? 0 : this.visibleChildrenMenu.DesiredSize.Width);
				int visibleLargePaneCount = 0;
				foreach (UIElement child in this.InternalChildren) {
					NavigationPane pane = child as NavigationPane;
					if (pane != null) {
						if (pane.Visibility != Visibility.Visible) {
							pane.VariantSize = NavigationPaneVariantSize.Collapsed;
						} else if (visibleLargePaneCount < maximumDesiredLargePaneCount - 1) {
							pane.VariantSize = (navBar.IsMinimized ? NavigationPaneVariantSize.Medium : NavigationPaneVariantSize.Large);
							this.LargePaneCount++;
							visibleLargePaneCount++;
							pane.Measure(new Size(availableSize.Width, this.PaneHeight));
							panesExpandedSize.Width = Math.Max(panesExpandedSize.Width, pane.DesiredSize.Width);
							panesExpandedSize.Height += this.PaneHeight;
						} else if ((!navBar.IsMinimized) && (remainingSmallPaneWidth >= this.SmallPaneWidth)) {
							this.SmallPaneCount++;
							remainingSmallPaneWidth -= this.SmallPaneWidth;
							pane.VariantSize = NavigationPaneVariantSize.Small;
							pane.Measure(new Size(this.SmallPaneWidth, this.PaneHeight));
						} else {
							pane.VariantSize = NavigationPaneVariantSize.Collapsed;
							pane.Measure(new Size(0, 0));
						}
					}
				}

				panesExpandedSize.Width = Math.Max(panesExpandedSize.Width, this.SmallPaneCount * this.SmallPaneWidth);
				return panesExpandedSize;
			}
			return base.MeasureOverride(availableSize);
		}

		/// <summary>
		/// Gets the height that should be used for a full-sized pane.
		/// </summary>
		/// <value>The height that should be used for a full-sized pane.</value>
		public double PaneHeight {
			get { return (double)this.GetValue(PaneHeightProperty); }
			private set { this.SetValue(paneHeightPropertyKey, value); }
		}

		/// <summary>
		/// Gets the current small <see cref="NavigationPane"/> count.
		/// </summary>
		/// <value>The current small <see cref="NavigationPane"/> count.</value>
		public int SmallPaneCount {
			get { return (int)this.GetValue(SmallPaneCountProperty); }
			private set { this.SetValue(smallPaneCountPropertyKey, value); }
		}

		/// <summary>
		/// Gets the width that should be used for a small-sized pane.
		/// </summary>
		/// <value>The width that should be used for a small-sized pane.</value>
		internal double SmallPaneWidth {
			get { return (double)this.GetValue(smallPaneWidthProperty); }
			private set { this.SetValue(smallPaneWidthPropertyKey, value); }
		}

		/// <summary>
		/// Gets the count of visual child elements within this element.
		/// </summary>
		/// <value>The count of visual child elements within this element.</value>
		protected override int VisualChildrenCount { get { return (this.panesRootBorder == null ? 0 : 1) + base.VisualChildrenCount + (this.visibleChildrenMenu == null ? 0 : 1); } }
	}
}
