namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Data;
	using System.Windows.Input;
	using System.Windows.Markup;
	using System.Windows.Media;
	using System.Windows.Media.Animation;

	/// <summary>
	/// Represents a popup that displays an auto-hidden <see cref="DockingWindowContainer"/>.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class AutoHidePopup : FrameworkElement
	{
		private readonly AutoHidePopupSplitter splitter = new AutoHidePopupSplitter(Orientation.Horizontal);

		private AutoHideContentPopup hostingPopup;
		private ScaleTransform scaleTransform;
		private Storyboard storyboard;
		private TranslateTransform translateTransform;

		/// <summary>
		/// Identifies the <see cref="PopupMouseLeave"/> routed event.
		/// </summary>
		public static readonly RoutedEvent PopupMouseLeaveEvent = EventManager.RegisterRoutedEvent("PopupMouseLeave", RoutingStrategy.Bubble, typeof(EventHandler<RoutedEventArgs>), typeof(AutoHidePopup));

		/// <summary>
		/// Identifies the <see cref="PopupMouseEnter"/> routed event.
		/// </summary>
		public static readonly RoutedEvent PopupMouseEnterEvent = EventManager.RegisterRoutedEvent("PopupMouseEnter", RoutingStrategy.Bubble, typeof(EventHandler<RoutedEventArgs>), typeof(AutoHidePopup));

		private static readonly DependencyPropertyKey ChildDockingWindowContainerPropertyKey = DependencyProperty.RegisterReadOnly("ChildDockingWindowContainer", typeof(DockingWindowContainer), typeof(AutoHidePopup), new FrameworkPropertyMetadata((DockingWindowContainer)null, FrameworkPropertyMetadataOptions.AffectsMeasure, OnChildDockingWindowContainerPropertyChanged));
		private static readonly DependencyPropertyKey DockPropertyKey = DependencyProperty.RegisterReadOnly("Dock", typeof(Dock), typeof(AutoHidePopup), new FrameworkPropertyMetadata(Dock.Left, FrameworkPropertyMetadataOptions.AffectsMeasure, OnDockPropertyChanged));
		private static readonly DependencyPropertyKey SlotPropertyKey = DependencyProperty.RegisterReadOnly("Slot", typeof(double), typeof(AutoHidePopup), new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsMeasure));

		/// <summary>
		/// Identifies the <see cref="ChildDockingWindowContainer"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ChildDockingWindowContainerProperty = ChildDockingWindowContainerPropertyKey.DependencyProperty;

		/// <summary>
		/// Identifies the <see cref="Dock"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DockProperty = DockPropertyKey.DependencyProperty;

		/// <summary>
		/// Identifies the <see cref="Slot"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SlotProperty = SlotPropertyKey.DependencyProperty;

		private const string HostedSlideAnimationName = "SlideHostAnimation";
		private const string TranslateTransformAnimationName = "TranslateTransformAnimation";
		private const string ScaleTransformAnimationName = "ScaleTransformAnimation";

		/// <summary>
		/// Occurs after the mouse enters an <see cref="AutoHidePopup"/>.
		/// </summary>
		[System.ComponentModel.Description("Occurs after the mouse enters an AutoHidePopup.")]
		public event EventHandler<RoutedEventArgs> PopupMouseEnter
		{
			add { AddHandler(PopupMouseEnterEvent, value); }
			remove { RemoveHandler(PopupMouseEnterEvent, value); }
		}

		/// <summary>
		/// Occurs after the mouse leaves an <see cref="AutoHidePopup"/>.
		/// </summary>
		[System.ComponentModel.Description("Occurs after the mouse leaves an AutoHidePopup.")]
		public event EventHandler<RoutedEventArgs> PopupMouseLeave
		{
			add { AddHandler(PopupMouseLeaveEvent, value); }
			remove { RemoveHandler(PopupMouseLeaveEvent, value); }
		}

		/// <summary>
		/// Initializes the <see cref="AutoHidePopup"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static AutoHidePopup()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(AutoHidePopup), new FrameworkPropertyMetadata(typeof(AutoHidePopup)));
			FocusableProperty.OverrideMetadata(typeof(AutoHidePopup), new FrameworkPropertyMetadata(false));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AutoHidePopup"/> class.
		/// </summary>
		public AutoHidePopup()
		{
			AddVisualChild(splitter);

			this.translateTransform = new TranslateTransform();
			this.scaleTransform = new ScaleTransform();

			TransformGroup transformGroup = new TransformGroup();
			transformGroup.Children.Add(this.translateTransform);
			transformGroup.Children.Add(this.scaleTransform);
			this.RenderTransform = transformGroup;

			NameScope.SetNameScope(this, new NameScope());
			this.RegisterName(nameof(AutoHidePopup), this);
			this.RegisterName(TranslateTransformAnimationName, this.translateTransform);
			this.RegisterName(ScaleTransformAnimationName, this.scaleTransform);
		}

		private void ClearAutoHidePopup()
		{
			DockingUtilities.ClearKeyboardFocus(ChildDockingWindowContainer);
			this.ClearValue(ChildDockingWindowContainerPropertyKey);
			this.ClearValue(SlotPropertyKey);
			this.ClearValue(DockPropertyKey);
		}

		private void AddAnimation(double fromValue, string targetName, DependencyProperty targetPropertyPath)
		{
			DoubleAnimation animation = new DoubleAnimation();
			animation.From = fromValue;
			animation.To = fromValue;
			animation.BeginTime = TimeSpan.FromSeconds(-1);
			Storyboard.SetTargetName(animation, targetName);
			Storyboard.SetTargetProperty(animation, new PropertyPath(targetPropertyPath));
			this.storyboard.Children.Add(animation);
		}

		/// <summary>
		/// Gets the animation duration used when the popup is closed.
		/// </summary>
		private Duration CloseAnimationDuration
		{
			get
			{
				DockSite dockSite = this.DockSite;
				if (dockSite != null)
					return dockSite.AutoHidePopupCloseAnimationDuration;

				return new Duration(TimeSpan.FromMilliseconds(250));
			}
		}

		private void storyboard_CloseCompleted(object sender, EventArgs e)
		{
			ClearAutoHidePopup();
		}

		private void storyboard_OpenCompleted(object sender, EventArgs e)
		{
			HostHelpers.OnAutoHidePopupOpened();
		}

		/// <summary>
		/// Gets the animation duration used when the popup is opened.
		/// </summary>
		private Duration OpenAnimationDuration
		{
			get
			{
				DockSite dockSite = this.DockSite;
				if (dockSite != null)
					return dockSite.AutoHidePopupOpenAnimationDuration;

				return new Duration(TimeSpan.FromMilliseconds(250));
			}
		}

		/// <summary>
		/// Executes the actual opening/closing of the popup.
		/// </summary>
		/// <param name="slideAnimation">The type of slide animation.</param>
		/// <param name="isOpening"><see langword="true"/> if the popup is opening; otherwise, <see langword="false"/>.</param>
		private void BeginSlideAnimation(SlideAnimations slideAnimation, bool isOpening)
		{
			if (this.ChildDockingWindowContainer == null)
				return;
			if (!DockingUtilities.IsFinite(this.Slot))
				return;

			this.storyboard = new Storyboard();

			Duration animationDuration = (isOpening ? this.OpenAnimationDuration : this.CloseAnimationDuration);

			// Reset the transforms and opacity when opening
			if (isOpening)
			{
				this.AddAnimation(0d, TranslateTransformAnimationName, TranslateTransform.XProperty);
				this.AddAnimation(0d, TranslateTransformAnimationName, TranslateTransform.YProperty);
				this.AddAnimation(1d, ScaleTransformAnimationName, ScaleTransform.ScaleXProperty);
				this.AddAnimation(1d, ScaleTransformAnimationName, ScaleTransform.ScaleYProperty);
				this.AddAnimation(1d, nameof(AutoHidePopup), OpacityProperty);
			}

			// Add slide animation
			if ((slideAnimation & SlideAnimations.Slide) == SlideAnimations.Slide)
			{
				DoubleAnimation slideAnimationFrames = new DoubleAnimation();
				if (this.Dock == Dock.Left)
				{
					if (isOpening)
						slideAnimationFrames.From = -(this.Slot + this.splitter.SplitterSize);
					slideAnimationFrames.To = (isOpening ? 0 : -(this.Slot + this.splitter.SplitterSize));
				}
				else if (this.Dock == Dock.Right)
				{
					if (isOpening)
						slideAnimationFrames.From = (this.Slot + this.splitter.SplitterSize);
					slideAnimationFrames.To = (isOpening ? 0 : (this.Slot + this.splitter.SplitterSize));
				}
				else if (this.Dock == Dock.Top)
				{
					if (isOpening)
						slideAnimationFrames.From = -(this.Slot + this.splitter.SplitterSize);
					slideAnimationFrames.To = (isOpening ? 0 : -(this.Slot + this.splitter.SplitterSize));
				}
				else if (this.Dock == Dock.Bottom)
				{
					if (isOpening)
						slideAnimationFrames.From = (this.Slot + this.splitter.SplitterSize);
					slideAnimationFrames.To = (isOpening ? 0 : (this.Slot + this.splitter.SplitterSize));
				}

				// Apply timing
				slideAnimationFrames.Duration = animationDuration;

				Storyboard.SetTargetName(slideAnimationFrames, TranslateTransformAnimationName);
				Storyboard.SetTargetProperty(slideAnimationFrames, new PropertyPath(this.IsHorizontal ? TranslateTransform.XProperty : TranslateTransform.YProperty));
				this.storyboard.Children.Add(slideAnimationFrames);
			}

			// Add scale animation
			if ((slideAnimation & SlideAnimations.Scale) == SlideAnimations.Scale)
			{
				switch (this.Dock)
				{
					case Dock.Left:
						BindingOperations.ClearBinding(this.scaleTransform, ScaleTransform.CenterXProperty);
						this.scaleTransform.CenterX = 0;
						break;

					case Dock.Top:
						BindingOperations.ClearBinding(this.scaleTransform, ScaleTransform.CenterYProperty);
						this.scaleTransform.CenterY = 0;
						break;

					case Dock.Right:
						BindingOperations.SetBinding(this.scaleTransform, ScaleTransform.CenterXProperty, DockingUtilities.CreateBinding(this, ActualWidthProperty));
						break;

					case Dock.Bottom:
						BindingOperations.SetBinding(this.scaleTransform, ScaleTransform.CenterYProperty, DockingUtilities.CreateBinding(this, ActualHeightProperty));
						break;
				}

				DoubleAnimation scaleAnimationFrames = new DoubleAnimation();
				if (isOpening)
					scaleAnimationFrames.From = 0;
				scaleAnimationFrames.To = (isOpening ? 1 : 0);
				scaleAnimationFrames.Duration = animationDuration;
				Storyboard.SetTargetName(scaleAnimationFrames, ScaleTransformAnimationName);
				Storyboard.SetTargetProperty(scaleAnimationFrames, new PropertyPath(this.IsHorizontal ? ScaleTransform.ScaleXProperty : ScaleTransform.ScaleYProperty));
				this.storyboard.Children.Add(scaleAnimationFrames);
			}

			// Add fade animation
			if ((slideAnimation & SlideAnimations.Fade) == SlideAnimations.Fade)
			{
				DoubleAnimation fadeAnimationFrames = new DoubleAnimation();
				if (isOpening)
					fadeAnimationFrames.From = 0;
				fadeAnimationFrames.To = (isOpening ? 1 : 0);
				fadeAnimationFrames.Duration = animationDuration;
				Storyboard.SetTargetName(fadeAnimationFrames, nameof(AutoHidePopup));
				Storyboard.SetTargetProperty(fadeAnimationFrames, new PropertyPath(OpacityProperty));
				this.storyboard.Children.Add(fadeAnimationFrames);
			}

			// Attach completion handler
			if (isOpening)
				this.storyboard.Completed += this.storyboard_OpenCompleted;
			else
				this.storyboard.Completed += this.storyboard_CloseCompleted;

			// Run slide animation
			storyboard.Begin(this, HandoffBehavior.SnapshotAndReplace, true);

			// Jump straight to the end when no animation is requested
			if (slideAnimation == SlideAnimations.None)
				this.storyboard.SeekAlignedToLastTick(this, TimeSpan.Zero, TimeSeekOrigin.Duration);
		}

		private void StopSlideAnimation()
		{
			if (this.storyboard != null)
			{
				this.storyboard.Completed -= this.storyboard_OpenCompleted;
				this.storyboard.Completed -= this.storyboard_CloseCompleted;
				this.storyboard.Stop(this);
			}
		}

		private void OnChildDockingWindowContainerChanged(DockingWindowContainer oldValue, DockingWindowContainer newValue)
		{
			if (oldValue != null)
			{
				this.RemoveVisualChild(oldValue);
				oldValue.IsTabBarVisible = true;
			}
			if (newValue != null)
			{
				this.AddVisualChild(newValue);
				newValue.IsTabBarVisible = false;
			}
		}

		private static void OnChildDockingWindowContainerPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			AutoHidePopup autoHidePopup = (AutoHidePopup)sender;
			autoHidePopup.OnChildDockingWindowContainerChanged(e.OldValue as DockingWindowContainer, e.NewValue as DockingWindowContainer);
		}

		private static void OnDockPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			AutoHidePopup autoHidePopup = (AutoHidePopup)sender;
			autoHidePopup.splitter.Dock = autoHidePopup.Dock;
			autoHidePopup.splitter.Movement = (autoHidePopup.Dock == Dock.Left || autoHidePopup.Dock == Dock.Right ? Orientation.Horizontal : Orientation.Vertical);
		}

		/// <summary>
		/// Internal. Slides the popup into view.
		/// </summary>
		/// <param name="childDockingWindowContainer">The nested <see cref="DockingWindowContainer"/>.</param>
		/// <param name="dock">The dock configuration.</param>
		/// <param name="slot">The slot size.</param>
		/// <param name="slideAnimation">The type of slide animation.</param>
		internal void Show(DockingWindowContainer childDockingWindowContainer, Dock dock, double slot, SlideAnimations slideAnimation)
		{
			this.StopSlideAnimation();

			this.ChildDockingWindowContainer = childDockingWindowContainer;
			this.Slot = slot;
			this.Dock = dock;

			DockSite dockSite = this.DockSite;
			if ((dockSite == null) || (dockSite.UseHostedAutoHidePopupsResolved))
			{
				this.BeginSlideAnimation(slideAnimation, true);
			}
			else
			{
				this.BeginSlideAnimation(slideAnimation, true);
				if (this.hostingPopup == null)
					this.hostingPopup = new AutoHideContentPopup();
				this.hostingPopup.ShowAutoHide(this);
			}
		}

		private void SetActiveDockingWindow()
		{
			DockSite dockSite = this.DockSite;
			if (dockSite == null)
				return;

			DockingWindow dockingWindow = dockSite.LastActiveDocument;
			if (dockingWindow == null)
				dockingWindow = dockSite.GetFirstDockingWindow();
			dockSite.ActiveWindow = dockingWindow;
		}

		/// <summary>
		/// Arranges the content of an <see cref="AutoHidePopup"/>.
		/// </summary>
		/// <param name="finalSize">The size that this element should use to arrange its child elements.</param>
		/// <returns>The actual size that is used after the element is arranged in layout.</returns>
		protected override Size ArrangeOverride(Size finalSize)
		{
			double availableSlot;
			if (this.IsHorizontal)
				availableSlot = finalSize.Width;
			else
				availableSlot = finalSize.Height;
			availableSlot = Math.Max(0, availableSlot - this.MinimumSlot);
			double slot = Math.Min(this.Slot, availableSlot);

			if ((this.ChildDockingWindowContainer != null) && DockingUtilities.IsFinite(slot) && (slot > 0))
			{
				Dock dock = this.Dock;
				switch (dock)
				{
					case Dock.Left:
						this.ChildDockingWindowContainer.Arrange(new Rect(0, 0, slot, finalSize.Height));
						this.splitter.Arrange(new Rect(slot, 0, this.splitter.SplitterSize, finalSize.Height));
						break;
					case Dock.Top:
						this.ChildDockingWindowContainer.Arrange(new Rect(0, 0, finalSize.Width, slot));
						this.splitter.Arrange(new Rect(0, slot, finalSize.Width, this.splitter.SplitterSize));
						break;
					case Dock.Right:
						this.ChildDockingWindowContainer.Arrange(new Rect(finalSize.Width - slot, 0, slot, finalSize.Height));
						this.splitter.Arrange(new Rect(finalSize.Width - slot - this.splitter.SplitterSize, 0, this.splitter.SplitterSize, finalSize.Height));
						break;
					case Dock.Bottom:
						this.ChildDockingWindowContainer.Arrange(new Rect(0, finalSize.Height - slot, finalSize.Width, slot));
						this.splitter.Arrange(new Rect(0, finalSize.Height - slot - this.splitter.SplitterSize, finalSize.Width, this.splitter.SplitterSize));
						break;
				}
			}
			else
			{
				if (this.ChildDockingWindowContainer != null)
					this.ChildDockingWindowContainer.Arrange(new Rect());
				this.splitter.Arrange(new Rect());
				return new Size();
			}

			return finalSize;
		}

		/// <summary>
		/// Gets the <see cref="DockingWindowContainer"/> that is contained by the popup.
		/// </summary>
		public DockingWindowContainer ChildDockingWindowContainer
		{
			get { return (DockingWindowContainer)GetValue(ChildDockingWindowContainerProperty); }
			private set { SetValue(ChildDockingWindowContainerPropertyKey, value); }
		}

		/// <summary>
		/// Closes the <see cref="AutoHidePopup"/> with animation.
		/// </summary>
		/// <param name="slideAnimation">The type of slide animation.</param>
		public void Close(SlideAnimations slideAnimation)
		{
			this.StopSlideAnimation();

			if (this.hostingPopup?.IsOpen == true)
			{
				this.hostingPopup.IsOpen = false;

				this.BeginSlideAnimation(SlideAnimations.None, false);
			}
			else
				BeginSlideAnimation(slideAnimation, false);

			SetActiveDockingWindow();
		}

		/// <summary>
		/// Closes the <see cref="AutoHidePopup"/> immediately.
		/// </summary>
		public void CloseImmediately()
		{
			this.StopSlideAnimation();
			this.ClearAutoHidePopup();
			SetActiveDockingWindow();
		}

		/// <summary>
		/// Gets the dock configuration.
		/// </summary>
		public Dock Dock
		{
			get { return (Dock)GetValue(DockProperty); }
			private set { SetValue(DockPropertyKey, value); }
		}

		/// <summary>
		/// Gets the <see cref="DockSite"/> the <see cref="AutoHidePopup"/> is associated with.
		/// </summary>
		public DockSite DockSite
		{
			get
			{
				if (this.hostingPopup?.PlacementTarget != null)
				{
					DockSite dockSite = DockSite.GetDockSite(this.hostingPopup.PlacementTarget);
					if (dockSite != null)
						return dockSite;
				}

				return DockSite.GetDockSite(this);
			}
		}

		/// <summary>
		/// Overrides <see cref="FrameworkElement.GetVisualChild"/>, and returns a child at the specified index from a collection of child elements.
		/// </summary>
		/// <param name="index">The zero-based index of the requested child element in the collection.</param>
		/// <returns>The requested child element. This should not return null; if the provided index is out of range, an exception is thrown.</returns>
		/// <exception cref="ArgumentOutOfRangeException">Occurs if index does not refer to a valid child.</exception>
		protected override Visual GetVisualChild(int index)
		{
			if (index == 0)
				return this.splitter;
			else
				if (index == 1)
					if (this.ChildDockingWindowContainer != null)
						return this.ChildDockingWindowContainer;

			throw new ArgumentOutOfRangeException(nameof(index));
		}

		/// <summary>
		/// Gets a value indicating if the popup is horizontal.
		/// </summary>
		public bool IsHorizontal
		{
			get { return (this.Dock == Dock.Left || this.Dock == Dock.Right); }
		}

		/// <summary>
		/// When overridden in a derived class, measures the size in layout required for child elements and determines a size for the <see cref="FrameworkElement"/>-derived class.
		/// </summary>
		/// <param name="availableSize">The available size that was given by the layout system.</param>
		/// <returns>The size that the autohide popup determines it needs during layout, based on its calculations of child object allocated sizes.</returns>
		protected override Size MeasureOverride(Size availableSize)
		{
			double availableSlot;
			if (this.IsHorizontal)
				availableSlot = availableSize.Width;
			else
				availableSlot = availableSize.Height;
			availableSlot = Math.Max(0, availableSlot - this.MinimumSlot);
			double slot = Math.Min(this.Slot, availableSlot);

			if ((this.ChildDockingWindowContainer != null) && DockingUtilities.IsFinite(this.Slot))
			{
				if (this.IsHorizontal)
				{
					this.ChildDockingWindowContainer.Measure(new Size(slot, availableSize.Height));
					this.splitter.Measure(new Size(this.splitter.SplitterSize, availableSize.Height));
				}
				else
				{
					this.ChildDockingWindowContainer.Measure(new Size(availableSize.Width, slot));
					this.splitter.Measure(new Size(availableSize.Width, this.splitter.SplitterSize));
				}
			}
			else
			{
				this.splitter.Measure(new Size());
			}

			return new Size();
		}

		/// <summary>
		/// Gets the minimum slot.
		/// </summary>
		public double MinimumSlot
		{
			get
			{
				DockSite dockSite = this.DockSite;
				if (dockSite == null)
					return 42;
				return dockSite.MinimumSlot;
			}
		}

		/// <summary>
		/// Invoked when the <see cref="UIElement.IsKeyboardFocusWithin"/> property changes on this element.
		/// </summary>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
		protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnIsKeyboardFocusWithinChanged(e);

			// Check if focus has left
			if (!this.IsKeyboardFocusWithin)
				this.OnPopupMouseLeave(new RoutedEventArgs(AutoHidePopup.PopupMouseLeaveEvent, this));
		}

		/// <summary>
		/// Called when an unhandled <see cref="Mouse.MouseEnterEvent"/> attached routed event reaches an element in its route that is derived from this class. Implement this method to add class handling for this event.
		/// </summary>
		/// <param name="e">The <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseEnter(MouseEventArgs e)
		{
			base.OnMouseEnter(e);
			this.OnPopupMouseEnter(new RoutedEventArgs(PopupMouseEnterEvent, this));
		}

		/// <summary>
		/// Called when an unhandled <see cref="Mouse.MouseLeaveEvent"/> attached routed event reaches an element in its route that is derived from this class. Implement this method to add class handling for this event.
		/// </summary>
		/// <param name="e">The <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseLeave(MouseEventArgs e)
		{
			base.OnMouseLeave(e);
			this.OnPopupMouseLeave(new RoutedEventArgs(PopupMouseLeaveEvent, this));
		}

		/// <summary>
		/// Raises the <see cref="PopupMouseEnter"/> routed event.
		/// </summary>
		/// <param name="e">A <see cref="RoutedEventArgs"/> object containing the event data.</param>
		protected virtual void OnPopupMouseEnter(RoutedEventArgs e)
		{
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Raises the <see cref="PopupMouseLeave"/> routed event.
		/// </summary>
		/// <param name="e">A <see cref="RoutedEventArgs"/> object containing the event data.</param>
		protected virtual void OnPopupMouseLeave(RoutedEventArgs e)
		{
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Gets the slot.
		/// </summary>
		public double Slot
		{
			get { return (double)GetValue(SlotProperty); }
			internal set { SetValue(SlotPropertyKey, value); }
		}

		/// <summary>
		/// Gets the number of visual child elements within this element.
		/// </summary>
		protected override int VisualChildrenCount
		{
			get { return (this.ChildDockingWindowContainer == null ? 1 : 2); }
		}
	}
}
