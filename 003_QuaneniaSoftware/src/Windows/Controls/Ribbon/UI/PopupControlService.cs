using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.UI {
	/// <summary>
	/// Opens and closes the popups of the ribbon controls and routes application input to the ribbon services.
	/// </summary>
	public class PopupControlService {

		#region Routed Events

		/// <summary>
		/// Identifies the PopupClosed routed event.
		/// </summary>
		public static readonly RoutedEvent PopupClosedEvent = EventManager.RegisterRoutedEvent("PopupClosed", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(PopupControlService));

		/// <summary>
		/// Identifies the PopupOpened routed event.
		/// </summary>
		public static readonly RoutedEvent PopupOpenedEvent = EventManager.RegisterRoutedEvent("PopupOpened", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(PopupControlService));

		/// <summary>
		/// Identifies the PopupOpening routed event.
		/// </summary>
		public static readonly RoutedEvent PopupOpeningEvent = EventManager.RegisterRoutedEvent("PopupOpening", RoutingStrategy.Bubble, typeof(EventHandler<CancelRoutedEventArgs>), typeof(PopupControlService));

		#endregion

		#region Attached Property IsPopupOpen

		/// <summary>
		/// Identifies the IsPopupOpen attached property.
		/// </summary>
		public static readonly DependencyProperty IsPopupOpenProperty = DependencyProperty.RegisterAttached("IsPopupOpen", typeof(bool), typeof(PopupControlService),
			new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsPopupOpenChanged));

		/// <summary>
		/// Gets whether the popup of the control is open.
		/// </summary>
		/// <param name="obj">The object to examine.</param>
		/// <returns><c>true</c> if the popup is open; otherwise, <c>false</c>.</returns>
		public static bool GetIsPopupOpen(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (bool)obj.GetValue(IsPopupOpenProperty);
		}

		/// <summary>
		/// Sets whether the popup of the control is open.
		/// </summary>
		/// <param name="obj">The object to change.</param>
		/// <param name="value">The value to set.</param>
		public static void SetIsPopupOpen(DependencyObject obj, bool value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(IsPopupOpenProperty, value);
		}

		private static void OnIsPopupOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			var control = d as IPopupControl;
			if (control == null)
				return;

			if ((bool)e.NewValue)
				Current.OpenPopup(control);
			else
				Current.ClosePopup(control, PopupCloseReason.Programmatic);
		}

		#endregion

		private static PopupControlService current;

		// The controls with an open popup, the topmost last
		private readonly List<IPopupControl> openPopupControls = new List<IPopupControl>();

		/// <summary>
		/// Initializes a new instance of the <see cref="PopupControlService"/> class.
		/// </summary>
		private PopupControlService() {
			InputManager.Current.PostProcessInput += this.OnPostProcessInput;
			if (Application.Current != null)
				Application.Current.Deactivated += this.OnApplicationDeactivated;
		}

		/// <summary>
		/// Gets the service of the current thread's application.
		/// </summary>
		internal static PopupControlService Current {
			get {
				if (current == null)
					current = new PopupControlService();
				return current;
			}
		}

		/// <summary>
		/// Gets the control whose popup is open on top of the others, or <see langword="null"/> if no popup is open.
		/// </summary>
		internal UIElement TopmostPopupAnchor {
			get {
				if (this.openPopupControls.Count == 0)
					return null;
				return this.openPopupControls[this.openPopupControls.Count - 1] as UIElement;
			}
		}

		/// <summary>
		/// Starts the service, so that it watches the application's input.
		/// </summary>
		internal static void Initialize() {
			var service = Current;
		}

		/// <summary>
		/// Returns the control whose open popup holds the specified element.
		/// </summary>
		/// <param name="element">The element to examine.</param>
		/// <returns>The owner of the open popup that holds the element, or <see langword="null"/>.</returns>
		internal static DependencyObject GetEffectiveOpenPopupOwnerForChild(DependencyObject element) {
			Popup lastPopup = null;
			for (var current = GetUIParent(element); current != null; current = GetUIParent(current)) {
				var popup = current as Popup;
				if (popup != null)
					lastPopup = popup;

				var control = current as IPopupControl;
				if ((control != null) && (lastPopup != null) && (control.Popup == lastPopup) && (lastPopup.IsOpen))
					return current;
			}
			return null;
		}

		/// <summary>
		/// Closes the open popups that hold the specified element, the application menu included, after a command ran from it.
		/// </summary>
		/// <param name="element">The element whose command ran.</param>
		internal static void CloseOwningPopups(DependencyObject element) {
			for (var owner = GetEffectiveOpenPopupOwnerForChild(element); owner != null; owner = GetEffectiveOpenPopupOwnerForChild(owner))
				Current.ClosePopup((IPopupControl)owner, PopupCloseReason.Unknown);

			// The application menu shows in a popup of the ribbon's template, open while IsBackstageOpen is set
			for (var current = element; current != null; current = GetUIParent(current)) {
				if (current is ApplicationMenu) {
					Ribbon.SetIsBackstageOpen(current, false);
					break;
				}
			}
		}

		/// <summary>
		/// Returns the nearest popup control that is or contains the specified element.
		/// </summary>
		/// <param name="element">The element to examine.</param>
		/// <returns>The <see cref="IPopupControl"/>, or <see langword="null"/>.</returns>
		internal static IPopupControl GetPopupControl(DependencyObject element) {
			for (var current = element; current != null; current = GetUIParent(current)) {
				var control = current as IPopupControl;
				if (control != null)
					return control;
			}
			return null;
		}

		// Returns the parent of an element, going from a popup's content to the popup
		private static DependencyObject GetUIParent(DependencyObject element) {
			var popupChild = element as FrameworkElement;
			if ((popupChild != null) && (popupChild.Parent is Popup))
				return popupChild.Parent;

			DependencyObject parent = null;
			if ((element is Visual) || (element is Visual3D))
				parent = VisualTreeHelper.GetParent(element);
			if (parent == null) {
				var frameworkElement = element as FrameworkElement;
				if (frameworkElement != null)
					parent = frameworkElement.Parent;
				else {
					var frameworkContentElement = element as FrameworkContentElement;
					if (frameworkContentElement != null)
						parent = frameworkContentElement.Parent;
				}
			}
			if (parent == null) {
				var popup = element as Popup;
				if (popup != null)
					parent = popup.PlacementTarget;
			}
			return parent;
		}

		private static bool IsWithin(DependencyObject element, DependencyObject ancestor) {
			for (var current = element; current != null; current = GetUIParent(current)) {
				if (current == ancestor)
					return true;
			}
			return false;
		}

		private void OpenPopup(IPopupControl control) {
			var element = (DependencyObject)control;
			if (this.openPopupControls.Contains(control))
				return;

			// Let the control and its handlers cancel
			if (!control.OnPopupOpening()) {
				element.SetCurrentValue(IsPopupOpenProperty, false);
				return;
			}

			// Close the open popups that do not hold this control
			for (var index = this.openPopupControls.Count - 1; index >= 0; index--) {
				if (index >= this.openPopupControls.Count)
					continue;
				var openControl = this.openPopupControls[index];
				if (!IsWithin(element, (DependencyObject)openControl))
					this.ClosePopup(openControl, PopupCloseReason.Unknown);
			}

			this.openPopupControls.Add(control);
			control.PopupCloseReason = PopupCloseReason.Unknown;
			control.IsHookingMouseDown = true;

			var resizeThumb = control.ResizeThumb;
			if (resizeThumb != null) {
				resizeThumb.DragStarted += this.OnResizeThumbDragStarted;
				resizeThumb.DragDelta += this.OnResizeThumbDragDelta;
				resizeThumb.DragCompleted += this.OnResizeThumbDragCompleted;
			}

			var popup = control.Popup;
			if (popup != null) {
				popup.SetCurrentValue(Popup.IsOpenProperty, true);
				popup.Closed += this.OnPopupClosed;
			}

			control.OnPopupOpened();
		}

		private void ClosePopup(IPopupControl control, PopupCloseReason reason) {
			var element = (DependencyObject)control;
			var index = this.openPopupControls.IndexOf(control);
			if ((index < 0) || (control.IsPopupClosing))
				return;

			control.IsPopupClosing = true;
			try {
				// Close the popups opened from within this one first
				for (var childIndex = this.openPopupControls.Count - 1; childIndex > index; childIndex--) {
					if (childIndex < this.openPopupControls.Count)
						this.ClosePopup(this.openPopupControls[childIndex], reason);
				}

				this.openPopupControls.Remove(control);
				control.PopupCloseReason = reason;
				control.IsHookingMouseDown = false;

				var resizeThumb = control.ResizeThumb;
				if (resizeThumb != null) {
					resizeThumb.DragStarted -= this.OnResizeThumbDragStarted;
					resizeThumb.DragDelta -= this.OnResizeThumbDragDelta;
					resizeThumb.DragCompleted -= this.OnResizeThumbDragCompleted;
				}
				control.ResizeMode = false;

				var popup = control.Popup;
				if (popup != null) {
					popup.Closed -= this.OnPopupClosed;
					popup.SetCurrentValue(Popup.IsOpenProperty, false);
				}

				// Sync the property when the service itself closes the popup
				if ((bool)element.GetValue(IsPopupOpenProperty))
					element.SetCurrentValue(IsPopupOpenProperty, false);

				control.OnPopupClosed();
			}
			finally {
				control.IsPopupClosing = false;
			}

			MiniToolBarService.Current.UpdateDistanceOffset();
		}

		private void CloseAllPopups(PopupCloseReason reason) {
			if (this.openPopupControls.Count > 0)
				this.ClosePopup(this.openPopupControls[0], reason);
		}

		private void OnApplicationDeactivated(object sender, EventArgs e) {
			this.CloseAllPopups(PopupCloseReason.Deactivated);
		}

		private void OnPopupClosed(object sender, EventArgs e) {
			// The popup closed by itself (for instance through its StaysOpen property)
			foreach (var control in this.openPopupControls.ToArray()) {
				if (control.Popup == sender) {
					this.ClosePopup(control, PopupCloseReason.Unknown);
					break;
				}
			}
		}

		private void OnMouseDownOutside(MouseButtonEventArgs e) {
			var source = (e.OriginalSource as DependencyObject) ?? (Mouse.DirectlyOver as DependencyObject);

			// Close the popups, topmost first, until one holds the pressed element
			for (var index = this.openPopupControls.Count - 1; index >= 0; index--) {
				if (index >= this.openPopupControls.Count)
					continue;
				var control = this.openPopupControls[index];
				if ((!control.IsHookingMouseDown) || (control.ResizeMode) || (IsWithin(source, (DependencyObject)control)))
					break;
				this.ClosePopup(control, PopupCloseReason.ClickOutside);
			}
		}

		private void OnPostProcessInput(object sender, ProcessInputEventArgs e) {
			var input = e.StagingItem.Input;
			var routedEvent = input.RoutedEvent;

			if (routedEvent == Mouse.MouseMoveEvent) {
				var mouseEventArgs = (MouseEventArgs)input;
				ScreenTipService.Current.OnApplicationMouseMove(mouseEventArgs);
				MiniToolBarService.Current.ProcessMouseMove(mouseEventArgs);
			}
			else if (routedEvent == Mouse.PreviewMouseDownEvent) {
				var mouseButtonEventArgs = (MouseButtonEventArgs)input;
				if (mouseButtonEventArgs.ChangedButton != MouseButton.Left)
					ScreenTipService.Current.OnApplicationMouseSecondaryDown();
				MiniToolBarService.Current.ProcessMouseDown(mouseButtonEventArgs);
				this.OnMouseDownOutside(mouseButtonEventArgs);
			}
			else if (routedEvent == Mouse.PreviewMouseUpEvent) {
				ScreenTipService.Current.OnApplicationMouseUp();
			}
			else if (routedEvent == Mouse.PreviewMouseWheelEvent) {
				MiniToolBarService.Current.ProcessMouseWheel((MouseWheelEventArgs)input);
			}
			else if (routedEvent == Keyboard.PreviewKeyDownEvent) {
				ScreenTipService.Current.OnApplicationKeyboardEvent((KeyEventArgs)input);
			}
			else if (routedEvent == Keyboard.KeyDownEvent) {
				var keyEventArgs = (KeyEventArgs)input;
				MiniToolBarService.Current.ProcessKeyDown(keyEventArgs);

				// Escape closes the topmost popup
				if ((!keyEventArgs.Handled) && (keyEventArgs.Key == Key.Escape) && (this.openPopupControls.Count > 0)) {
					var control = this.openPopupControls[this.openPopupControls.Count - 1];
					this.ClosePopup(control, PopupCloseReason.Escape);
					keyEventArgs.Handled = true;

					var element = control as UIElement;
					if ((element != null) && (element.Focusable))
						element.Focus();
				}
			}
		}

		private void OnResizeThumbDragCompleted(object sender, DragCompletedEventArgs e) {
			var control = this.FindResizeThumbOwner(sender);
			if (control != null)
				control.ResizeMode = false;
		}

		private void OnResizeThumbDragDelta(object sender, DragDeltaEventArgs e) {
			var control = this.FindResizeThumbOwner(sender);
			if ((control == null) || (control.Popup == null))
				return;

			var child = control.Popup.Child as FrameworkElement;
			if (child == null)
				return;

			var width = (double.IsNaN(child.Width) ? child.ActualWidth : child.Width) + e.HorizontalChange;
			var height = (double.IsNaN(child.Height) ? child.ActualHeight : child.Height) + e.VerticalChange;
			child.Width = Math.Max(child.MinWidth, width);
			child.Height = Math.Max(child.MinHeight, height);
		}

		private void OnResizeThumbDragStarted(object sender, DragStartedEventArgs e) {
			var control = this.FindResizeThumbOwner(sender);
			if (control != null)
				control.ResizeMode = true;
		}

		private IPopupControl FindResizeThumbOwner(object thumb) {
			foreach (var control in this.openPopupControls) {
				if (control.ResizeThumb == thumb)
					return control;
			}
			return null;
		}

	}
}
