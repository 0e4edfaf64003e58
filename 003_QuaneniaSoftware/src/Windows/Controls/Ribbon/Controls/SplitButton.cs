using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {

	/// <summary>
	/// Represents a button that runs its command, with a part that opens a popup in a <see cref="Ribbon"/>.
	/// </summary>
	[TemplatePart(Name = PopupPartName, Type = typeof(Popup))]
	[TemplatePart(Name = PopupButtonPartName, Type = typeof(UIElement))]
	public class SplitButton : QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives.ButtonBase, IPopupControl {

		private const string PopupPartName = "PART_Popup";
		private const string PopupButtonPartName = "PART_PopupButton";

		private bool isHookingMouseDown;
		private bool isPopupClosing;
		private bool isResizeMode;
		private PopupCloseReason popupCloseReason;

		/// <summary>Identifies the <see cref="IsPopupOpen"/> dependency property.</summary>
		public static readonly DependencyProperty IsPopupOpenProperty = PopupControlService.IsPopupOpenProperty.AddOwner(typeof(SplitButton), new FrameworkPropertyMetadata(false, new PropertyChangedCallback(SplitButton.OnIsPopupOpenPropertyChanged)));

		/// <summary>Identifies the <see cref="PopupContent"/> dependency property.</summary>
		public static readonly DependencyProperty PopupContentProperty = DependencyProperty.Register("PopupContent", typeof(object), typeof(SplitButton), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(SplitButton.OnPopupContentPropertyChanged)));

		/// <summary>Identifies the <see cref="IsPopupButtonEnabled"/> dependency property.</summary>
		public static readonly DependencyProperty IsPopupButtonEnabledProperty = DependencyProperty.Register("IsPopupButtonEnabled", typeof(bool), typeof(SplitButton), new FrameworkPropertyMetadata(true));

		static SplitButton() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(SplitButton), new FrameworkPropertyMetadata(typeof(SplitButton)));
			CloneService.CanCloneToQuickAccessToolBarProperty.OverrideMetadata(typeof(SplitButton), new FrameworkPropertyMetadata(true));
		}

		/// <summary>
		/// Gets or sets whether the popup is open.
		/// </summary>
		public bool IsPopupOpen {
			get { return (bool)this.GetValue(IsPopupOpenProperty); }
			set { this.SetValue(IsPopupOpenProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the part that opens the popup is enabled.
		/// </summary>
		public bool IsPopupButtonEnabled {
			get { return (bool)this.GetValue(IsPopupButtonEnabledProperty); }
			set { this.SetValue(IsPopupButtonEnabledProperty, value); }
		}

		/// <summary>
		/// Gets or sets the content of the popup.
		/// </summary>
		public object PopupContent {
			get { return this.GetValue(PopupContentProperty); }
			set { this.SetValue(PopupContentProperty, value); }
		}

		bool IPopupControl.IsHookingMouseDown {
			get { return this.isHookingMouseDown; }
			set { this.isHookingMouseDown = value; }
		}

		bool IPopupControl.IsPopupClosing {
			get { return this.isPopupClosing; }
			set { this.isPopupClosing = value; }
		}

		Popup IPopupControl.Popup {
			get { return this.GetTemplateChild(PopupPartName) as Popup; }
		}

		PopupCloseReason IPopupControl.PopupCloseReason {
			get { return this.popupCloseReason; }
			set { this.popupCloseReason = value; }
		}

		bool IPopupControl.ResizeMode {
			get { return this.isResizeMode; }
			set { this.isResizeMode = value; }
		}

		Thumb IPopupControl.ResizeThumb {
			get { return null; }
		}

		void IPopupControl.OnPopupClosed() {
			this.RaiseEvent(new RoutedEventArgs(PopupControlService.PopupClosedEvent, this));
		}

		void IPopupControl.OnPopupOpened() {
			this.RaiseEvent(new RoutedEventArgs(PopupControlService.PopupOpenedEvent, this));
		}

		bool IPopupControl.OnPopupOpening() {
			CancelRoutedEventArgs e = new CancelRoutedEventArgs(PopupControlService.PopupOpeningEvent, this);
			this.RaiseEvent(e);
			return !e.Cancel;
		}

		private static void OnIsPopupOpenPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			RibbonControlAutomationPeer peer = UIElementAutomationPeer.FromElement((UIElement)d) as RibbonControlAutomationPeer;
			if (peer != null)
				peer.HandleExpanded((bool)e.OldValue, (bool)e.NewValue);
		}

		private static void OnPopupContentPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			SplitButton button = (SplitButton)d;
			if (e.OldValue != null)
				button.RemoveLogicalChildInternal(e.OldValue);
			if (e.NewValue != null)
				button.AddLogicalChildInternal(e.NewValue);
		}

		/// <summary>
		/// Runs the command when the key tip is accessed.
		/// </summary>
		/// <param name="keyTipAccessText">The complete text from the start of tip sequence to the accessed tip.</param>
		/// <returns><c>True</c> if the key tip was accessed; otherwise <c>false</c>.</returns>
		protected override bool OnKeyTipAccessed(string keyTipAccessText) {
			this.RaiseClickEvent(new ExecuteRoutedEventArgs(ExecuteReason.KeyTip));
			return true;
		}

		/// <summary>
		/// Opens or closes the popup on the down key.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e) {
			if ((e.Key == Key.Down) && this.IsPopupButtonEnabled && (!e.Handled)) {
				e.Handled = true;
				this.IsPopupOpen = true;
				return;
			}
			base.OnKeyDown(e);
		}

		/// <summary>
		/// Opens or closes the popup when its part is pressed; otherwise presses the button.
		/// </summary>
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e) {
			UIElement popupButton = this.GetTemplateChild(PopupButtonPartName) as UIElement;
			DependencyObject source = e.OriginalSource as DependencyObject;
			if ((popupButton != null) && (source is Visual) && ((source == popupButton) || popupButton.IsAncestorOf(source))) {
				e.Handled = true;
				if (this.IsPopupButtonEnabled)
					this.IsPopupOpen = !this.IsPopupOpen;
				return;
			}
			base.OnMouseLeftButtonDown(e);
		}

	}

}
