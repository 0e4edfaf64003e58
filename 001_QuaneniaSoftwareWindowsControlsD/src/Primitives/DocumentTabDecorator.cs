namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {

	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Input;
	using System.Windows.Media;
	using QuaneniaSoftware;
	using QuaneniaSoftware.Windows.Media;

	/// <summary>
	/// Provides support for tabbed MDI host tab visuals.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class DocumentTabDecorator : Decorator {

		/// <summary>
		/// Identifies the <see cref="BackgroundHover"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BackgroundHoverProperty = DependencyProperty.Register("BackgroundHover", typeof(Brush), typeof(DocumentTabDecorator), new FrameworkPropertyMetadata((PropertyChangedCallback)null));

		/// <summary>
		/// Identifies the <see cref="BackgroundNormal"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BackgroundNormalProperty = DependencyProperty.Register("BackgroundNormal", typeof(Brush), typeof(DocumentTabDecorator), new FrameworkPropertyMetadata((PropertyChangedCallback)null));

		/// <summary>
		/// Identifies the <see cref="BackgroundSelected"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BackgroundSelectedProperty = DependencyProperty.Register("BackgroundSelected", typeof(Brush), typeof(DocumentTabDecorator), new FrameworkPropertyMetadata((PropertyChangedCallback)null));

		/// <summary>
		/// Identifies the <see cref="BorderBrushHover"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BorderBrushHoverProperty = DependencyProperty.Register("BorderBrushHover", typeof(Brush), typeof(DocumentTabDecorator), new FrameworkPropertyMetadata((PropertyChangedCallback)null));

		/// <summary>
		/// Identifies the <see cref="BorderBrushNormal"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BorderBrushNormalProperty = DependencyProperty.Register("BorderBrushNormal", typeof(Brush), typeof(DocumentTabDecorator), new FrameworkPropertyMetadata((PropertyChangedCallback)null));

		/// <summary>
		/// Identifies the <see cref="BorderBrushSelected"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BorderBrushSelectedProperty = DependencyProperty.Register("BorderBrushSelected", typeof(Brush), typeof(DocumentTabDecorator), new FrameworkPropertyMetadata((PropertyChangedCallback)null));

		/// <summary>
		/// Identifies the <see cref="IsMouseOverBounds"/> dependency property.
		/// </summary>
		private static readonly DependencyProperty IsMouseOverBoundsProperty = DependencyProperty.Register("IsMouseOverBounds", typeof(bool), typeof(DocumentTabDecorator), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>
		/// Identifies the <see cref="IsSelected"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool), typeof(DocumentTabDecorator), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));

		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static DocumentTabDecorator() {
			TabbedMdiHost.TabPlacementProperty.OverrideMetadata(typeof(DocumentTabDecorator), new FrameworkPropertyMetadata(TabPlacement.Top, FrameworkPropertyMetadataOptions.AffectsRender));
		}

		/// <summary>
		/// Gets a path of the tab.
		/// </summary>
		/// <param name="offset">The inner offset.</param>
		/// <param name="hasLeftSide">A value indicating whether the path has a left side.</param>
		/// <param name="hasTopLeftRoundedCorner">A value indicating whether the path has a top-left edge.</param>
		/// <param name="hasTopRightRoundedCorner">A value indicating whether the path has a rounded top-right corner.</param>
		/// <returns>A <see cref="System.Windows.Media.PathGeometry"/>.</returns>
		private PathGeometry GetPath(int offset, bool hasLeftSide, bool hasTopLeftRoundedCorner, bool hasTopRightRoundedCorner) {
			PathGeometry returnValue = new PathGeometry();

			PathFigure pathFigure = new PathFigure();
			if (hasLeftSide)
				pathFigure.StartPoint = new Point(-offset, ActualHeight + offset);
			else
				pathFigure.StartPoint = new Point(ActualWidth - 3.5, 0.5);

			if (hasLeftSide) {
				pathFigure.Segments.Add(new LineSegment(new Point(ActualHeight - 4.5, 2.5), true));
				pathFigure.Segments.Add(new LineSegment(new Point(ActualHeight, 0.5), true));
			}

			if (hasTopLeftRoundedCorner)
				pathFigure.Segments.Add(new LineSegment(new Point(ActualWidth - 3.5, 0.5), true));

			if (hasTopRightRoundedCorner) {
				pathFigure.Segments.Add(new ArcSegment(new Point(ActualWidth - 0.5, 3.5), new Size(4, 4), 0.0, false, SweepDirection.Clockwise, true));
				pathFigure.Segments.Add(new LineSegment(new Point(ActualWidth - 0.5, ActualHeight + offset), true));
			}

			returnValue.Figures.Add(pathFigure);
			return returnValue;
		}

		/// <summary>
		/// Gets whether the mouse is over the bounds.
		/// </summary>
		private bool IsMouseOverBounds {
			get { return (bool)GetValue(IsMouseOverBoundsProperty); }
			set { SetValue(IsMouseOverBoundsProperty, value); }
		}

		/// <inheritdoc />
		protected override Size ArrangeOverride(Size finalSize) {
			if (Child != null) {
				Rect rect = new Rect(Math.Max(finalSize.Width - Child.DesiredSize.Width, 0), 0, Child.DesiredSize.Width, finalSize.Height);
				Child.Arrange(rect);
			}

			return finalSize;
		}

		/// <summary>
		/// Gets or sets the <see cref="System.Windows.Media.Brush"/> to use for the background when the mouse is over the tab.
		/// </summary>
		public Brush BackgroundHover {
			get { return (Brush)GetValue(BackgroundHoverProperty); }
			set { SetValue(BackgroundHoverProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="System.Windows.Media.Brush"/> to use for the background.
		/// </summary>
		public Brush BackgroundNormal {
			get { return (Brush)GetValue(BackgroundNormalProperty); }
			set { SetValue(BackgroundNormalProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="System.Windows.Media.Brush"/> to use for the background when the tab is selected.
		/// </summary>
		public Brush BackgroundSelected {
			get { return (Brush)GetValue(BackgroundSelectedProperty); }
			set { SetValue(BackgroundSelectedProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="System.Windows.Media.Brush"/> to use for the border when the mouse is over the tab.
		/// </summary>
		public Brush BorderBrushHover {
			get { return (Brush)GetValue(BorderBrushHoverProperty); }
			set { SetValue(BorderBrushHoverProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="System.Windows.Media.Brush"/> to use for the border.
		/// </summary>
		public Brush BorderBrushNormal {
			get { return (Brush)GetValue(BorderBrushNormalProperty); }
			set { SetValue(BorderBrushNormalProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="System.Windows.Media.Brush"/> to use for the border when the tab is selected.
		/// </summary>
		public Brush BorderBrushSelected {
			get { return (Brush)GetValue(BorderBrushSelectedProperty); }
			set { SetValue(BorderBrushSelectedProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the tab is selected.
		/// </summary>
		public bool IsSelected {
			get { return (bool)GetValue(IsSelectedProperty); }
			set { SetValue(IsSelectedProperty, value); }
		}

		/// <inheritdoc />
		protected override Size MeasureOverride(Size constraint) {
			if (Child != null) {
				Child.Measure(constraint);
				return new Size(Child.DesiredSize.Width + Child.DesiredSize.Height, Child.DesiredSize.Height);
			}

			return new Size();
		}

		/// <inheritdoc />
		protected override void OnMouseLeave(MouseEventArgs e) {
			if (IsMouseOverBounds)
				IsMouseOverBounds = false;

			base.OnMouseLeave(e);
		}

		/// <inheritdoc />
		protected override void OnMouseMove(MouseEventArgs e) {
			bool isOverBounds = VisualTreeHelperExtended.IsMouseOver(this, e);
			if (IsMouseOverBounds != isOverBounds)
				IsMouseOverBounds = isOverBounds;

			base.OnMouseMove(e);
		}

		/// <inheritdoc />
		protected override void OnRender(DrawingContext drawingContext) {
			PathGeometry path;

			// Flip the drawing for bottom-placed tabs
			TabPlacement tabPlacement = TabbedMdiHost.GetTabPlacement(this);
			if (tabPlacement == TabPlacement.Bottom) {
				ScaleTransform scaleTransform = new ScaleTransform(1, -1);
				scaleTransform.CenterY = ActualHeight / 2;
				drawingContext.PushTransform(scaleTransform);
			}

			if (IsSelected) {
				// Draw background
				path = this.GetPath(2, true, true, true);
				drawingContext.DrawGeometry(this.BackgroundSelected, new Pen(Brushes.Transparent, 1), path);

				// Draw selected border
				path = this.GetPath(1, true, true, true);
				drawingContext.DrawGeometry(null, new Pen(this.BorderBrushSelected, 1), path);

				// Push a shadow on the left edge
				path = this.GetPath(-1, true, false, false);
				drawingContext.PushTransform(new TranslateTransform(0, 1));
				drawingContext.DrawGeometry(null, new Pen(Brushes.White, 1), path);
				drawingContext.Pop();

				// Push a near left-edge shadow
				path = this.GetPath(-1, false, false, true);
				drawingContext.PushTransform(new TranslateTransform(-1, 1));
				drawingContext.DrawGeometry(null, new Pen(Brushes.White, 1), path);
				drawingContext.Pop();
			}
			else {
				path = this.GetPath(0, true, true, true);

				// Draw normal background and hover background
				if (IsMouseOverBounds) {
					drawingContext.DrawGeometry(this.BackgroundHover, new Pen(this.BorderBrushHover, 1), path);
				}
				else {
					drawingContext.DrawGeometry(this.BackgroundNormal, new Pen(this.BorderBrushNormal, 1), path);
				}

				// Push a slight shadow on the left
				path = this.GetPath(-1, true, false, false);
				drawingContext.PushTransform(new TranslateTransform(0, 1));
				drawingContext.DrawGeometry(null, new Pen(Brushes.White, 1), path);
				drawingContext.Pop();

				// Push a left-edge shadow
				path = this.GetPath(-1, false, false, true);
				drawingContext.PushTransform(new TranslateTransform(-1, 1));
				if (IsMouseOverBounds) {
					drawingContext.DrawGeometry(null, new Pen(Brushes.White, 1), path);
				}
				else {
					// Draw pale border
					drawingContext.PushOpacity(0.3);
					drawingContext.DrawGeometry(null, new Pen(this.BorderBrushNormal, 1), path);
					drawingContext.Pop();
				}
				drawingContext.Pop();
			}

			if (tabPlacement == TabPlacement.Bottom) {
				// Pop the scale transform for the background
				drawingContext.Pop();
			}

			// Set snapping guide lines
			this.VisualXSnappingGuidelines = new DoubleCollection(new double[] { 0, ActualWidth });
			this.VisualYSnappingGuidelines = new DoubleCollection(new double[] { 0, ActualHeight });
		}

		/// <inheritdoc />
		protected override void OnToolTipOpening(ToolTipEventArgs e) {
			base.OnToolTipOpening(e);

			DockingWindow dockingWindow = this.TemplatedParent as DockingWindow; 
			if (dockingWindow == null) return;

			dockingWindow.RaiseEvent(e);
		}

	}
}
