// Stand-in for the shared base library (not in the commit): a button that opens a popup menu.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace QuaneniaSoftware.Windows.Controls {
	/// <summary>
	/// Represents a button that opens its <see cref="PopupMenu"/> below itself when clicked.
	/// </summary>
	public class PopupButton : Button {

		/// <summary>
		/// Identifies the <see cref="IsPopupOpen"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsPopupOpenProperty = DependencyProperty.Register("IsPopupOpen", typeof(bool), typeof(PopupButton),
			new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(OnIsPopupOpenPropertyChanged)));

		/// <summary>
		/// Identifies the <see cref="PopupMenu"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty PopupMenuProperty = DependencyProperty.Register("PopupMenu", typeof(ContextMenu), typeof(PopupButton),
			new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnPopupMenuPropertyChanged)));

		/// <summary>
		/// Identifies the <see cref="PopupOpening"/> routed event.
		/// </summary>
		public static readonly RoutedEvent PopupOpeningEvent = EventManager.RegisterRoutedEvent("PopupOpening", RoutingStrategy.Bubble,
			typeof(EventHandler<CancelRoutedEventArgs>), typeof(PopupButton));

		/// <summary>
		/// Identifies the <see cref="PopupClosed"/> routed event.
		/// </summary>
		public static readonly RoutedEvent PopupClosedEvent = EventManager.RegisterRoutedEvent("PopupClosed", RoutingStrategy.Bubble,
			typeof(RoutedEventHandler), typeof(PopupButton));

		/// <summary>
		/// Occurs before the popup opens; a handler may supply the <see cref="PopupMenu"/> or cancel.
		/// </summary>
		public event EventHandler<CancelRoutedEventArgs> PopupOpening {
			add { this.AddHandler(PopupOpeningEvent, value); }
			remove { this.RemoveHandler(PopupOpeningEvent, value); }
		}

		/// <summary>
		/// Occurs after the popup has closed.
		/// </summary>
		public event RoutedEventHandler PopupClosed {
			add { this.AddHandler(PopupClosedEvent, value); }
			remove { this.RemoveHandler(PopupClosedEvent, value); }
		}

		/// <summary>
		/// Gets or sets whether the popup is open. Setting it opens or closes the popup.
		/// </summary>
		public bool IsPopupOpen {
			get { return (bool)this.GetValue(IsPopupOpenProperty); }
			set { this.SetValue(IsPopupOpenProperty, value); }
		}

		/// <summary>
		/// Gets or sets the menu the popup shows.
		/// </summary>
		public ContextMenu PopupMenu {
			get { return (ContextMenu)this.GetValue(PopupMenuProperty); }
			set { this.SetValue(PopupMenuProperty, value); }
		}

		/// <summary>
		/// Called when the button is clicked; opens the popup, or, when no popup opens, raises <c>Click</c> and runs the command.
		/// </summary>
		protected override void OnClick() {
			this.IsPopupOpen = true;
			if (!this.IsPopupOpen)
				base.OnClick();
		}

		/// <summary>
		/// Called before the popup opens; raises the <see cref="PopupOpening"/> event.
		/// </summary>
		/// <param name="e">A <see cref="CancelRoutedEventArgs"/> that contains the event data.</param>
		protected virtual void OnPopupOpening(CancelRoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		private static void OnIsPopupOpenPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			PopupButton button = (PopupButton)d;
			ContextMenu menu;
			if ((bool)e.NewValue) {
				CancelRoutedEventArgs args = new CancelRoutedEventArgs(PopupOpeningEvent, button);
				button.OnPopupOpening(args);
				menu = button.PopupMenu;
				if ((args.Cancel) || (menu == null) || (menu.Items.Count == 0)) {
					button.IsPopupOpen = false;
					return;
				}
				menu.PlacementTarget = button;
				menu.Placement = PlacementMode.Bottom;
				menu.IsOpen = true;
			}
			else {
				menu = button.PopupMenu;
				if ((menu != null) && (menu.IsOpen))
					menu.IsOpen = false;
			}
		}

		private static void OnPopupMenuPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			PopupButton button = (PopupButton)d;
			ContextMenu oldMenu = e.OldValue as ContextMenu;
			if (oldMenu != null)
				oldMenu.Closed -= button.OnPopupMenuClosed;
			ContextMenu newMenu = e.NewValue as ContextMenu;
			if (newMenu != null)
				newMenu.Closed += button.OnPopupMenuClosed;
		}

		private void OnPopupMenuClosed(object sender, RoutedEventArgs e) {
			this.IsPopupOpen = false;
			this.RaiseEvent(new RoutedEventArgs(PopupClosedEvent, this));
		}
	}
}
