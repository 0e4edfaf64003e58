using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.UI {
	/// <summary>
	/// Shows the key tips of the ribbon controls and accesses a control when its keys are typed.
	/// </summary>
	public class KeyTipService {

		#region Attached Properties

		/// <summary>
		/// Identifies the CustomKeyTipPlacementCallback attached property.
		/// </summary>
		public static readonly DependencyProperty CustomKeyTipPlacementCallbackProperty = DependencyProperty.RegisterAttached("CustomKeyTipPlacementCallback", typeof(CustomKeyTipPlacementCallback), typeof(KeyTipService), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the IsKeyTipScope attached property.
		/// </summary>
		public static readonly DependencyProperty IsKeyTipScopeProperty = DependencyProperty.RegisterAttached("IsKeyTipScope", typeof(bool), typeof(KeyTipService), new FrameworkPropertyMetadata(false, null, CoerceIsKeyTipScope));

		/// <summary>
		/// Identifies the KeyTipAccessText attached property.
		/// </summary>
		public static readonly DependencyProperty KeyTipAccessTextProperty = DependencyProperty.RegisterAttached("KeyTipAccessText", typeof(string), typeof(KeyTipService), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Gets the method that places the key tip of an element.
		/// </summary>
		/// <param name="obj">The object to examine.</param>
		/// <returns>The placement method, or <see langword="null"/>.</returns>
		public static CustomKeyTipPlacementCallback GetCustomKeyTipPlacementCallback(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (CustomKeyTipPlacementCallback)obj.GetValue(CustomKeyTipPlacementCallbackProperty);
		}

		/// <summary>
		/// Sets the method that places the key tip of an element.
		/// </summary>
		/// <param name="obj">The object to change.</param>
		/// <param name="value">The value to set.</param>
		public static void SetCustomKeyTipPlacementCallback(DependencyObject obj, CustomKeyTipPlacementCallback value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(CustomKeyTipPlacementCallbackProperty, value);
		}

		/// <summary>
		/// Gets whether the element holds its own level of key tips, shown once its key tip is accessed.
		/// </summary>
		/// <param name="obj">The object to examine.</param>
		/// <returns><c>true</c> if the element is a key tip scope; otherwise, <c>false</c>.</returns>
		public static bool GetIsKeyTipScope(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (bool)obj.GetValue(IsKeyTipScopeProperty);
		}

		/// <summary>
		/// Sets whether the element holds its own level of key tips.
		/// </summary>
		/// <param name="obj">The object to change.</param>
		/// <param name="value">The value to set.</param>
		public static void SetIsKeyTipScope(DependencyObject obj, bool value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(IsKeyTipScopeProperty, value);
		}

		/// <summary>
		/// Gets the keys that access the element.
		/// </summary>
		/// <param name="obj">The object to examine.</param>
		/// <returns>The key tip text, or <see langword="null"/>.</returns>
		public static string GetKeyTipAccessText(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (string)obj.GetValue(KeyTipAccessTextProperty);
		}

		/// <summary>
		/// Sets the keys that access the element.
		/// </summary>
		/// <param name="obj">The object to change.</param>
		/// <param name="value">The value to set.</param>
		public static void SetKeyTipAccessText(DependencyObject obj, string value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(KeyTipAccessTextProperty, value);
		}

		private static object CoerceIsKeyTipScope(DependencyObject d, object baseValue) {
			// A collapsed popup control (a collapsed group) shows its items in its popup, one level down
			if ((d is IPopupControl) && (VariantSize.Collapsed.Equals(d.GetValue(RibbonControlService.VariantSizeProperty))))
				return true;
			return baseValue;
		}

		#endregion

		private static KeyTipService current;

		// The scopes whose key tips were shown, the current one last
		private readonly List<UIElement> scopes = new List<UIElement>();
		// The key tips shown now and their elements
		private readonly List<KeyValuePair<UIElement, Popup>> keyTips = new List<KeyValuePair<UIElement, Popup>>();
		private string typedText = string.Empty;
		private bool isHooked;

		/// <summary>
		/// Gets the service of the current thread's application.
		/// </summary>
		internal static KeyTipService Current {
			get {
				if (current == null)
					current = new KeyTipService();
				return current;
			}
		}

		/// <summary>
		/// Gets whether key tips are shown.
		/// </summary>
		internal bool IsActive {
			get { return this.scopes.Count > 0; }
		}

		/// <summary>
		/// Returns the top of a key tip placed on a row of a group.
		/// </summary>
		/// <param name="bounds">The bounds of the group, relative to the element that gets the key tip.</param>
		/// <param name="keyTipSize">The size of the key tip.</param>
		/// <param name="isCollapsed">Whether the group shows its items in its popup.</param>
		/// <param name="row">The row: 'A', 'B' and 'C' for the item rows from the top, 'D' for the label row at the bottom.</param>
		/// <returns>The top of the key tip, relative to the element that gets the key tip.</returns>
		public static double CalculateKeyTipTop(Rect bounds, Size keyTipSize, bool isCollapsed, char row) {
			var rowIndex = Math.Max(0, Math.Min(3, char.ToUpperInvariant(row) - 'A'));
			if (rowIndex == 3) {
				// The label row straddles the bottom edge, within a popup it stays inside
				return Math.Round(bounds.Bottom - (isCollapsed ? keyTipSize.Height : keyTipSize.Height / 2));
			}

			var rowHeight = Math.Max(0, bounds.Height - keyTipSize.Height) / 3;
			return Math.Round(bounds.Top + (rowIndex + 0.5) * rowHeight - keyTipSize.Height / 2);
		}

		/// <summary>
		/// Shows the key tips of the scope that holds the focused element of a ribbon.
		/// </summary>
		/// <param name="ribbon">The ribbon.</param>
		/// <param name="element">The focused element.</param>
		internal void ActivateKeyTipForFocusedElement(UIElement ribbon, UIElement element) {
			this.Deactivate();

			var scope = element;
			while ((scope != null) && (scope != ribbon) && (!GetIsKeyTipScope(scope)))
				scope = GetKeyTipParent(scope) as UIElement;

			this.scopes.Add(ribbon);
			if ((scope != null) && (scope != ribbon))
				this.scopes.Add(scope);

			this.Hook();
			this.ShowScopeKeyTipsLater();
		}

		/// <summary>
		/// Hides the key tips and leaves key tip mode.
		/// </summary>
		internal void Deactivate() {
			this.HideKeyTips();
			this.scopes.Clear();
			this.Unhook();
		}

		private void AccessKeyTip(UIElement element, string accessText) {
			this.HideKeyTips();

			element.RaiseEvent(new RoutedEventArgs(KeyTip.KeyTipAccessedEvent, element));

			// A template part (such as a group's dialog launcher) is accessed through the control it belongs to
			DependencyObject target = element;
			var frameworkElement = element as FrameworkElement;
			if ((frameworkElement != null) && (frameworkElement.TemplatedParent is IKeyTipControl))
				target = frameworkElement.TemplatedParent;

			var keyTipControl = target as IKeyTipControl;
			var isHandled = (keyTipControl != null) && keyTipControl.OnKeyTipAccessed(accessText);

			// A scope that was not handled shows its own key tips next
			var targetElement = target as UIElement;
			if ((!isHandled) && (targetElement != null) && (GetIsKeyTipScope(targetElement)) && (!this.scopes.Contains(targetElement))) {
				this.scopes.Add(targetElement);
				this.ShowScopeKeyTipsLater();
			}
			else
				this.Deactivate();
		}

		private void CollectKeyTipElements(UIElement scope, DependencyObject parent, HashSet<DependencyObject> visited, List<UIElement> elements) {
			var children = new List<object>();
			foreach (object child in LogicalTreeHelper.GetChildren(parent))
				children.Add(child);
			if ((parent is Visual) || (parent is System.Windows.Media.Media3D.Visual3D)) {
				for (var index = 0; index < VisualTreeHelper.GetChildrenCount(parent); index++)
					children.Add(VisualTreeHelper.GetChild(parent, index));
			}

			foreach (object child in children) {
				var childObject = child as DependencyObject;
				if ((childObject == null) || (!visited.Add(childObject)))
					continue;

				var element = childObject as UIElement;
				if ((element != null) && ((!element.IsVisible) || (!element.IsEnabled)))
					continue;

				if ((element != null) && (!string.IsNullOrEmpty(GetKeyTipAccessText(element))) && (this.GetScope(element) == scope))
					elements.Add(element);

				// Don't look into nested scopes
				if ((element == null) || (!GetIsKeyTipScope(element)))
					this.CollectKeyTipElements(scope, childObject, visited, elements);
			}
		}

		private static DependencyObject GetKeyTipParent(DependencyObject element) {
			DependencyObject parent = null;
			var frameworkElement = element as FrameworkElement;
			if (frameworkElement != null)
				parent = frameworkElement.Parent ?? frameworkElement.TemplatedParent;
			else {
				var frameworkContentElement = element as FrameworkContentElement;
				if (frameworkContentElement != null)
					parent = frameworkContentElement.Parent ?? frameworkContentElement.TemplatedParent;
			}
			if ((parent == null) && ((element is Visual) || (element is System.Windows.Media.Media3D.Visual3D)))
				parent = VisualTreeHelper.GetParent(element);
			return parent;
		}

		private UIElement GetScope(DependencyObject element) {
			for (var parent = GetKeyTipParent(element); parent != null; parent = GetKeyTipParent(parent)) {
				var parentElement = parent as UIElement;
				if ((parentElement != null) && ((GetIsKeyTipScope(parentElement)) || (this.scopes.Contains(parentElement))))
					return parentElement;
			}
			return null;
		}

		private void HideKeyTips() {
			foreach (var pair in this.keyTips)
				pair.Value.IsOpen = false;
			this.keyTips.Clear();
			this.typedText = string.Empty;
		}

		private void Hook() {
			if (this.isHooked)
				return;
			this.isHooked = true;
			InputManager.Current.PreProcessInput += this.OnPreProcessInput;
		}

		private void OnPreProcessInput(object sender, PreProcessInputEventArgs e) {
			if (!this.IsActive)
				return;

			var input = e.StagingItem.Input;
			if (input.RoutedEvent == Mouse.PreviewMouseDownEvent) {
				this.Deactivate();
				return;
			}

			if (input.RoutedEvent != Keyboard.PreviewKeyDownEvent)
				return;

			var keyEventArgs = (KeyEventArgs)input;
			var key = (keyEventArgs.Key == Key.System ? keyEventArgs.SystemKey : keyEventArgs.Key);
			if (key == Key.Escape) {
				// Go back one level
				this.scopes.RemoveAt(this.scopes.Count - 1);
				if (this.IsActive)
					this.ShowScopeKeyTips();
				else
					this.Deactivate();
				keyEventArgs.Handled = true;
				return;
			}

			char keyChar;
			if ((key >= Key.A) && (key <= Key.Z))
				keyChar = (char)('A' + (key - Key.A));
			else if ((key >= Key.D0) && (key <= Key.D9))
				keyChar = (char)('0' + (key - Key.D0));
			else if ((key >= Key.NumPad0) && (key <= Key.NumPad9))
				keyChar = (char)('0' + (key - Key.NumPad0));
			else {
				if ((key != Key.LeftAlt) && (key != Key.RightAlt) && (key != Key.LeftShift) && (key != Key.RightShift))
					this.Deactivate();
				return;
			}

			keyEventArgs.Handled = true;
			var text = this.typedText + keyChar;
			var hasMatch = false;
			foreach (var pair in this.keyTips.ToArray()) {
				var accessText = GetKeyTipAccessText(pair.Key);
				if (string.Equals(accessText, text, StringComparison.OrdinalIgnoreCase)) {
					this.AccessKeyTip(pair.Key, accessText);
					return;
				}
				var startsWith = accessText.StartsWith(text, StringComparison.OrdinalIgnoreCase);
				pair.Value.IsOpen = startsWith;
				hasMatch |= startsWith;
			}

			if (hasMatch)
				this.typedText = text;
			else {
				// No key tip starts with the typed keys: show them all again
				foreach (var pair in this.keyTips)
					pair.Value.IsOpen = true;
			}
		}

		private void ShowScopeKeyTips() {
			this.HideKeyTips();
			if (!this.IsActive)
				return;

			var scope = this.scopes[this.scopes.Count - 1];
			var elements = new List<UIElement>();
			this.CollectKeyTipElements(scope, scope, new HashSet<DependencyObject>(), elements);

			foreach (var element in elements) {
				// Initialize the key tip so that its default style applies before it is measured
				var keyTip = new KeyTip();
				keyTip.BeginInit();
				keyTip.AccessText = GetKeyTipAccessText(element);
				keyTip.EndInit();
				keyTip.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
				var keyTipSize = keyTip.DesiredSize;

				// By default the key tip is centered on the element's bottom edge
				var point = new Point(Math.Round((element.RenderSize.Width - keyTipSize.Width) / 2), Math.Round(element.RenderSize.Height - keyTipSize.Height / 2));
				var callback = GetCustomKeyTipPlacementCallback(element);
				if (callback != null)
					point = callback(keyTipSize, element, point);

				var popup = new Popup() {
					AllowsTransparency = true,
					Child = keyTip,
					HorizontalOffset = point.X,
					Placement = PlacementMode.Relative,
					PlacementTarget = element,
					VerticalOffset = point.Y,
				};
				popup.IsOpen = true;
				this.keyTips.Add(new KeyValuePair<UIElement, Popup>(element, popup));
			}

			if (this.keyTips.Count == 0)
				this.Deactivate();
		}

		private void ShowScopeKeyTipsLater() {
			// Wait until the popups that the access opened are laid out
			Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Loaded, new Action(() => {
				if (this.IsActive)
					this.ShowScopeKeyTips();
			}));
		}

		private void Unhook() {
			if (!this.isHooked)
				return;
			this.isHooked = false;
			InputManager.Current.PreProcessInput -= this.OnPreProcessInput;
		}

	}
}
