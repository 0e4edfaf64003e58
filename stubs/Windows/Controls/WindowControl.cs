// Stand-in for the shared base library (not in the commit): a window-like control hosted inside another element.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace QuaneniaSoftware.Windows.Controls {
	/// <summary>
	/// Represents a control that behaves like a window but lives in the element tree, e.g. on an overlay canvas.
	/// </summary>
	/// <remarks>
	/// The element named <c>PART_TitleBar</c> in the template is the title bar: dragging it moves the control
	/// (through <see cref="OnDragMoving"/>), a double-click calls <see cref="OnTitleBarDoubleClick"/> and a right-click
	/// calls <see cref="OnTitleBarContextMenuOpening"/>.
	/// </remarks>
	[TemplatePart(Name = PartTitleBar, Type = typeof(FrameworkElement))]
	public class WindowControl : ContentControl {
		private const string PartTitleBar = "PART_TitleBar";

		private bool isOpen;
		private FrameworkElement titleBar;
		private Point? dragOrigin;

		/// <summary>
		/// Identifies the <see cref="DropShadowColor"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DropShadowColorProperty = DependencyProperty.Register("DropShadowColor", typeof(Color), typeof(WindowControl),
			new FrameworkPropertyMetadata(Color.FromArgb(0x40, 0, 0, 0), new PropertyChangedCallback(OnDropShadowPropertyChanged)));

		/// <summary>
		/// Identifies the <see cref="HasDropShadow"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HasDropShadowProperty = DependencyProperty.Register("HasDropShadow", typeof(bool), typeof(WindowControl),
			new FrameworkPropertyMetadata(false, new PropertyChangedCallback(OnDropShadowPropertyChanged)));

		private static readonly DependencyPropertyKey IsActivePropertyKey = DependencyProperty.RegisterReadOnly("IsActive", typeof(bool), typeof(WindowControl),
			new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Identifies the <see cref="IsActive"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsActiveProperty = IsActivePropertyKey.DependencyProperty;

		/// <summary>
		/// Identifies the <see cref="Left"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LeftProperty = DependencyProperty.Register("Left", typeof(double), typeof(WindowControl),
			new FrameworkPropertyMetadata(0.0, new PropertyChangedCallback(OnLocationPropertyChanged)));

		/// <summary>
		/// Identifies the <see cref="Title"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(WindowControl),
			new FrameworkPropertyMetadata(string.Empty));

		/// <summary>
		/// Identifies the <see cref="Top"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TopProperty = DependencyProperty.Register("Top", typeof(double), typeof(WindowControl),
			new FrameworkPropertyMetadata(0.0, new PropertyChangedCallback(OnLocationPropertyChanged)));

		/// <summary>
		/// Identifies the <see cref="WindowStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty WindowStyleProperty = DependencyProperty.Register("WindowStyle", typeof(WindowStyle), typeof(WindowControl),
			new FrameworkPropertyMetadata(WindowStyle.SingleBorderWindow));

		// The routed event of the title bar context menu (so that a handler's Handled is kept)
		private static readonly RoutedEvent TitleBarContextMenuOpeningEvent = EventManager.RegisterRoutedEvent("TitleBarContextMenuOpening", RoutingStrategy.Bubble,
			typeof(EventHandler<ContextMenuItemRoutedEventArgs>), typeof(WindowControl));

		/// <summary>
		/// Initializes a new instance of the <see cref="WindowControl"/> class.
		/// </summary>
		public WindowControl() {
			this.UpdateDropShadow();
		}

		/// <summary>
		/// Gets or sets the color of the drop shadow.
		/// </summary>
		public Color DropShadowColor {
			get { return (Color)this.GetValue(DropShadowColorProperty); }
			set { this.SetValue(DropShadowColorProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the control shows a drop shadow.
		/// </summary>
		public bool HasDropShadow {
			get { return (bool)this.GetValue(HasDropShadowProperty); }
			set { this.SetValue(HasDropShadowProperty, value); }
		}

		/// <summary>
		/// Gets whether the control is active (holds the keyboard focus).
		/// </summary>
		public bool IsActive {
			get { return (bool)this.GetValue(IsActiveProperty); }
		}

		/// <summary>
		/// Gets or sets the position of the left edge.
		/// </summary>
		public double Left {
			get { return (double)this.GetValue(LeftProperty); }
			set { this.SetValue(LeftProperty, value); }
		}

		/// <summary>
		/// Gets or sets the title.
		/// </summary>
		public string Title {
			get { return (string)this.GetValue(TitleProperty); }
			set { this.SetValue(TitleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the position of the top edge.
		/// </summary>
		public double Top {
			get { return (double)this.GetValue(TopProperty); }
			set { this.SetValue(TopProperty, value); }
		}

		/// <summary>
		/// Gets or sets the border style the template shows.
		/// </summary>
		public WindowStyle WindowStyle {
			get { return (WindowStyle)this.GetValue(WindowStyleProperty); }
			set { this.SetValue(WindowStyleProperty, value); }
		}

		/// <summary>
		/// Activates the control by moving the keyboard focus into it.
		/// </summary>
		/// <returns><c>true</c> if the control is active afterwards; otherwise <c>false</c>.</returns>
		public bool Activate() {
			if (!this.IsKeyboardFocusWithin) {
				if (!this.MoveFocus(new TraversalRequest(FocusNavigationDirection.First)))
					this.Focus();
			}
			return this.IsKeyboardFocusWithin;
		}

		/// <summary>
		/// Closes the control unless <see cref="OnClosing"/> cancels.
		/// </summary>
		public void Close() {
			CancelRoutedEventArgs e = new CancelRoutedEventArgs();
			this.OnClosing(e);
			if (e.Cancel)
				return;
			isOpen = false;
			this.OnClosed(new RoutedEventArgs());
		}

		/// <summary>
		/// Opens the control.
		/// </summary>
		public void Show() {
			if (isOpen)
				return;
			isOpen = true;
			this.OnOpened(new RoutedEventArgs());
		}

		/// <summary>
		/// Called when the template is applied; hooks the title bar.
		/// </summary>
		public override void OnApplyTemplate() {
			if (titleBar != null) {
				titleBar.MouseLeftButtonDown -= this.OnTitleBarMouseLeftButtonDown;
				titleBar.MouseMove -= this.OnTitleBarMouseMove;
				titleBar.MouseLeftButtonUp -= this.OnTitleBarMouseLeftButtonUp;
				titleBar.LostMouseCapture -= this.OnTitleBarLostMouseCapture;
				titleBar.MouseRightButtonUp -= this.OnTitleBarMouseRightButtonUp;
			}
			base.OnApplyTemplate();
			titleBar = this.GetTemplateChild(PartTitleBar) as FrameworkElement;
			if (titleBar != null) {
				titleBar.MouseLeftButtonDown += this.OnTitleBarMouseLeftButtonDown;
				titleBar.MouseMove += this.OnTitleBarMouseMove;
				titleBar.MouseLeftButtonUp += this.OnTitleBarMouseLeftButtonUp;
				titleBar.LostMouseCapture += this.OnTitleBarLostMouseCapture;
				titleBar.MouseRightButtonUp += this.OnTitleBarMouseRightButtonUp;
			}
		}

		/// <summary>
		/// Called when the control becomes active.
		/// </summary>
		/// <param name="e">A <see cref="RoutedEventArgs"/> that contains event data.</param>
		protected virtual void OnActivated(RoutedEventArgs e) {
		}

		/// <summary>
		/// Called when the control has closed.
		/// </summary>
		/// <param name="e">A <see cref="RoutedEventArgs"/> that contains event data.</param>
		protected virtual void OnClosed(RoutedEventArgs e) {
		}

		/// <summary>
		/// Called when the control is about to close; set <c>Cancel</c> to keep it open.
		/// </summary>
		/// <param name="e">A <see cref="CancelRoutedEventArgs"/> that contains event data.</param>
		protected virtual void OnClosing(CancelRoutedEventArgs e) {
		}

		/// <summary>
		/// Called when the control stops being active.
		/// </summary>
		/// <param name="e">A <see cref="RoutedEventArgs"/> that contains event data.</param>
		protected virtual void OnDeactivated(RoutedEventArgs e) {
		}

		/// <summary>
		/// Called when the title bar is dragged and the mouse has moved; set <c>Cancel</c> to stop the control moving.
		/// </summary>
		/// <param name="e">A <see cref="CancelRoutedEventArgs"/> that contains event data.</param>
		protected virtual void OnDragMoving(CancelRoutedEventArgs e) {
		}

		/// <summary>
		/// Called when <see cref="Left"/> or <see cref="Top"/> has changed.
		/// </summary>
		/// <param name="e">A <see cref="RoutedEventArgs"/> that contains event data.</param>
		protected virtual void OnLocationChanged(RoutedEventArgs e) {
		}

		/// <summary>
		/// Called when the control has opened.
		/// </summary>
		/// <param name="e">A <see cref="RoutedEventArgs"/> that contains event data.</param>
		protected virtual void OnOpened(RoutedEventArgs e) {
		}

		/// <summary>
		/// Called when the title bar context menu is opening; raises the title bar context menu routed event.
		/// Unless handled, the menu in <c>e.Item</c> is shown afterwards.
		/// </summary>
		/// <param name="e">A <see cref="ContextMenuItemRoutedEventArgs"/> that contains event data.</param>
		protected virtual void OnTitleBarContextMenuOpening(ContextMenuItemRoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Called when the title bar is double-clicked.
		/// </summary>
		/// <param name="e">A <see cref="CancelRoutedEventArgs"/> that contains event data.</param>
		protected virtual void OnTitleBarDoubleClick(CancelRoutedEventArgs e) {
		}

		/// <summary>
		/// Called when the keyboard focus enters or leaves the control; updates <see cref="IsActive"/>.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e) {
			base.OnIsKeyboardFocusWithinChanged(e);
			bool isActive = (bool)e.NewValue;
			this.SetValue(IsActivePropertyKey, isActive);
			if (isActive)
				this.OnActivated(new RoutedEventArgs());
			else
				this.OnDeactivated(new RoutedEventArgs());
		}

		private static void OnDropShadowPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((WindowControl)d).UpdateDropShadow();
		}

		private static void OnLocationPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((WindowControl)d).OnLocationChanged(new RoutedEventArgs());
		}

		private void OnTitleBarLostMouseCapture(object sender, MouseEventArgs e) {
			dragOrigin = null;
		}

		private void OnTitleBarMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			this.Activate();
			if (e.ClickCount == 2) {
				this.OnTitleBarDoubleClick(new CancelRoutedEventArgs());
				e.Handled = true;
			}
			else if ((e.ClickCount == 1) && (titleBar.CaptureMouse())) {
				dragOrigin = e.GetPosition(this);
				e.Handled = true;
			}
		}

		private void OnTitleBarMouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
			if (dragOrigin.HasValue)
				titleBar.ReleaseMouseCapture();
		}

		private void OnTitleBarMouseMove(object sender, MouseEventArgs e) {
			if ((!dragOrigin.HasValue) || (e.LeftButton != MouseButtonState.Pressed))
				return;
			Vector offset = e.GetPosition(this) - dragOrigin.Value;
			if ((Math.Abs(offset.X) < SystemParameters.MinimumHorizontalDragDistance) && (Math.Abs(offset.Y) < SystemParameters.MinimumVerticalDragDistance))
				return;

			CancelRoutedEventArgs args = new CancelRoutedEventArgs();
			this.OnDragMoving(args);
			if (args.Cancel) {
				// The handler took over the drag
				titleBar.ReleaseMouseCapture();
				return;
			}
			this.Left += offset.X;
			this.Top += offset.Y;
		}

		private void OnTitleBarMouseRightButtonUp(object sender, MouseButtonEventArgs e) {
			ContextMenuItemRoutedEventArgs args = new ContextMenuItemRoutedEventArgs(titleBar.ContextMenu, TitleBarContextMenuOpeningEvent, this);
			this.OnTitleBarContextMenuOpening(args);
			e.Handled = true;
			if ((!args.Handled) && (args.Item != null)) {
				args.Item.PlacementTarget = titleBar;
				args.Item.IsOpen = true;
			}
		}

		private void UpdateDropShadow() {
			if (this.HasDropShadow)
				this.Effect = new DropShadowEffect() { Color = this.DropShadowColor, ShadowDepth = 3, BlurRadius = 8, Opacity = this.DropShadowColor.A / 255.0 };
			else
				this.ClearValue(EffectProperty);
		}
	}
}
