namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	using System;
	using System.Windows;
	using System.Windows.Automation.Peers;
	using System.Windows.Controls;
	using System.Windows.Media;
	using Automation.Peers;
	using Controls.Primitives;
	using UI;

	///<summary>Positions child elements in a linear arrangement.</summary>
	/// <remarks>
	/// Use the <see cref="ItemVariantBehavior"/> property to specify the behavior of child items' variant sizes.
	/// </remarks>
	public class StackPanel : Panel, IVariantControl {


		private static readonly DependencyPropertyKey ItemVariantSizePropertyKey = DependencyProperty.RegisterReadOnly("ItemVariantSize", typeof(VariantSize), typeof(StackPanel), new FrameworkPropertyMetadata(VariantSize.Large, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange, OnItemVariantSizePropertyChanged));

		///<summary>Identifies the <see cref="Context"/> dependency property.</summary>
		public static readonly DependencyProperty ContextProperty = RibbonControlService.ContextProperty.AddOwner(typeof(StackPanel), new FrameworkPropertyMetadata(ControlContext.RibbonTabGroupItem));

		///<summary>Identifies the <see cref="ItemVariantBehavior"/> dependency property.</summary>
		public static readonly DependencyProperty ItemVariantBehaviorProperty = DependencyProperty.Register("ItemVariantBehavior", typeof(StackPanelItemVariantBehavior), typeof(StackPanel), new FrameworkPropertyMetadata(StackPanelItemVariantBehavior.Default, (dependencyObject, e) => OnItemVariantBehaviorPropertyChanged((StackPanel)dependencyObject, e)));

		///<summary>Identifies the <see cref="ItemVariantSize"/> dependency property.</summary>
		public static readonly DependencyProperty ItemVariantSizeProperty = ItemVariantSizePropertyKey.DependencyProperty;

		///<summary>Identifies the <see cref="RowAlignment"/> dependency property.</summary>
		public static readonly DependencyProperty RowAlignmentProperty = DependencyProperty.Register("RowAlignment", typeof(StackPanelRowAlignment), typeof(StackPanel), new FrameworkPropertyMetadata(StackPanelRowAlignment.Top, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender));

		///<summary>Identifies the <see cref="VariantSize"/> dependency property.</summary>
		public static readonly DependencyProperty VariantSizeProperty = RibbonControlService.VariantSizeProperty.AddOwner(typeof(StackPanel), new FrameworkPropertyMetadata(VariantSize.Large, OnVariantSizePropertyChanged));


		///<summary>Gets or sets the context to use when rendering a <see cref="StackPanel"/> that is displaying items in a <see cref="RibbonTabGroup"/>.</summary>
		/// <value>A <see cref="ControlContext"/> indicating the context to use when rendering a <see cref="StackPanel"/> in a <see cref="RibbonTabGroup"/>. The default value is <see cref="ControlContext.RibbonTabGroupItem"/>.</value>
		public ControlContext Context {
			get => (ControlContext)GetValue(ContextProperty);
			set => SetValue(ContextProperty, value);
		}

		///<summary>Gets or sets the behavior of child items with respect to their variant size.</summary>
		/// <value>A <see cref="StackPanelItemVariantBehavior"/> indicating the behavior of child items with respect to their variant size.  The default value is <see cref="StackPanelItemVariantBehavior.Default"/>.</value>
		/// <seealso cref="StackPanelItemVariantBehavior"/>
		public StackPanelItemVariantBehavior ItemVariantBehavior {
			get => (StackPanelItemVariantBehavior)GetValue(ItemVariantBehaviorProperty);
			set => SetValue(ItemVariantBehaviorProperty, value);
		}

		///<summary>Gets the current child item variant size.</summary>
		/// <value>A <see cref="VariantSize"/> indicating the current child item variant size.  The default value is <see cref="VariantSize.Large"/>.</value>
		/// <seealso cref="VariantSize"/>
		public VariantSize ItemVariantSize {
			get => (VariantSize)GetValue(ItemVariantSizeProperty);
			private set => SetValue(ItemVariantSizePropertyKey, value);
		}

		///<summary>Gets or sets the alignment of items within a row.</summary>
		/// <value>A <see cref="StackPanelRowAlignment"/> indicating the alignment of items within a row.  The default value is <see cref="StackPanelRowAlignment.Top"/>.</value>
		/// <seealso cref="StackPanelRowAlignment"/>
		public StackPanelRowAlignment RowAlignment {
			get => (StackPanelRowAlignment)GetValue(RowAlignmentProperty);
			set => SetValue(RowAlignmentProperty, value);
		}

		///<summary>Gets or sets the variant size of the panel.</summary>
		/// <value>A <see cref="VariantSize"/> indicating the variant size of the panel.  The default value is <see cref="VariantSize.Large"/>.</value>
		/// <seealso cref="VariantSize"/>
		/// <seealso cref="RibbonControlService.VariantSizeProperty"/>
		public VariantSize VariantSize {
			get => (VariantSize)GetValue(VariantSizeProperty);
			set => SetValue(VariantSizeProperty, value);
		}


		private void PreparePlacements(bool alignPlacementWidths, out Size[] itemSizes, out Size[] placementSizes) {
			itemSizes = new Size[Math.Min(3, Children.Count)];
			placementSizes = new Size[Math.Min(3, Children.Count)];

			var maxPlacementSizeWidth = 0d;
			for (var x = 0; x < Math.Min(3, Children.Count); x++) {
				itemSizes[x] = Children[x].DesiredSize;
				placementSizes[x] = RibbonControlService.GetPlacementSize(Children[x]);

				if (placementSizes[x].Width > 0)
					maxPlacementSizeWidth = Math.Max(maxPlacementSizeWidth, placementSizes[x].Width);
			}

			if (!alignPlacementWidths)
				return;

			// Give every non-empty placement the same width
			for (var x = 0; x < Math.Min(3, Children.Count); x++) {
				if (placementSizes[x].Width > 0)
					placementSizes[x] = new Size(maxPlacementSizeWidth, placementSizes[x].Height);
			}
		}

		
		/// <summary>
		/// Measures the child elements of a <see cref="StackPanel" /> in anticipation of arranging them during the <see cref="StackPanel.ArrangeOverride"/> pass.
		/// </summary>
		/// <param name="availableSize">An upper limit <see cref="Size"/> that should not be exceeded.</param>
		/// <returns>The <see cref="Size"/> that represents the desired size of the element.</returns>
		protected override Size MeasureOverride(Size availableSize) {
			// Set a default size
			var newSize = new Size(0, 0);

			// Use a width based on the variant size when the available width is unbounded
			if (double.IsPositiveInfinity(availableSize.Width))
				availableSize.Width = 10000 + ((int)VariantSize * 1000);

			for (var x = 0; x < Math.Min(3, Children.Count); x++)
				Children[x].Measure(availableSize);

			// Determine orientation
			var orientation = (ItemVariantSize == VariantSize.Large ? Orientation.Horizontal : Orientation.Vertical);
			Size[] itemSizes, placementSizes;
			PreparePlacements(orientation == Orientation.Vertical, out itemSizes, out placementSizes);

			if (orientation == Orientation.Horizontal) {
				for (var x = 0; x < Math.Min(3, Children.Count); x++) {
					newSize.Width += Math.Max(placementSizes[x].Width, itemSizes[x].Width);

					var placementHeight = 0d;
					if (placementSizes[x].Height > 0)
						placementHeight = placementSizes[x].Height + 1;

					newSize.Height = Math.Max(newSize.Height, placementHeight + itemSizes[x].Height);
				}
			}
			else {
				switch (Children.Count) {
					case 0:
						break;
					case 1:
						newSize = new Size(placementSizes[0].Width + itemSizes[0].Width, itemSizes[0].Height);
						break;
					case 2: {
						var maxHeight = Math.Max(itemSizes[0].Height, itemSizes[1].Height);
						newSize = new Size(Math.Max(placementSizes[0].Width + itemSizes[0].Width, placementSizes[1].Width + itemSizes[1].Width), 2 * maxHeight);
						break;
					}
					default: {
						var maxHeight = Math.Max(Math.Max(itemSizes[0].Height, itemSizes[1].Height), itemSizes[2].Height);
						newSize = new Size(Math.Max(Math.Max(placementSizes[0].Width + itemSizes[0].Width, placementSizes[1].Width + itemSizes[1].Width),
							placementSizes[2].Width + itemSizes[2].Width), 3 * maxHeight);
						break;
					}
				}
			}

			return newSize;
		}

		private void OnChildIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e) {
			var uiElement = (UIElement)sender;

			if (RibbonControlService.GetIsExternalContentSupported(uiElement) && RibbonControlService.HasExternalContent(uiElement))
				InvalidateVisual();
		}


		private static void OnVariantSizePropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e) {
			var stackPanel = (StackPanel)dependencyObject;
			stackPanel.UpdateItemVariantSize();
		}


		private static void OnItemVariantSizePropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e) {
			var stackPanel = (StackPanel)dependencyObject;
			foreach (UIElement uiElement in stackPanel.Children) {
				var variantControl = uiElement as IVariantControl;
				if (variantControl != null) {
					variantControl.VariantSize = stackPanel.ItemVariantSize;
					uiElement.UpdateLayout();
				}
			}
		}


		private static void OnItemVariantBehaviorPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e) {
			var stackPanel = (StackPanel)dependencyObject;
			stackPanel.UpdateItemVariantSize();
		}


		private void UpdateItemVariantSize() {
			// The panel variant size at or below which items become medium, and at or below which they become small
			VariantSize mediumThreshold;
			VariantSize smallThreshold;
			switch (ItemVariantBehavior) {
				case StackPanelItemVariantBehavior.LargeThenMediumWhenMedium:
					mediumThreshold = VariantSize.Medium;
					smallThreshold = VariantSize.Collapsed;
					break;
				case StackPanelItemVariantBehavior.LargeThenMediumWhenSmall:
					mediumThreshold = VariantSize.Small;
					smallThreshold = VariantSize.Collapsed;
					break;
				case StackPanelItemVariantBehavior.LargeThenSmallWhenMedium:
					mediumThreshold = VariantSize.Collapsed;
					smallThreshold = VariantSize.Medium;
					break;
				case StackPanelItemVariantBehavior.LargeThenSmallWhenSmall:
					mediumThreshold = VariantSize.Collapsed;
					smallThreshold = VariantSize.Small;
					break;
				case StackPanelItemVariantBehavior.MediumThenSmallWhenMedium:
					mediumThreshold = VariantSize.Large;
					smallThreshold = VariantSize.Medium;
					break;
				case StackPanelItemVariantBehavior.MediumThenSmallWhenSmall:
					mediumThreshold = VariantSize.Large;
					smallThreshold = VariantSize.Small;
					break;
				case StackPanelItemVariantBehavior.AlwaysLarge:
					mediumThreshold = VariantSize.Collapsed;
					smallThreshold = VariantSize.Collapsed;
					break;
				case StackPanelItemVariantBehavior.AlwaysMedium:
					mediumThreshold = VariantSize.Large;
					smallThreshold = VariantSize.Collapsed;
					break;
				case StackPanelItemVariantBehavior.AlwaysSmall:
					mediumThreshold = VariantSize.Collapsed;
					smallThreshold = VariantSize.Large;
					break;
				default:
					mediumThreshold = VariantSize.Medium;
					smallThreshold = VariantSize.Small;
					break;
			}

			if (VariantSize <= smallThreshold)
				ItemVariantSize = VariantSize.Small;
			else if (VariantSize <= mediumThreshold)
				ItemVariantSize = VariantSize.Medium;
			else
				ItemVariantSize = VariantSize.Large;
		}


		/// <summary>
		/// Positions child elements and determines a <see cref="Size" />.
		/// </summary>
		/// <param name="finalSize">The <see cref="Size" /> the parent recommends the <see cref="StackPanel" /> use to arrange itself and its child elements.</param>
		/// <returns>The <see cref="Size" /> that represents the arranged size of the <see cref="StackPanel" />.</returns>
		protected override Size ArrangeOverride(Size finalSize) {
			var maxControlSize = new Size();

			// Determine orientation
			var orientation = (ItemVariantSize == VariantSize.Large ? Orientation.Horizontal : Orientation.Vertical);
			Size[] itemSizes, placementSizes;
			PreparePlacements(orientation == Orientation.Vertical, out itemSizes, out placementSizes);

			if (orientation == Orientation.Horizontal) {
				var left = 0d;
				for (var x = 0; x < Math.Min(3, Children.Count); x++) {
					var placementHeight = 0d;
					if (placementSizes[x].Height > 0)
						placementHeight = placementSizes[x].Height + 1;

					var top = placementHeight + (finalSize.Height - (placementHeight + itemSizes[x].Height)) / 2;
					Children[x].Arrange(new Rect(new Point(left, Math.Ceiling(top)), itemSizes[x]));
					left += Math.Max(placementSizes[x].Width, itemSizes[x].Width);
				}

				maxControlSize = new Size(left, finalSize.Height);
			}
			else {
				var heightPlusSpacingHeight = finalSize.Height / 3;
				switch (Children.Count) {
					case 0:
						break;
					case 1: {
						// Handle a single item case
						var top = (RowAlignment == StackPanelRowAlignment.Top ? (heightPlusSpacingHeight - itemSizes[0].Height) / 2 : (finalSize.Height - itemSizes[0].Height) / 2);
						Children[0].Arrange(new Rect(new Point(placementSizes[0].Width, Math.Ceiling(top)), itemSizes[0]));
						maxControlSize = new Size(placementSizes[0].Width + itemSizes[0].Width, finalSize.Height);
						break;
					}
					case 2: {
						var top = (RowAlignment == StackPanelRowAlignment.Top ? 0d : Math.Max(0, heightPlusSpacingHeight / 3));
						Children[0].Arrange(new Rect(new Point(placementSizes[0].Width, Math.Ceiling(top + (heightPlusSpacingHeight - itemSizes[0].Height) / 2)), itemSizes[0]));
						Children[1].Arrange(new Rect(new Point(placementSizes[1].Width, Math.Ceiling(top + heightPlusSpacingHeight + top + (heightPlusSpacingHeight - itemSizes[1].Height) / 2)), itemSizes[1]));
						maxControlSize = new Size(Math.Max(placementSizes[0].Width + itemSizes[0].Width, placementSizes[1].Width + itemSizes[1].Width), finalSize.Height);
						break;
					}
					default:
						// Handle 3 items
						Children[0].Arrange(new Rect(new Point(placementSizes[0].Width, Math.Ceiling((heightPlusSpacingHeight - itemSizes[0].Height) / 2)), itemSizes[0]));
						Children[1].Arrange(new Rect(new Point(placementSizes[1].Width, Math.Ceiling(heightPlusSpacingHeight + (heightPlusSpacingHeight - itemSizes[1].Height) / 2)), itemSizes[1]));
						Children[2].Arrange(new Rect(new Point(placementSizes[2].Width, Math.Ceiling(2 * heightPlusSpacingHeight + (heightPlusSpacingHeight - itemSizes[2].Height) / 2)), itemSizes[2]));

						maxControlSize = new Size(Math.Max(Math.Max(placementSizes[0].Width + itemSizes[0].Width,
							placementSizes[1].Width + itemSizes[1].Width), placementSizes[2].Width +
							itemSizes[2].Width), finalSize.Height);
						break;
				}
			}

			return maxControlSize;
		}

		/// <summary>
		/// Called when the visual children collection of an element changes.
		/// </summary>
		/// <param name="visualAdded">The visual that was added.</param>
		/// <param name="visualRemoved">The visual that was removed.</param>
		protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved) {
			var variantControl = visualAdded as IVariantControl;
			if (variantControl != null) {
				variantControl.Context = ControlContext.RibbonTabGroupStackPanelItem;
				variantControl.VariantSize = ItemVariantSize;
			}

			// Unsubscribe from the removed child
			var removedElement = visualRemoved as UIElement;
			if (removedElement != null)
				removedElement.IsEnabledChanged -= OnChildIsEnabledChanged;

			// Subscribe to the added child
			var addedElement = visualAdded as UIElement;
			if (addedElement != null)
				addedElement.IsEnabledChanged += OnChildIsEnabledChanged;

			base.OnVisualChildrenChanged(visualAdded, visualRemoved);

			// Trigger a measure, arrange, and render on every visual child change
			InvalidateMeasure();
			InvalidateArrange();
			InvalidateVisual();
		}


		/// <summary>
		/// Returns a new <see cref="RibbonControlAutomationPeer" /> for this control.
		/// </summary>
		/// <returns>The automation peer for this control.</returns>
		protected override AutomationPeer OnCreateAutomationPeer() => new RibbonControlAutomationPeer(this, AutomationControlType.Pane);


		/// <summary>
		/// Draws the content of a <see cref="DrawingContext" /> object during the render pass of a <see cref="FrameworkElement" />.
		/// </summary>
		/// <param name="drawingContext">The <see cref="DrawingContext" /> object to draw.</param>
		protected override void OnRender(DrawingContext drawingContext) {
			base.OnRender(drawingContext);

			// Determine orientation
			var orientation = (ItemVariantSize == VariantSize.Large ? Orientation.Horizontal : Orientation.Vertical);
			Size[] itemSizes, placementSizes;
			PreparePlacements(orientation == Orientation.Vertical, out itemSizes, out placementSizes);

			if (orientation == Orientation.Horizontal) {
				// Draw each placement above its item
				var left = 0d;
				for (var x = 0; x < Math.Min(3, Children.Count); x++) {
					var placementHeight = 0d;
					if (placementSizes[x].Height > 0)
						placementHeight = placementSizes[x].Height + 1;

					var top = (RenderSize.Height - (placementHeight + itemSizes[x].Height)) / 2;
					RibbonControlService.DrawElement(drawingContext, Children[x], new Rect(left, Math.Ceiling(top), RenderSize.Width, placementSizes[x].Height));
					left += Math.Max(placementSizes[x].Width, itemSizes[x].Width);
				}
				return;
			}

			// Draw each placement beside its item
			var heightPlusSpacingHeight = RenderSize.Height / 3;
			switch (Children.Count) {
				case 0:
					return;
				case 1: {
					var top = (RowAlignment == StackPanelRowAlignment.Top ? (heightPlusSpacingHeight - itemSizes[0].Height) / 2 : (RenderSize.Height - itemSizes[0].Height) / 2);
					RibbonControlService.DrawElement(drawingContext, Children[0], new Rect(0, Math.Ceiling(top), RenderSize.Width, itemSizes[0].Height));
					return;
				}
				case 2: {
					var top = (RowAlignment == StackPanelRowAlignment.Top ? 0d : Math.Max(0, heightPlusSpacingHeight / 3));
					RibbonControlService.DrawElement(drawingContext, Children[0], new Rect(0, Math.Ceiling(top + (heightPlusSpacingHeight - itemSizes[0].Height) / 2), RenderSize.Width, itemSizes[0].Height));
					RibbonControlService.DrawElement(drawingContext, Children[1], new Rect(0, Math.Ceiling(top + heightPlusSpacingHeight + top + (heightPlusSpacingHeight - itemSizes[1].Height) / 2), RenderSize.Width, itemSizes[1].Height));
					return;
				}
				default:
					RibbonControlService.DrawElement(drawingContext, Children[0], new Rect(0, Math.Ceiling((heightPlusSpacingHeight - itemSizes[0].Height) / 2), RenderSize.Width, itemSizes[0].Height));
					RibbonControlService.DrawElement(drawingContext, Children[1], new Rect(0, Math.Ceiling(heightPlusSpacingHeight + (heightPlusSpacingHeight - itemSizes[1].Height) / 2), RenderSize.Width, itemSizes[1].Height));
					RibbonControlService.DrawElement(drawingContext, Children[2], new Rect(0, Math.Ceiling(2 * heightPlusSpacingHeight + (heightPlusSpacingHeight - itemSizes[2].Height) / 2), RenderSize.Width, itemSizes[2].Height));
					return;
			}
		}
    }
}
