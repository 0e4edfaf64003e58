namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Windows;
	using System.Windows.Automation.Peers;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Markup;
	using System.Windows.Media;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Collections;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
	using QuaneniaSoftware.Windows.Controls.Ribbon.UI;
	using QuaneniaSoftware.Windows.Media;
	using WpfColor = System.Windows.Media.Color;
	using WpfColors = System.Windows.Media.Colors;

	/// <summary>
	/// Represents a top-level tab within a ribbon.
	/// </summary>
	[ContentProperty("Items")]
	[TemplatePart(Name = TextBlockPartName, Type = typeof(TextBlock))]
	public class Tab : ButtonBase {
		internal const int BigPadding = 12;                              // An amount of padding
		internal const int ExtendedPadding = 20;                         // An amount of padding
		internal const int StandardPadding = 4;                          // An amount of padding
		private const string TextBlockPartName = "PART_Label";           // Defines the name used for the Label TemplatePart

		private RibbonControlCollection<Group> groups;
		private double labelWidth;

		private static readonly DependencyPropertyKey IsContextualTabPropertyKey = DependencyProperty.RegisterReadOnly("IsContextualTab", typeof(bool), typeof(Tab), new FrameworkPropertyMetadata(false));
		private static readonly DependencyPropertyKey IsFirstTabInContextualTabGroupPropertyKey = DependencyProperty.RegisterReadOnly("IsFirstTabInContextualTabGroup", typeof(bool), typeof(Tab), new FrameworkPropertyMetadata(false));
		private static readonly DependencyPropertyKey IsLastTabInContextualTabGroupPropertyKey = DependencyProperty.RegisterReadOnly("IsLastTabInContextualTabGroup", typeof(bool), typeof(Tab), new FrameworkPropertyMetadata(false));
		private static readonly DependencyPropertyKey IsMouseOverTabPropertyKey = DependencyProperty.RegisterReadOnly("IsMouseOverTab", typeof(bool), typeof(Tab), new FrameworkPropertyMetadata(false));
		private static readonly DependencyPropertyKey IsTextTruncatedPropertyKey = DependencyProperty.RegisterReadOnly("IsTextTruncated", typeof(bool), typeof(Tab), new FrameworkPropertyMetadata(false));
		private static readonly DependencyPropertyKey IsTintedPropertyKey = DependencyProperty.RegisterReadOnly("IsTinted", typeof(bool), typeof(Tab), new FrameworkPropertyMetadata(false));
		private static readonly DependencyPropertyKey SeparatorOpacityPropertyKey = DependencyProperty.RegisterReadOnly("SeparatorOpacity", typeof(double), typeof(Tab), new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.AffectsRender));
		private static readonly DependencyPropertyKey TintedHoverBackgroundPropertyKey = DependencyProperty.RegisterReadOnly("TintedHoverBackground", typeof(Brush), typeof(Tab), new FrameworkPropertyMetadata((Brush)Brushes.Transparent));
		private static readonly DependencyPropertyKey TintedSelectedBackgroundPropertyKey = DependencyProperty.RegisterReadOnly("TintedSelectedBackground", typeof(Brush), typeof(Tab), new FrameworkPropertyMetadata((Brush)Brushes.Transparent));
		private static readonly DependencyPropertyKey TintedSelectedInnerBorderBrushPropertyKey = DependencyProperty.RegisterReadOnly("TintedSelectedInnerBorderBrush", typeof(Brush), typeof(Tab), new FrameworkPropertyMetadata((Brush)Brushes.Transparent));
		private static readonly DependencyPropertyKey TintedSelectedOuterBorderBrushPropertyKey = DependencyProperty.RegisterReadOnly("TintedSelectedOuterBorderBrush", typeof(Brush), typeof(Tab), new FrameworkPropertyMetadata((Brush)Brushes.Transparent));

		internal static readonly DependencyProperty GroupScrollOffsetProperty = DependencyProperty.Register("GroupScrollOffset", typeof(double), typeof(Tab), new FrameworkPropertyMetadata((double)0));
		/// <summary>
		/// Identifies the <see cref="Tab.IsContextualTab"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsContextualTabProperty = IsContextualTabPropertyKey.DependencyProperty;
		/// <summary>
		/// Identifies the <see cref="Tab.IsFirstTabInContextualTabGroup"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsFirstTabInContextualTabGroupProperty = IsFirstTabInContextualTabGroupPropertyKey.DependencyProperty;
		/// <summary>
		/// Identifies the <see cref="Tab.IsLastTabInContextualTabGroup"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsLastTabInContextualTabGroupProperty = IsLastTabInContextualTabGroupPropertyKey.DependencyProperty;
		/// <summary>
		/// Identifies the <see cref="Tab.IsMouseOverTab"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsMouseOverTabProperty = IsMouseOverTabPropertyKey.DependencyProperty;
		/// <summary>
		/// Identifies the <see cref="Tab.IsSelected"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool), typeof(Tab), new FrameworkPropertyMetadata(false, new System.Windows.PropertyChangedCallback(onIsSelectedChanged)));
		/// <summary>
		/// Identifies the <see cref="Tab.IsTextTruncated"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsTextTruncatedProperty = IsTextTruncatedPropertyKey.DependencyProperty;
		/// <summary>
		/// Identifies the <see cref="Tab.IsTinted"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsTintedProperty = IsTintedPropertyKey.DependencyProperty;
		/// <summary>
		/// Identifies the <see cref="Tab.SeparatorOpacity"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SeparatorOpacityProperty = SeparatorOpacityPropertyKey.DependencyProperty;
		/// <summary>
		/// Identifies the <see cref="Tab.TintColor"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TintColorProperty = DependencyProperty.Register("TintColor", typeof(WpfColor), typeof(Tab), new FrameworkPropertyMetadata(WpfColors.Transparent, new System.Windows.PropertyChangedCallback(onTintColorChanged)));
		/// <summary>
		/// Identifies the <see cref="Tab.TintedHoverBackground"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TintedHoverBackgroundProperty = TintedHoverBackgroundPropertyKey.DependencyProperty;
		/// <summary>
		/// Identifies the <see cref="Tab.TintedSelectedBackground"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TintedSelectedBackgroundProperty = TintedSelectedBackgroundPropertyKey.DependencyProperty;
		/// <summary>
		/// Identifies the <see cref="Tab.TintedSelectedInnerBorderBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TintedSelectedInnerBorderBrushProperty = TintedSelectedInnerBorderBrushPropertyKey.DependencyProperty;
		/// <summary>
		/// Identifies the <see cref="Tab.TintedSelectedOuterBorderBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TintedSelectedOuterBorderBrushProperty = TintedSelectedOuterBorderBrushPropertyKey.DependencyProperty;

		/// <summary>
		/// Initializes the <see cref="Tab"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static Tab() {
			LabelProperty.OverrideMetadata(typeof(Tab), new FrameworkPropertyMetadata(null, new System.Windows.PropertyChangedCallback(onLabelChanged)));
			ClickModeProperty.OverrideMetadata(typeof(Tab), new FrameworkPropertyMetadata(ClickMode.Press));
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(Tab), new FrameworkPropertyMetadata(typeof(Tab)));
			KeyboardNavigation.AcceptsReturnProperty.OverrideMetadata(typeof(Tab), new FrameworkPropertyMetadata(false));
			KeyTipService.CustomKeyTipPlacementCallbackProperty.OverrideMetadata(typeof(Tab), new FrameworkPropertyMetadata(new CustomKeyTipPlacementCallback(Tab.onCustomKeyTipPlacementCallback)));
			KeyTipService.IsKeyTipScopeProperty.OverrideMetadata(typeof(Tab), new FrameworkPropertyMetadata(true));
			UIElement.VisibilityProperty.OverrideMetadata(typeof(Tab), new FrameworkPropertyMetadata(Visibility.Visible, new System.Windows.PropertyChangedCallback(onVisibilityChanged)));

			// Register event handlers
			EventManager.RegisterClassHandler(typeof(Tab), AccessKeyManager.AccessKeyPressedEvent, new AccessKeyPressedEventHandler(RibbonControlService.accessKeyPressed));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Tab"/> class.
		/// </summary>
		public Tab() {
			if (DesignerProperties.GetIsInDesignMode(this)) this.Label = "Tab";
		}

		private static Point onCustomKeyTipPlacementCallback(System.Windows.Size targetSize, System.Windows.UIElement target, Point point) {
			var tab = (Tab)target;
			var tabLabel = tab.LabelControl;
			if (tabLabel != null) {
				// Align with label
				var tabLabelTransform = tabLabel.TransformToAncestor(target);
				var tabLabelPosition = tabLabelTransform.Transform(new Point(0, 0));
				return new Point(point.X, Math.Round(tabLabelPosition.Y + (tabLabel.FontFamily.Baseline * tabLabel.FontSize)));
			}

			return point;
		}

		/// <summary>
		/// Opens the popup of the ancestor ribbon if that ribbon is minimized and its popup is closed.
		/// </summary>
		private void openMinimizedPopup() {
			var ribbon = QuaneniaSoftware.Windows.Media.VisualTreeHelperExtended.GetAncestor(this, typeof(Ribbon)) as Ribbon;
			if (ribbon == null || !ribbon.IsMinimized || ribbon.IsMinimizedPopupOpen) return;

			ribbon.IsMinimizedPopupOpen = true;
		}

		/// <summary>
		/// Gets or sets the phase offset (0.0-1.0) used for scrolling a group.
		/// </summary>
		internal double GroupScrollOffset {
			get { return (double)this.GetValue(GroupScrollOffsetProperty); }
			set { this.SetValue(GroupScrollOffsetProperty, value); }
		}

		/// <summary>
		/// Gets an amount of width the tab can expand up to while keeping it's entire label visible.
		/// </summary>
		internal double IdealMaxWidth {
			get { return BigPadding + labelWidth + BigPadding + 1; } // The trailing 1 is for a separator
		}

		/// <summary>
		/// Gets or sets a value indicating whether the mouse is over the tab.
		/// </summary>
		internal bool IsMouseOverTab {
			get { return (bool)this.GetValue(IsMouseOverTabProperty); }
			set { this.SetValue(IsMouseOverTabPropertyKey, value); }
		}

		/// <summary>
		/// Gets the <see cref="TextBlock"/> used for the <see cref="Tab"/> label.
		/// </summary>
		private TextBlock LabelControl {
			get { return (TextBlock)this.GetTemplateChild(TextBlockPartName); }
		}

		internal double LabelMargin {
			get { return this.Padding.Left; }
			set { this.Padding = new Thickness(value, 0, value, 0); }
		}

		private static void onIsSelectedChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var instance = (Tab)sender;
			if (!instance.IsSelected) return;

			Ribbon ribbon = null;
			var tabStrip = System.Windows.Controls.ItemsControl.ItemsControlFromItemContainer(instance) as Primitives.TabStrip;
			if (tabStrip != null)
				ribbon = tabStrip.TemplatedParent as Ribbon;
			else if (instance.IsContextualTab) {
				// If the tab is a contextual tab, find the Ribbon though the ContextualTabGroup
				var contextualTabGroup = instance.Parent as ContextualTabGroup;
				if (contextualTabGroup != null)
					ribbon = contextualTabGroup.Parent as Ribbon;
			}
			else
				ribbon = instance.Parent as Ribbon;

			if (ribbon == null || ribbon.IsBindingTabs || !ribbon.ActiveTabs.Contains(instance)) return;

			// Sync the Tab with the Ribbon's SelectedTab
			if (ribbon.SelectedTab != instance)
				ribbon.SelectedTab = instance;
		}

		private static void onLabelChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var instance = (Tab)sender;
			if (!instance.IsVisible) return;

			var tabStrip = System.Windows.Controls.ItemsControl.ItemsControlFromItemContainer(instance) as Primitives.TabStrip;
			if (tabStrip != null) {
				tabStrip.InvalidateMeasure();
				tabStrip.UpdateLayout();

				var ribbon = tabStrip.TemplatedParent as Ribbon;
				if (ribbon != null)
					ribbon.UpdateTabSizes(true);
			}
		}

		private static void onTintColorChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var instance = (Tab)sender;
			if (instance.TintColor.A == 0) {
				instance.TintedSelectedBackground = Brushes.Transparent;
				instance.TintedSelectedOuterBorderBrush = Brushes.Transparent;
				instance.TintedSelectedInnerBorderBrush = Brushes.Transparent;
				instance.TintedHoverBackground = Brushes.Transparent;
				instance.IsTinted = false;
				return;
			}

			instance.TintedSelectedBackground = new LinearGradientBrush(
				new GradientStopCollection(new GradientStop[] {
				new GradientStop(instance.TintColor, 0.06),
				new GradientStop(WpfColors.Transparent, 0.11),
				new GradientStop(instance.TintColor, 0.12),
				new GradientStop(WpfColors.Transparent, 3d),
		}), 90d) { Opacity = 0.45 };
			instance.TintedSelectedOuterBorderBrush = new SolidColorBrush(instance.TintColor) { Opacity = 0.5 };
			instance.TintedSelectedInnerBorderBrush = new SolidColorBrush(instance.TintColor) { Opacity = 0.2 };
			instance.TintedHoverBackground = new RadialGradientBrush(
				new GradientStopCollection(new GradientStop[] {
				new GradientStop(WpfColors.Transparent, 0.2),
				new GradientStop(instance.TintColor, 1d),
		})) { Opacity = 0.3, Center = new Point(0.5, 0.2), GradientOrigin = new Point(0.5, 0.2), RadiusX = 0.8, RadiusY = 0.8 };

			instance.IsTinted = true;
		}

		private static void onVisibilityChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var instance = (Tab)sender;

			var tabStrip = System.Windows.Controls.ItemsControl.ItemsControlFromItemContainer(instance) as Primitives.TabStrip;
			Ribbon ribbon = null;
			if (tabStrip == null)
				ribbon = instance.Parent as Ribbon;
			else
				ribbon = tabStrip.TemplatedParent as Ribbon;
			// A contextual tab's container owner is its ContextualTabGroup: find the Ribbon through it
			if ((ribbon == null) && (instance.Parent is ContextualTabGroup))
				ribbon = ((ContextualTabGroup)instance.Parent).Parent as Ribbon;
			if (ribbon != null)
				ribbon.InvalidateMinimizedTabStrip();
		}

		/// <summary>
		/// Gets the max width before resizing should occur in a resizing group container.
		/// </summary>
		internal double ResizeMaxWidth {
			get {
				// Calculate the max resize width (include a little padding on the right below and in the Tab)
				var contextualTabGroup = this.Parent as ContextualTabGroup;
				return IdealMaxWidth + (contextualTabGroup != null ? contextualTabGroup.TabAdditionalPadding : 0);
			}
		}

		/// <summary>
		/// Gets an amount of width the tab can expand up to before it will just start shifting content to the right.
		/// </summary>
		internal double ResizeMaxWidthMinPadding {
			get { return StandardPadding + labelWidth + StandardPadding + 1; } // The trailing 1 is for a separator
		}

		/// <summary>
		/// Provides an amount of width the tab can shrink up to before it starts resizing smaller.
		/// </summary>
		internal double ResizeMinWidth {
			get { return StandardPadding + Math.Min(ExtendedPadding, labelWidth) + StandardPadding + 1; } // The trailing 1 is for a separator
		}

		/// <summary>
		/// Gets a value indicating whether the tab is a contextual tab.
		/// </summary>
		/// <value>
		/// <c>true</c> if the tab is a contextual tab; otherwise, <c>false</c>.
		/// </value>
		public bool IsContextualTab {
			get { return (bool)this.GetValue(IsContextualTabProperty); }
			internal set { this.SetValue(IsContextualTabPropertyKey, value); }
		}

		/// <summary>
		/// Gets a value indicating whether the tab is the first tab in a group of contextual tabs.
		/// </summary>
		/// <value>
		/// <c>true</c> if the tab is the first tab in a group of contextual tabs; otherwise, <c>false</c>.
		/// </value>
		public bool IsFirstTabInContextualTabGroup {
			get { return (bool)this.GetValue(IsFirstTabInContextualTabGroupProperty); }
			internal set { this.SetValue(IsFirstTabInContextualTabGroupPropertyKey, value); }
		}

		/// <summary>
		/// Gets a value indicating whether the tab is the last tab in a group of contextual tabs.
		/// </summary>
		/// <value>
		/// <c>true</c> if the tab is the last tab in a group of contextual tabs; otherwise, <c>false</c>.
		/// </value>
		public bool IsLastTabInContextualTabGroup {
			get { return (bool)this.GetValue(IsLastTabInContextualTabGroupProperty); }
			internal set { this.SetValue(IsLastTabInContextualTabGroupPropertyKey, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the tab is selected.
		/// </summary>
		/// <value>
		/// <c>true</c> if the tab is selected; otherwise, <c>false</c>.
		/// </value>
		public bool IsSelected {
			get { return (bool)this.GetValue(IsSelectedProperty); }
			set { this.SetValue(IsSelectedProperty, value); }
		}

		/// <summary>
		/// Gets a value indicating whether text is truncated.
		/// </summary>
		/// <value>
		/// <c>true</c> if text is truncated; otherwise, <c>false</c>.
		/// </value>
		public bool IsTextTruncated {
			get { return (bool)this.GetValue(IsTextTruncatedProperty); }
			private set { this.SetValue(IsTextTruncatedPropertyKey, value); }
		}

		/// <summary>
		/// Gets a value indicating whether the color of the tab is severed for tinting.
		/// </summary>
		/// <value>
		/// <c>true</c> if the color of the tab is severed for tinting; otherwise, <c>false</c>.
		/// </value>
		public bool IsTinted {
			get { return (bool)this.GetValue(IsTintedProperty); }
			private set { this.SetValue(IsTintedPropertyKey, value); }
		}

		/// <summary>
		/// Gets a collection of <see cref="Group"/> objects.
		/// </summary>
		public RibbonControlCollection<Group> Items {
			get {
				if (groups == null)
					groups = new RibbonControlCollection<Group>(this, ControlContext.RibbonTabGroup);
				return groups;
			}
		}

		/// <summary>
		/// Gets an enumerator of logical child elements.
		/// </summary>
		protected override IEnumerator LogicalChildren {
			get { return this.Items.GetEnumerator(); }
		}

		/// <summary>
		/// When implemented in a derived class, returns class-specific <see cref="T:System.Windows.Automation.Peers.AutomationPeer"/> subclass to return in the <see cref="M:System.Windows.Automation.Peers.AutomationPeer.GetAutomationPeer"/> method.
		/// </summary>
		/// <returns>
		/// The class-specific subclass of <see cref="T:System.Windows.Automation.Peers.AutomationPeer"/>.
		/// </returns>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new TabAutomationPeer(this);
		}

		/// <summary>
		/// Measures the child object and returns a <see cref="T:System.Windows.Size"/> representing the size needed to lay out the object.
		/// </summary>
		/// <param name="availableSize">The available size that parent object can give to the child. The child object can return any size from the method.</param>
		/// <returns>
		/// The desired <see cref="T:System.Windows.Size"/> of the child.
		/// </returns>
		protected override System.Windows.Size MeasureOverride(System.Windows.Size availableSize) {
			// Measure label string
			if (this.Label != null) {
				var typeface = new Typeface(this.FontFamily, this.FontStyle, this.FontWeight, this.FontStretch);
				var formattedText = new FormattedText(this.Label, CultureInfo.CurrentCulture, this.FlowDirection, typeface, this.FontSize, Brushes.Black);
				labelWidth = formattedText.Width;
			}
			else
				labelWidth = 0;

			return base.MeasureOverride(availableSize);
		}

		/// <summary>
		/// Called when an access key that is meant for this element is pressed.
		/// </summary>
		/// <param name="e">The <see cref="T:System.Windows.Input.AccessKeyEventArgs"/> that contains event data.</param>
		protected override void OnAccessKey(AccessKeyEventArgs e) {
			if (e.IsMultiple) {
				base.OnAccessKey(e);
				return;
			}

			if ((Keyboard.Modifiers & ModifierKeys.Alt) != ModifierKeys.Alt) return;

			this.Focus();       // Focus this Tab
			this.openMinimizedPopup();

			var ribbon = QuaneniaSoftware.Windows.Media.VisualTreeHelperExtended.GetAncestor(this, typeof(Ribbon)) as Ribbon;
			if (ribbon != null)
				KeyTipService.Current.ActivateKeyTipForFocusedElement(ribbon, this);
		}

		/// <summary>
		/// Called when the <see cref="E:System.Windows.Controls.Primitives.ButtonBase.Click"/> routed event is raised on this element. Implement this method to add class handling for this event.
		/// </summary>
		/// <param name="e">Event data for the event.</param>
		protected override void OnClick(ExecuteRoutedEventArgs e) {
			var ribbon = QuaneniaSoftware.Windows.Media.VisualTreeHelperExtended.GetAncestor(this, typeof(Ribbon)) as Ribbon;
			if (ribbon != null && !ribbon.IsSelectingTab && ribbon.SelectedTab != this) {
				var wasKeyboardFocused = (ribbon.SelectedTab != null && ribbon.SelectedTab.IsKeyboardFocused);
				ribbon.SelectedTab = this;

				if (wasKeyboardFocused && e.Reason == ExecuteReason.Mouse)
					Ribbon.backupTabHostFocusedElement(this, false);
			}
			base.OnClick(e);
		}

		/// <summary>
		/// Called when the <see cref="P:System.Windows.Controls.Primitives.ToggleButton.IsKeyboardFocused"/> property changes on this element.
		/// </summary>
		/// <param name="e">The event data for <see cref="E:System.Windows.UIElement.IsKeyboardFocusedChanged"/>.</param>
		protected override void OnIsKeyboardFocusedChanged(DependencyPropertyChangedEventArgs e) {
			base.OnIsKeyboardFocusedChanged(e);

			// If gaining keyboard focus, select the tab
			if (!IsKeyboardFocused) return;
			var ribbon = QuaneniaSoftware.Windows.Media.VisualTreeHelperExtended.GetAncestor(this, typeof(Ribbon)) as Ribbon;
			if (ribbon != null) {
				if (!ribbon.IsSelectingTab) {
					if (ribbon.SelectedTab != this)
						ribbon.SelectedTab = this;
				}
			}
		}

		/// <summary>
		/// Called when a key tip associated with the element is accessed.
		/// </summary>
		protected override bool OnKeyTipAccessed(string keyTipAccessText) {
			this.Focus();       // Focus this Tab
			this.openMinimizedPopup();
			return false;
		}

		/// <summary>
		/// Called before the <see cref="E:System.Windows.UIElement.MouseLeave"/> event occurs.
		/// </summary>
		/// <param name="e">The event data for the event.</param>
		protected override void OnMouseLeave(MouseEventArgs e) {
			if (this.IsMouseOverTab)
				this.IsMouseOverTab = false;

			base.OnMouseLeave(e);
		}

		/// <summary>
		/// Called before the <see cref="E:System.Windows.UIElement.MouseLeftButtonDown"/> event occurs.
		/// </summary>
		/// <param name="e">The event data for the event.</param>
		/// <remarks>
		/// When the mouse is over the tab and the left mouse button is pressed, the click event is raised and handled.
		/// </remarks>
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e) {
			if (this.IsMouseOverTab) {
				this.RaiseClickEvent(new ExecuteRoutedEventArgs(ExecuteReason.Mouse));
				e.Handled = true;
			}
		}

		/// <summary>
		/// Called before the <see cref="E:System.Windows.UIElement.MouseMove"/> event occurs.
		/// </summary>
		/// <param name="e">The event data for the event.</param>
		protected override void OnMouseMove(MouseEventArgs e) {
			var restoreBounds = new Rect(new Point(), this.RenderSize);
			if (IsMouseOverTab != restoreBounds.Contains(e.GetPosition(this)))    // Detect the mouse exiting the tab (or else IsMouseOverTab never becomes false)
				this.IsMouseOverTab = !this.IsMouseOverTab;
			base.OnMouseMove(e);
		}

		/// <summary>
		/// Called when the size of this element changes.
		/// </summary>
		/// <param name="sizeInfo">Information about the element's size.</param>
		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo) {
			base.OnRenderSizeChanged(sizeInfo);

			// Set IsTextTruncated
			this.IsTextTruncated = this.ActualWidth < this.ResizeMaxWidthMinPadding;
		}

		/// <summary>
		/// Gets the separator's opacity.
		/// </summary>
		public double SeparatorOpacity {
			get { return (double)this.GetValue(SeparatorOpacityProperty); }
			internal set { this.SetValue(SeparatorOpacityPropertyKey, value); }
		}
		
		/// <summary>
		/// Gets or sets the tint color.
		/// </summary>
		public WpfColor TintColor {
			get { return (WpfColor)this.GetValue(TintColorProperty); }
			set { this.SetValue(TintColorProperty, value); }
		}

		/// <summary>
		/// Gets the tint hover background.
		/// </summary>
		public Brush TintedHoverBackground {
			get { return (Brush)this.GetValue(TintedHoverBackgroundProperty); }
			private set { this.SetValue(TintedHoverBackgroundPropertyKey, value); }
		}

		/// <summary>
		/// Gets the tint selected background.
		/// </summary>
		public Brush TintedSelectedBackground {
			get { return (Brush)this.GetValue(TintedSelectedBackgroundProperty); }
			private set { this.SetValue(TintedSelectedBackgroundPropertyKey, value); }
		}

		/// <summary>
		/// Gets the tint selected inner border's brush.
		/// </summary>
		public Brush TintedSelectedInnerBorderBrush {
			get { return (Brush)this.GetValue(TintedSelectedInnerBorderBrushProperty); }
			private set { this.SetValue(TintedSelectedInnerBorderBrushPropertyKey, value); }
		}

		/// <summary>
		/// Gets the tint selected outer border's brush.
		/// </summary>
		public Brush TintedSelectedOuterBorderBrush {
			get { return (Brush)this.GetValue(TintedSelectedOuterBorderBrushProperty); }
			private set { this.SetValue(TintedSelectedOuterBorderBrushPropertyKey, value); }
		}
	}
}
