using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Ribbon.Input;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives {

	/// <summary>
	/// Represents the base class of the ribbon buttons: click through the mouse, the keyboard or a key tip, and a checked state.
	/// </summary>
	public abstract class ButtonBase : ControlBase {

		/// <summary>Identifies the <see cref="ClickMode"/> dependency property.</summary>
		public static readonly DependencyProperty ClickModeProperty = DependencyProperty.Register("ClickMode", typeof(ClickMode), typeof(ButtonBase), new FrameworkPropertyMetadata(ClickMode.Release));

		/// <summary>Identifies the <see cref="IsChecked"/> dependency property.</summary>
		public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(ButtonBase), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(ButtonBase.OnIsCheckedPropertyChanged)));

		private static readonly DependencyPropertyKey IsPressedPropertyKey = DependencyProperty.RegisterReadOnly("IsPressed", typeof(bool), typeof(ButtonBase), new FrameworkPropertyMetadata(false));

		/// <summary>Identifies the <see cref="IsPressed"/> dependency property.</summary>
		public static readonly DependencyProperty IsPressedProperty = IsPressedPropertyKey.DependencyProperty;

		static ButtonBase() {
			KeyboardNavigation.AcceptsReturnProperty.OverrideMetadata(typeof(ButtonBase), new FrameworkPropertyMetadata(true));
		}

		/// <summary>
		/// Gets or sets when the click occurs.
		/// </summary>
		public ClickMode ClickMode {
			get { return (ClickMode)this.GetValue(ClickModeProperty); }
			set { this.SetValue(ClickModeProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the button is checked.
		/// </summary>
		public bool? IsChecked {
			get { return (bool?)this.GetValue(IsCheckedProperty); }
			set { this.SetValue(IsCheckedProperty, value); }
		}

		/// <summary>
		/// Gets whether the button is pressed.
		/// </summary>
		public bool IsPressed {
			get { return (bool)this.GetValue(IsPressedProperty); }
			private set { this.SetValue(IsPressedPropertyKey, value); }
		}

		private static void OnIsCheckedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			RibbonControlAutomationPeer peer = UIElementAutomationPeer.FromElement((UIElement)d) as RibbonControlAutomationPeer;
			if (peer != null)
				peer.HandleIsChecked((bool?)e.OldValue, (bool?)e.NewValue);
		}

		/// <summary>
		/// Passes the checked state to a checkable command parameter, then raises the click and executes the command.
		/// </summary>
		/// <param name="e">The <see cref="ExecuteRoutedEventArgs"/> instance containing the event data.</param>
		protected override void OnClick(ExecuteRoutedEventArgs e) {
			ICheckableCommandParameter checkableCommandParameter = this.CommandParameter as ICheckableCommandParameter;
			if (checkableCommandParameter != null) {
				checkableCommandParameter.IsChecked = this.IsChecked;
				checkableCommandParameter.Handled = false;
			}
			base.OnClick(e);
		}

		/// <summary>
		/// Clicks the button on the space key, or on the return key when the button accepts it.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);
			if (e.Handled)
				return;
			if ((e.Key == Key.Space) || ((e.Key == Key.Return) && KeyboardNavigation.GetAcceptsReturn(this))) {
				e.Handled = true;
				this.RaiseClickEvent(new ExecuteRoutedEventArgs(ExecuteReason.Keyboard));
			}
		}

		/// <summary>
		/// Presses the button, or clicks it when <see cref="ClickMode"/> is <c>Press</c>.
		/// </summary>
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e) {
			base.OnMouseLeftButtonDown(e);
			if (e.Handled)
				return;
			e.Handled = true;
			if (this.Focusable)
				this.Focus();
			if (this.ClickMode == ClickMode.Press) {
				this.RaiseClickEvent(new ExecuteRoutedEventArgs(ExecuteReason.Mouse));
				return;
			}
			this.IsPressed = true;
			this.CaptureMouse();
		}

		/// <summary>
		/// Clicks the button when the mouse is released over it.
		/// </summary>
		protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e) {
			base.OnMouseLeftButtonUp(e);
			if (!this.IsPressed)
				return;
			e.Handled = true;
			this.IsPressed = false;
			if (this.IsMouseCaptured)
				this.ReleaseMouseCapture();
			if (this.ClickMode == ClickMode.Release) {
				Rect bounds = new Rect(new Point(), this.RenderSize);
				if (bounds.Contains(e.GetPosition(this)))
					this.RaiseClickEvent(new ExecuteRoutedEventArgs(ExecuteReason.Mouse));
			}
		}

		/// <summary>
		/// Releases the pressed state when the mouse capture is lost.
		/// </summary>
		protected override void OnLostMouseCapture(MouseEventArgs e) {
			base.OnLostMouseCapture(e);
			this.IsPressed = false;
		}

		/// <summary>
		/// Clicks the button when <see cref="ClickMode"/> is <c>Hover</c>.
		/// </summary>
		protected override void OnMouseEnter(MouseEventArgs e) {
			base.OnMouseEnter(e);
			if (this.ClickMode == ClickMode.Hover)
				this.RaiseClickEvent(new ExecuteRoutedEventArgs(ExecuteReason.Mouse));
		}

		/// <summary>
		/// Updates the enabled state from the command, and the checked state from a handled checkable command parameter.
		/// </summary>
		protected override void UpdateCanExecute() {
			base.UpdateCanExecute();
			ICheckableCommandParameter checkableCommandParameter = this.CommandParameter as ICheckableCommandParameter;
			if ((checkableCommandParameter == null) || (!checkableCommandParameter.Handled))
				return;
			this.IsChecked = checkableCommandParameter.IsChecked;
			checkableCommandParameter.Handled = false;
		}

	}

}
