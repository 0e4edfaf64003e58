/*
 * A button that, on each click, builds a new context menu for the NavigationBar it sits inside and
 * shows it beside itself. The menu holds commands aimed at that bar: show more panes, show fewer
 * panes, an options entry when not hosted in a browser, and a checkable "add or remove" submenu
 * with one entry per pane container. A select entry is added for each visible pane that got no
 * height. The bar's CustomizeButtonClick handling can then change the menu, and the menu found in
 * the event arguments is the one opened. IsPopupOpen is set true just before opening, and
 * Popup_Closed sets it back to false and releases the menu.
 */
namespace QuaneniaSoftware.Windows.Controls.Navigation.Primitives {
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Runtime.Versioning;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Automation.Peers;
	using System.Windows.Documents;
	using System.Windows.Interop;
	using System.Windows.Media;
	using System.Windows.Threading;
	using QuaneniaSoftware.Products.Navigation;
	using QuaneniaSoftware.Windows;
	using QuaneniaSoftware.Windows.Media;

	/// <summary>
	/// Represents a <see cref="Button"/> that displays a drop-down list of toggle-able <see cref="NavigationPane"/> objects.
	/// </summary>
	public class NavigationBarCustomizeButton : Button {

		/// <summary>
		/// The menu currently shown by this button, or null when none is open; it is replaced on
		/// every click and cleared on close or when there is nothing to show.
		/// </summary>
		private ContextMenu popup = null;

		/// <summary>
		/// The key stays private so only this class can change the read-only IsPopupOpen value,
		/// while the public identifier below allows reading and binding.
		/// </summary>
		private static readonly DependencyPropertyKey IsPopupOpenPropertyKey;

		/// <summary>
		/// Identifies the <see cref="IsPopupOpen"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsPopupOpenProperty;



		/// <summary>
		/// Initializes the <see cref="NavigationBarCustomizeButton"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static NavigationBarCustomizeButton() {
			NavigationBarCustomizeButton.IsPopupOpenPropertyKey = DependencyProperty.RegisterReadOnly("IsPopupOpen", typeof(bool), typeof(NavigationBarCustomizeButton), new FrameworkPropertyMetadata(false));
			NavigationBarCustomizeButton.IsPopupOpenProperty = NavigationBarCustomizeButton.IsPopupOpenPropertyKey.DependencyProperty;
			System.Windows.Automation.AutomationProperties.NameProperty.OverrideMetadata(typeof(NavigationBarCustomizeButton), new FrameworkPropertyMetadata("NavigationBarCustomize"));
			// The button is neither a tab stop nor focusable, so clicking it does not take
			// keyboard focus away from the content.
			Button.IsTabStopProperty.OverrideMetadata(typeof(NavigationBarCustomizeButton), new FrameworkPropertyMetadata(false));
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(NavigationBarCustomizeButton), new FrameworkPropertyMetadata(typeof(NavigationBarCustomizeButton)));
			Button.FocusableProperty.OverrideMetadata(typeof(NavigationBarCustomizeButton), new FrameworkPropertyMetadata(false));
			FrameworkElement.SnapsToDevicePixelsProperty.OverrideMetadata(typeof(NavigationBarCustomizeButton), new FrameworkPropertyMetadata(true));
		}

		/// <summary>
		/// Offsets are relative to the button's top-left corner, and the popup's vertical anchor is
		/// half the button height. With a 20x30 button and a 150-wide popup in left-to-right
		/// layout, the preferred point is (20, 15), to the right of the button, and the fallback is
		/// (-150, 15), fully to its left. In the other direction they are (-170, 15) and (0, 15).
		/// </summary>
		private CustomPopupPlacement[] GetCustomPopupPlacements(Size popupSize, Size targetSize, Point offset) {
			if (this.FlowDirection == FlowDirection.LeftToRight) {
				CustomPopupPlacement preferredPlacement = new CustomPopupPlacement(new Point(targetSize.Width, targetSize.Height / 2), PopupPrimaryAxis.Horizontal);
				CustomPopupPlacement fallbackPlacement = new CustomPopupPlacement(new Point(-popupSize.Width, targetSize.Height / 2), PopupPrimaryAxis.Horizontal);
				return new CustomPopupPlacement[] { preferredPlacement, fallbackPlacement };
			}
			else {
				CustomPopupPlacement preferredPlacement = new CustomPopupPlacement(new Point(-targetSize.Width - popupSize.Width, targetSize.Height / 2), PopupPrimaryAxis.Horizontal);
				CustomPopupPlacement fallbackPlacement = new CustomPopupPlacement(new Point(0d, targetSize.Height / 2), PopupPrimaryAxis.Horizontal);
				return new CustomPopupPlacement[] { preferredPlacement, fallbackPlacement };
			}
		}

		/// <summary>
		/// Occurs when the popup is closed.
		/// </summary>
		private void Popup_Closed(object sender, RoutedEventArgs e) {
			// The sender is used because the field is cleared on the next lines and may already
			// point at a newer menu.
			ContextMenu closedPopup = (ContextMenu)sender;
			this.IsPopupOpen = false;
			this.popup = null;
			closedPopup.Closed -= this.Popup_Closed;
		}

		/// <summary>
		/// Called when the control is clicked.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		protected override void OnClick() {
			// The base call raises Click and runs any assigned command before the menu is built.
			base.OnClick();

			// Get the parent NavigationBar
			NavigationBar parentNavigationBar = (NavigationBar)VisualTreeHelperExtended.GetAncestor(this, typeof(NavigationBar));
			// Outside a NavigationBar the click does nothing beyond the base behaviour.
			if (parentNavigationBar != null) {
				// Detach from the previous popup
				if (this.popup != null)
					this.popup.Closed -= this.Popup_Closed;

				// Initialize the popup
				this.popup = new ContextMenu();
				// Custom placement sends WPF's position request to GetCustomPopupPlacements, which
				// tries its points in order.
				this.popup.PlacementTarget = this;
				this.popup.Placement = PlacementMode.Custom;
				this.popup.CustomPopupPlacementCallback = delegate(Size popupSize, Size targetSize, Point offset) {
					return this.GetCustomPopupPlacements(popupSize, targetSize, offset);
				};
				MenuItem refreshMenuItem = new MenuItem();
				// No Header is set on the two pane-count items, so their labels depend on the
				// commands themselves.
				refreshMenuItem.Command = NavigationBarCommands.ShowMorePanes;
				refreshMenuItem.CommandTarget = parentNavigationBar;
				refreshMenuItem.Icon = new Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/QuaneniaSoftware.Navigation.Wpf30;component/Resources/Images/NavigationBarRefreshMoreButtonsSmall.png", UriKind.Absolute)) };
				this.popup.Items.Add(refreshMenuItem);
				MenuItem fewerMenuItem = new MenuItem();
				fewerMenuItem.Command = NavigationBarCommands.ShowFewerPanes;
				fewerMenuItem.CommandTarget = parentNavigationBar;
				fewerMenuItem.Icon = new Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/QuaneniaSoftware.Navigation.Wpf30;component/Resources/Images/NavigationBarRefreshFewerButtonsSmall.png", UriKind.Absolute)) };
				this.popup.Items.Add(fewerMenuItem);

				// The options window is only offered outside of the browser
				if (!BrowserInteropHelper.IsBrowserHosted) {
					MenuItem optionsMenuItem = new MenuItem();
					optionsMenuItem.Command = NavigationBarCommands.ShowOptionsWindow;
					optionsMenuItem.CommandTarget = parentNavigationBar;
					// The localized format string receives the bar's Title as its argument.
					optionsMenuItem.Header = String.Format(CultureInfo.CurrentCulture, SR.GetString(SRName.UINavigationBarCustomizeMenuItemOptionsText), parentNavigationBar.Title);
					this.popup.Items.Add(optionsMenuItem);
				}

				// Add the options
				MenuItem modifyButtonsMenuItem = new MenuItem();
				// This submenu carries no command; the per-pane toggle entries are added to it
				// below.
				modifyButtonsMenuItem.Header = SR.GetString(SRName.UINavigationBarCustomizeMenuItemAddRemoveButtonsText);
				this.popup.Items.Add(modifyButtonsMenuItem);

				List<NavigationPane> overflowPanes = new List<NavigationPane>();
				for (int index = 0; index < parentNavigationBar.Items.Count; index++) {
					// Items whose container is not a generated NavigationPane give null here and
					// are left out of both the submenu and the overflow list.
					NavigationPane navigationPane = parentNavigationBar.ItemContainerGenerator.ContainerFromIndex(index) as NavigationPane;
					if (navigationPane != null) {
						MenuItem menuItem = new MenuItem();
						menuItem.Command = NavigationBarCommands.TogglePaneVisibility;
						menuItem.CommandParameter = navigationPane;
						menuItem.CommandTarget = parentNavigationBar;
						menuItem.IsCheckable = true;
						// The checked state is a snapshot taken when the menu is built, which is
						// one reason the menu is rebuilt on every click.
						menuItem.IsChecked = (navigationPane.Visibility == Visibility.Visible);
						menuItem.Header = navigationPane.Title;

						#region Set the Icon

						// Check for an image
						ImageSource imageSource = navigationPane.ImageSourceSmall;
						// The small image is preferred, and the large one is used only when the
						// small one is missing. If both are null, the item has no icon.
						if (imageSource == null)
							imageSource = navigationPane.ImageSourceLarge;

						if (imageSource != null) {
							Image image = new Image();
							image.Source = imageSource;
							menuItem.Icon = image;
						}

						#endregion

						modifyButtonsMenuItem.Items.Add(menuItem);

						// Visible panes without any height did not fit in the bar
						if ((navigationPane.Visibility == Visibility.Visible) && ((navigationPane.DesiredSize.Height == 0) || (navigationPane.ActualHeight == 0)))
							overflowPanes.Add(navigationPane);
					}
				}

				// The separator and select entries appear only when at least one visible pane got
				// no height.
				if (overflowPanes.Count > 0) {
					this.popup.Items.Add(new Separator());
					foreach (NavigationPane overflowPane in overflowPanes) {
						MenuItem menuItem = new MenuItem();
						menuItem.Command = NavigationBarCommands.SelectPane;
						menuItem.CommandParameter = overflowPane;
						menuItem.CommandTarget = parentNavigationBar;
						menuItem.Header = overflowPane.Title;

						ImageSource imageSource = overflowPane.ImageSourceSmall;
						if (imageSource == null)
							imageSource = overflowPane.ImageSourceLarge;

						if (imageSource != null) {
							Image image = new Image();
							image.Source = imageSource;
							menuItem.Icon = image;
						}

						// A disabled pane gives a disabled entry rather than being left out.
						menuItem.IsEnabled = overflowPane.IsEnabled;
						this.popup.Items.Add(menuItem);
					}
				}

				#region Override Items via OnCustomizeButtonClick

				// Set up the event
				ContextMenuItemRoutedEventArgs args = new ContextMenuItemRoutedEventArgs(this.popup, NavigationBar.CustomizeButtonClickEvent, parentNavigationBar);
				// The handler receives the built menu in the arguments and may change or replace
				// it. From here on, only args.Item is used.
				parentNavigationBar.OnCustomizeButtonClick(args);

				#endregion

				// Only show the menu when it has items
				if ((args.Item == null) || (args.Item.Items.Count == 0)) {
					// Closed was not yet subscribed for this menu, so clearing the field is enough
					// here.
					this.popup = null;
					return;
				}

				// Display the Popup
				this.IsPopupOpen = true;
				this.popup = args.Item;
				this.popup.Closed += this.Popup_Closed;
				this.popup.IsOpen = true;
			}
		}

		/// <summary>
		/// Returns a value indicating whether the popup is currently open.
		/// </summary>
		public bool IsPopupOpen {
			// Reading through the key's DependencyProperty reads the same property that
			// IsPopupOpenProperty identifies.
			get { return (bool)GetValue(NavigationBarCustomizeButton.IsPopupOpenPropertyKey.DependencyProperty); }
			private set { SetValue(NavigationBarCustomizeButton.IsPopupOpenPropertyKey, value); }
		}
	}
}
