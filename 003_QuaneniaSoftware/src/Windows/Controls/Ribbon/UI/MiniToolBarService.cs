/*
 * Shows one mini toolbar at a time in a popup and fades or closes it as the mouse moves away from
 * it. The popup is held only through a weak reference, and the fade state (`hasMouseEntered`,
 * `distanceOffset`) is reset each time a popup opens or closes. A toolbar can be shown directly,
 * placed inside a context menu, or moved from a context menu into a popup at the same screen spot.
 * The Process methods receive input events and close the popup on Escape, clicks outside it, wheel
 * turns, or keys pressed while focus is outside the toolbar.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;
using QuaneniaSoftware.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.UI {

	/// <summary>
	/// Provides services for showing and hiding mini toolbars.
	/// </summary>
	public class MiniToolBarService {
		const double c_popupHeight = 44.0;
		/// <summary>
		/// Subtracted from the client Y so the placement rectangle starts 11 units above the given
		/// point.
		/// </summary>
		const double c_popupVerticalOffset = 11.0;
		const double c_popupWidth = 176.0;

		/// <summary>
		/// Serves as the fade distance once the mouse has entered the toolbar, and as the hide
		/// distance before that.
		/// </summary>
		const double c_proximityDistance = 44.0;

		/// <summary>
		/// Null when no popup is tracked; being weak, it does not keep a closed popup alive.
		/// </summary>
		private WeakReference	popupReference		 = null;
		/// <summary>
		/// Set once the mouse is inside the toolbar bounds; this widens the fade and hide distances
		/// in `UpdateOpacity`.
		/// </summary>
		private bool			hasMouseEntered		 = false;
		/// <summary>
		/// A baseline subtracted from measured distances, so a toolbar refreshed while the mouse is
		/// already some way off does not fade at once.
		/// </summary>
		private double			distanceOffset		 = 0.0;
		private static MiniToolBarService	current = null;
	

		/// <summary>
		/// Gets a reference to the shared instance of this class.
		/// </summary>
		internal static MiniToolBarService Current {
			get {
				if (current == null)
					current = new MiniToolBarService();
				return current;
			}
		}

		/// <summary>
		/// Returns the larger of the horizontal and vertical gaps between the point and the
		/// toolbar's local bounds, or 0 when the point is inside. For example, bounds of 100x40 and
		/// point (120, 50) give gaps of 20 and 10, so the result is 20. A point inside also sets
		/// `hasMouseEntered` and clears the offset.
		/// </summary>
		private double GetDistance(MiniToolBar toolBar, Point point) {
			Rect bounds = new Rect(new Point(0, 0), toolBar.RenderSize);
			double horizontalDistance = 0.0;
			double verticalDistance = 0.0;
			if (bounds.Contains(point)) {
				this.hasMouseEntered = true;
				this.distanceOffset = 0.0;
			} else {
				if (point.X < bounds.Left)
					horizontalDistance = bounds.Left - point.X;
				if (point.X >= bounds.Right)
					horizontalDistance = point.X - bounds.Right;
				if (point.Y < bounds.Top)
					verticalDistance = bounds.Top - point.Y;
				if (point.Y >= bounds.Bottom)
					verticalDistance = point.Y - bounds.Bottom;
			}
			return Math.Max(horizontalDistance, verticalDistance);
		}

		/// <summary>
		/// Detaches the toolbar from its container so it can later be parented elsewhere, then
		/// resets all state. A dead reference is simply cleared.
		/// </summary>
		private void ClosePopup() {
			if (popupReference == null)
				return;
			if (popupReference.IsAlive) {
				Popup popup = (Popup)popupReference.Target;
				popup.IsOpen = false;
				((ContentControl)popup.Child).Content = null;
				popupReference = null;
				this.hasMouseEntered = false;
				this.distanceOffset = 0;
			} else {
				popupReference = null;
			}
		}

		/// <summary>
		/// Tests the element's ancestors for a `MiniToolBar`. When `searchPopups` is set and none
		/// is found, it moves to the `Popup` that owns the element's visual root, recognised by the
		/// type name `PopupRoot`, and tries again. It returns false at any root that is not a popup
		/// root.
		/// </summary>
		internal static bool IsWithinMiniToolBar(DependencyObject element, bool searchPopups) {
			while (element != null) {
				if (VisualTreeHelperExtended.GetCurrentOrAncestor(element, typeof(MiniToolBar)) != null)
					return true;
				if (!searchPopups)
					return false;
				DependencyObject root = VisualTreeHelperExtended.GetRoot(element);
				if (root == null)
					return false;
				if (root.GetType().Name != "PopupRoot")
					return false;
				// Continuing from the owning popup detects nested popups that were opened from
				// inside the toolbar.
				element = ((FrameworkElement)root).Parent as Popup;
			}
			return false;
		}

		/// <summary>
		/// Takes the current mouse distance as the new baseline and restores full opacity, so later
		/// moves are measured relative to this point.
		/// </summary>
		internal void UpdateDistanceOffset() {
			if (popupReference != null) {
				if (popupReference.IsAlive) {
					Popup popup = (Popup)popupReference.Target;
					MiniToolBar toolBar = (MiniToolBar)((ContentControl)popup.Child).Content;
					this.distanceOffset = this.GetDistance(toolBar, Mouse.GetPosition(toolBar));
					toolBar.Opacity = 1.0;
				}
			}
		}

		internal void ProcessKeyDown(KeyEventArgs e) {
			if (e.Handled)
				return;
			if (popupReference == null)
				return;
			if (!popupReference.IsAlive)
				return;
			Popup popup = (Popup)popupReference.Target;
			MiniToolBar toolBar = (MiniToolBar)((ContentControl)popup.Child).Content;
			// Escape closes the toolbar only when `PopupControlService` reports no topmost popup
			// anchor. Any other key closes it unless keyboard focus is inside the toolbar.
			if ((e.Key == Key.Escape) && (PopupControlService.Current.TopmostPopupAnchor == null)) {
				this.ClosePopup();
				e.Handled = true;
			} else {
				if (toolBar.IsKeyboardFocusWithin)
					return;
				this.ClosePopup();
			}
		}

		internal void ProcessMouseDown(MouseButtonEventArgs e) {
			if (e.Handled)
				return;
			if (popupReference == null)
				return;
			if (!popupReference.IsAlive)
				return;
			// Clicks on the toolbar, or in popups nested under it, leave it open.
			if (MiniToolBarService.IsWithinMiniToolBar(Mouse.DirectlyOver as DependencyObject, true))
				return;
			this.ClosePopup();
		}

		internal void ProcessMouseMove(MouseEventArgs e) {
			if (!e.Handled) {
				if (popupReference != null) {
					if (popupReference.IsAlive) {
						Popup popup = (Popup)popupReference.Target;
						MiniToolBar toolBar = (MiniToolBar)((ContentControl)popup.Child).Content;
						this.UpdateOpacity(toolBar, e.GetPosition(toolBar));
					}
				}
			}
		}

		internal void UpdateOpacity(MiniToolBar toolBar, Point point) {
			// Before the mouse enters, fading starts past 11 and the toolbar hides past 44; after
			// it enters, these become 44 and 176. With `InitialOpacity` 0.5 and no entry yet,
			// distance 5.5 gives 0.5 + (11-5.5)/11*0.5 = 0.75, distance 20 gives 0, and distance
			// 50 closes the popup.
			double distance = Math.Max(0.0, this.GetDistance(toolBar, point) - this.distanceOffset);
			double fadeDistance = (hasMouseEntered ? c_proximityDistance : 11.0);
			double hideDistance = (hasMouseEntered ? 176.0 : c_proximityDistance);
			// A zero distance (inside the toolbar or within the offset) or keyboard focus inside
			// the toolbar keeps it fully opaque.
			if ((distance > 0.0) && (!toolBar.IsKeyboardFocusWithin)) {
				if (distance > hideDistance)
					this.ClosePopup();
				else if (distance > fadeDistance)
					toolBar.Opacity = 0.0;
				else
					toolBar.Opacity = toolBar.InitialOpacity + (fadeDistance - distance) / fadeDistance * (1.0 - toolBar.InitialOpacity);
			} else {
				if (toolBar.Opacity != 1.0)
					toolBar.Opacity = 1.0;
			}
		}

		/// <summary>
		/// Any wheel turn while a popup is alive closes it and marks the event handled.
		/// </summary>
		internal void ProcessMouseWheel(MouseWheelEventArgs e) {
			if (!e.Handled) {
				if (popupReference != null) {
					if (popupReference.IsAlive) {
						this.ClosePopup();
						e.Handled = true;
					}
				}
			}
		}

		private void ShowCore(MiniToolBar toolBar, UIElement placementTarget, Point clientLocation) {
			// Closing first keeps only one popup tracked.
			MiniToolBarService.Hide();
			if (BrowserInteropHelper.IsBrowserHosted)
				throw new NotSupportedException();
			Popup popup = new Popup();
			popup.AllowsTransparency = true;
			popup.Placement = PlacementMode.Top;
			popup.PlacementTarget = placementTarget;
			// The 22-high rectangle spans 11 units above and below the client point, and
			// `PlacementMode.Top` puts the popup above that band.
			popup.PlacementRectangle = new Rect(clientLocation.X, clientLocation.Y - c_popupVerticalOffset, 0.0, 22.0);
			ContentControl container = new ContentControl();
			container.Content = toolBar;
			popup.Child = container;
			this.popupReference = new WeakReference(popup);
			this.hasMouseEntered = false;
			this.distanceOffset = 0.0;
			// The toolbar starts at `InitialOpacity`; mouse moves toward it raise the opacity.
			toolBar.Opacity = toolBar.InitialOpacity;
			popup.IsOpen = true;
		}

		internal static void PrepareContextMenu(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.ContextMenu contextMenu) {
			MiniToolBarService.Hide();
			MiniToolBar toolBar = contextMenu.MiniToolBar;
			if (toolBar == null)
				return;
			if (BrowserInteropHelper.IsBrowserHosted)
				return;
			// Shift+F10 or opening from code suppresses the toolbar, clears the offset and removes
			// any toolbar left as additional content.
			bool suppressToolBar = ((Keyboard.Modifiers == ModifierKeys.Shift) && Keyboard.IsKeyDown(Key.F10)) ||
				contextMenu.IsOpeningFromCode;
			if (suppressToolBar) {
				contextMenu.VerticalOffset = 0;
				if (contextMenu.AdditionalContent is MiniToolBar)
					contextMenu.AdditionalContent = null;
				return;
			}
			// A transparent Border of the toolbar's last rendered size briefly fills the
			// additional-content slot before the toolbar itself is placed there.
			Border placeholder = new Border();
			placeholder.Background = Brushes.Transparent;
			placeholder.Width = toolBar.RenderSize.Width;
			placeholder.Height = toolBar.RenderSize.Height;
			contextMenu.AdditionalContent = placeholder;
			Point mousePosition = Mouse.PrimaryDevice.GetPosition(contextMenu);
			// The toolbar goes above the menu when the mouse, adjusted by the current offset, lies
			// in the menu's upper half.
			bool isToolBarAbove = mousePosition.Y + contextMenu.VerticalOffset < contextMenu.ActualHeight / 2;
			toolBar.Width = Double.NaN;
			toolBar.Height = Double.NaN;
			toolBar.Opacity = 1.0;
			contextMenu.AdditionalContent = toolBar;
			contextMenu.IsAdditionalContentBelow = !isToolBarAbove;
			// Forces layout so `RenderSize` reflects the auto size set above before the offset is
			// computed. For example, a height of 30 gives an offset of -40 above or +40 below.
			toolBar.UpdateLayout();
			contextMenu.VerticalOffset = (isToolBarAbove ? -1 : 1) * (toolBar.RenderSize.Height + 10);
		}

		/// <summary>
		/// Keeps the toolbar at the same screen point while the context menu closes. A placeholder
		/// painted with a `VisualBrush` of the toolbar stands in for it inside the menu.
		/// `hasMouseEntered` starts true, so the wider fade and hide distances apply at once.
		/// </summary>
		internal void ConvertContextMenuToPopup(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.ContextMenu contextMenu) {
			MiniToolBar toolBar = contextMenu.MiniToolBar;
			if (toolBar == null)
				return;
			Point screenLocation = toolBar.PointToScreen(new Point(0, 0));
			Size toolBarSize = toolBar.RenderSize;
			Border placeholder = new Border();
			placeholder.IsHitTestVisible = false;
			placeholder.Width = toolBarSize.Width;
			placeholder.Height = toolBarSize.Height;
			placeholder.Background = new VisualBrush(toolBar);
			contextMenu.AdditionalContent = placeholder;
			Popup popup = new Popup();
			popup.AllowsTransparency = true;
			popup.Placement = PlacementMode.AbsolutePoint;
			popup.PlacementTarget = contextMenu.PlacementTarget;
			popup.PlacementRectangle = new Rect(screenLocation, new Size(0, 0));
			ContentControl container = new ContentControl();
			container.Content = toolBar;
			popup.Child = container;
			this.popupReference = new WeakReference(popup);
			this.hasMouseEntered = true;
			this.distanceOffset = 0;
			popup.IsOpen = true;
			contextMenu.IsOpen = false;
			contextMenu.IsHitTestVisible = true;
		}

		/// <summary>
		/// Gets a reference to the active mini toolbar.
		/// </summary>
		public static MiniToolBar ActiveMiniToolBar {
			// Uses `as` casts, so an unexpected popup child yields null rather than an exception.
			get {
				MiniToolBarService service = MiniToolBarService.Current;
				if (service.popupReference != null) {
					if (service.popupReference.IsAlive) {
						Popup popup = (Popup)service.popupReference.Target;
						ContentControl container = popup.Child as ContentControl;
						return (container != null ? container.Content as MiniToolBar : null);
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Hides the active mini toolbar.
		/// </summary>
		public static void Hide() {
			MiniToolBarService.Current.ClosePopup();
		}

		/// <summary>
		/// Notifies the mini toolbar service of the mouse's current position.
		/// </summary>
		/// <param name="point">The mouse position relative to the mini toolbar.</param>
		public static void NotifyMouseMove(Point point) {
			// Expects a point in the toolbar's own coordinates, as `UpdateOpacity` measures
			// against its local bounds.
			if (MiniToolBarService.Current.popupReference != null) {
				if (MiniToolBarService.Current.popupReference.IsAlive) {
					Popup popup = (Popup)MiniToolBarService.Current.popupReference.Target;
					MiniToolBar toolBar = (MiniToolBar)((ContentControl)popup.Child).Content;
					MiniToolBarService.Current.UpdateOpacity(toolBar, point);
				}
			}
		}

		/// <summary>
		/// Shows a mini toolbar within a popup, disappearing automatically if the mouse is moved away.
		/// </summary>
		/// <param name="toolBar">The toolbar to show.</param>
		/// <param name="placementTarget">The mini toolbar placement target.</param>
		/// <param name="clientLocation">The client location relative to the placement target.</param>
		public static void Show(MiniToolBar toolBar, UIElement placementTarget, Point clientLocation) {
			// Throws `NotSupportedException` when browser-hosted.
			MiniToolBarService.Current.ShowCore(toolBar, placementTarget, clientLocation);
		}

	}
}
