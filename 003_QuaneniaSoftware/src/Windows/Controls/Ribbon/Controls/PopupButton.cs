using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {

	/// <summary>
	/// Represents a button that opens a popup in a <see cref="Ribbon"/>.
	/// </summary>
	[TemplatePart(Name = PopupPartName, Type = typeof(Popup))]
	public class PopupButton : QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives.ButtonBase, IPopupControl {

		private const string PopupPartName = "PART_Popup";

		private bool isHookingMouseDown;
		private bool isPopupClosing;
		private bool isResizeMode;
		private PopupCloseReason popupCloseReason;

		/// <summary>Identifies the <see cref="IsPopupOpen"/> dependency property.</summary>
		public static readonly DependencyProperty IsPopupOpenProperty = PopupControlService.IsPopupOpenProperty.AddOwner(typeof(PopupButton), new FrameworkPropertyMetadata(false, new PropertyChangedCallback(PopupButton.OnIsPopupOpenPropertyChanged)));

		/// <summary>Identifies the <see cref="PopupContent"/> dependency property.</summary>
		public static readonly DependencyProperty PopupContentProperty = DependencyProperty.Register("PopupContent", typeof(object), typeof(PopupButton), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(PopupButton.OnPopupContentPropertyChanged)));

		static PopupButton() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(PopupButton), new FrameworkPropertyMetadata(typeof(PopupButton)));
			CloneService.CanCloneToQuickAccessToolBarProperty.OverrideMetadata(typeof(PopupButton), new FrameworkPropertyMetadata(true));
		}

		/// <summary>
		/// Gets or sets whether the popup is open.
		/// </summary>
		public bool IsPopupOpen {
			get { return (bool)this.GetValue(IsPopupOpenProperty); }
			set { this.SetValue(IsPopupOpenProperty, value); }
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
			PopupButton button = (PopupButton)d;
			if (e.OldValue != null)
				button.RemoveLogicalChildInternal(e.OldValue);
			if (e.NewValue != null)
				button.AddLogicalChildInternal(e.NewValue);
		}

		/// <summary>
		/// Opens or closes the popup and raises the click.
		/// </summary>
		/// <param name="e">The <see cref="ExecuteRoutedEventArgs"/> instance containing the event data.</param>
		protected override void OnClick(ExecuteRoutedEventArgs e) {
			this.IsPopupOpen = !this.IsPopupOpen;
			e.RoutedEvent = ClickEvent;
			e.Source = this;
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Opens the popup when a KeyTip has been accessed.
		/// </summary>
		/// <param name="keyTipAccessText">The complete text from the start of tip sequence to the accessed tip.</param>
		/// <returns><c>True</c> if the key tip was accessed; otherwise <c>false</c>.</returns>
		protected override bool OnKeyTipAccessed(string keyTipAccessText) {
			this.IsPopupOpen = true;
			return false;
		}

	}

}
