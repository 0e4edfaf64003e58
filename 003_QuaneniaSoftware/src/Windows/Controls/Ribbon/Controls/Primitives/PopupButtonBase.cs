/*
 * Gives ribbon buttons a popup. The open state and the popup content are dependency properties.
 * The explicitly implemented IPopupControl members expose the PART_Popup template child and
 * per-button flags, which a caller of that interface reads and writes. Opening, opened and closed
 * notifications are raised as PopupControlService routed events. A change of the open state is
 * passed to the automation peer as an expand or collapse.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls.Primitives;
using QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives {

	/// <summary>
	/// Represents the base class of the ribbon buttons that open a popup: <see cref="PopupButton"/> and <see cref="SplitButton"/>.
	/// </summary>
	[TemplatePart(Name = PopupPartName, Type = typeof(Popup))]
	public abstract class PopupButtonBase : ButtonBase, IPopupControl {

		/// <summary>
		/// Must match the name of the Popup in the control template, or the Popup property returns
		/// null.
		/// </summary>
		private const string PopupPartName = "PART_Popup";

		/// <summary>
		/// Backing fields for the IPopupControl flags; this class only stores them through the
		/// interface and never reads them itself.
		/// </summary>
		private bool isHookingMouseDown;
		private bool isPopupClosing;
		private bool isResizeMode;
		private PopupCloseReason popupCloseReason;

		/// <summary>Identifies the <see cref="IsPopupOpen"/> dependency property.</summary>
		public static readonly DependencyProperty IsPopupOpenProperty = PopupControlService.IsPopupOpenProperty.AddOwner(typeof(PopupButtonBase), new FrameworkPropertyMetadata(false, new PropertyChangedCallback(PopupButtonBase.OnIsPopupOpenPropertyChanged)));

		/// <summary>Identifies the <see cref="PopupContent"/> dependency property.</summary>
		public static readonly DependencyProperty PopupContentProperty = DependencyProperty.Register("PopupContent", typeof(object), typeof(PopupButtonBase), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(PopupButtonBase.OnPopupContentPropertyChanged)));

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
			// This is null until the template is applied, or when the template has no Popup with
			// that name.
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
			// Always null, so this button provides no resize thumb.
			get { return null; }
		}

		void IPopupControl.OnPopupClosed() {
			this.RaiseEvent(new RoutedEventArgs(PopupControlService.PopupClosedEvent, this));
		}

		void IPopupControl.OnPopupOpened() {
			this.RaiseEvent(new RoutedEventArgs(PopupControlService.PopupOpenedEvent, this));
		}

		/// <summary>
		/// Any handler that sets Cancel stops the opening; the result is true only when no handler
		/// cancelled.
		/// </summary>
		bool IPopupControl.OnPopupOpening() {
			CancelRoutedEventArgs e = new CancelRoutedEventArgs(PopupControlService.PopupOpeningEvent, this);
			this.RaiseEvent(e);
			return !e.Cancel;
		}

		private static void OnIsPopupOpenPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			// FromElement returns null when no peer has been created for the button, and the
			// change then goes unreported.
			RibbonControlAutomationPeer peer = UIElementAutomationPeer.FromElement((UIElement)d) as RibbonControlAutomationPeer;
			if (peer != null)
				peer.HandleExpanded((bool)e.OldValue, (bool)e.NewValue);
		}

		private static void OnPopupContentPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			// Moves the content in the button's logical tree: the old value is detached before the
			// new one is attached, so a replaced value does not stay as a logical child.
			PopupButtonBase button = (PopupButtonBase)d;
			if (e.OldValue != null)
				button.RemoveLogicalChildInternal(e.OldValue);
			if (e.NewValue != null)
				button.AddLogicalChildInternal(e.NewValue);
		}

	}

}
