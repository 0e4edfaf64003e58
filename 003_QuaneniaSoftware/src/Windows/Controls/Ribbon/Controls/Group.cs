namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	using QuaneniaSoftware.Windows.Controls.Ribbon;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Collections;
	using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
	using QuaneniaSoftware.Windows.Controls.Ribbon.UI;
	using System;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Windows;
	using System.Windows.Automation.Peers;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Data;
	using System.Windows.Input;
	using System.Windows.Interop;

	/// <summary>
	/// Represents the group control.
	/// </summary>
	[TemplatePart(Name = DialogLauncherButtonTemplateName, Type = typeof(Button))]
	[TemplatePart(Name = PopupTemplateName, Type = typeof(Popup))]
	[TemplatePart(Name = ResizeGripTemplateName, Type = typeof(Thumb))]
	public class Group : Primitives.ItemsControlBase, ICommandSource, IPopupControl {

		// Constants
		private const string
			DialogLauncherButtonTemplateName = "PART_DialogLauncherButton",
			PopupTemplateName = "PART_Popup",
			ResizeGripTemplateName = "PART_ResizeGrip";

		// Flags

		[Flags()]
		private enum Flags {
			IgnoreLeftButtonDown = 1,
			IgnoreLeftButtonUp = 2,
			IsChangingVariantSize = 4,
			IsMeasuringVariants = 8,
			AreVariantsMeasured = 16,
			IsHookingMouseDown = 32,
			IsPopupClosing = 64,
			IsResizeMode = 128,
			HasItems = 256,
		}

		/// <summary>
		/// Holds a set of <see cref="Flags"/> values.
		/// </summary>
		private class FlagSet {
			private Flags value;

			internal bool HasFlag(Flags flag) => (this.value & flag) == flag;

			internal void SetFlag(Flags flag, bool set) {
				if (set) {
					this.value |= flag;
					return;
				}
				this.value &= ~flag;
			}
		}

		private FlagSet flags = new FlagSet();
		private PopupCloseReason popupCloseReason;
		private int columnCount;
		private double[][] variantWidths;

		/// <summary>
		/// Gets the collection of variants.
		/// </summary>
		/// <value>The collection of variants.</value>
		public GroupVariantCollection Variants { get; } = new GroupVariantCollection();

		/// <summary>
		/// Occurs when the value of the IsPopupOpen property changes.
		/// </summary>
		[Description("Occurs when the value of the IsPopupOpen property changes.")]
		public event RoutedEventHandler PopupClosed {
			add { this.AddHandler(PopupClosedEvent, value); }
			remove { this.RemoveHandler(PopupClosedEvent, value); }
		}

		/// <summary>
		/// Occurs when the value of the IsPopupOpen property changes.
		/// </summary>
		[Description("Occurs when the value of the IsPopupOpen property changes.")]
		public event RoutedEventHandler PopupOpened {
			add { this.AddHandler(PopupOpenedEvent, value); }
			remove { this.RemoveHandler(PopupOpenedEvent, value); }
		}

		/// <summary>
		/// Occurs before the value of the IsPopupOpen property changes.
		/// </summary>
		[Description("Occurs before the value of the IsPopupOpen property changes.")]
		public event EventHandler<QuaneniaSoftware.Windows.CancelRoutedEventArgs> PopupOpening {
			add { this.AddHandler(PopupOpeningEvent, value); }
			remove { this.RemoveHandler(PopupOpeningEvent, value); }
		}

		// Routed event handlers

		/// <summary>
		/// Identifies the PopupClosed event.
		/// </summary>
		public static readonly RoutedEvent PopupClosedEvent = QuaneniaSoftware.Windows.Controls.Ribbon.UI.PopupControlService.PopupClosedEvent.AddOwner(typeof(Group));

		/// <summary>
		/// Identifies the PopupOpened event.
		/// </summary>
		public static readonly RoutedEvent PopupOpenedEvent = QuaneniaSoftware.Windows.Controls.Ribbon.UI.PopupControlService.PopupOpenedEvent.AddOwner(typeof(Group));

		/// <summary>
		/// Identifies the PopupOpening event.
		/// </summary>
		public static readonly RoutedEvent PopupOpeningEvent = QuaneniaSoftware.Windows.Controls.Ribbon.UI.PopupControlService.PopupOpeningEvent.AddOwner(typeof(Group));

		// Property backing store fields
		private static readonly DependencyPropertyKey IsLabelCollapsiblePropertyKey = DependencyProperty.RegisterReadOnly(
"IsLabelCollapsible", typeof(bool), typeof(Group), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Identifies the DialogLauncherKeyTipAccessText dependency property.
		/// </summary>
		public static readonly DependencyProperty DialogLauncherKeyTipAccessTextProperty = DependencyProperty.Register(
			"DialogLauncherKeyTipAccessText", typeof(string), typeof(Group), new FrameworkPropertyMetadata(
				(PropertyChangedCallback)null
			)
		);

		/// <summary>
		/// Identifies the IsCollapsible dependency property.
		/// </summary>
		public static readonly DependencyProperty IsCollapsibleProperty =
			DependencyProperty.Register("IsCollapsible", typeof(bool), typeof(Group),
				new FrameworkPropertyMetadata(
					true
				)
			);

		/// <summary>
		/// Identifies the IsLabelCollapsible dependency property.
		/// </summary>
		public static readonly DependencyProperty IsLabelCollapsibleProperty = IsLabelCollapsiblePropertyKey.DependencyProperty;
	
		/// <summary>
		/// Identifies the IsPopupOpen dependency property.
		/// </summary>
		public static readonly DependencyProperty IsPopupOpenProperty =
			QuaneniaSoftware.Windows.Controls.Ribbon.UI.PopupControlService.IsPopupOpenProperty.AddOwner(typeof(Group),
				new FrameworkPropertyMetadata(
					false,
					FrameworkPropertyMetadataOptions.AffectsRender
				)
			);

		/// <summary>
		/// Initializes static members of the <see cref="Group"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static Group() {
			// Override dependency properties
			Control.IsTabStopProperty.OverrideMetadata(typeof(Group), new FrameworkPropertyMetadata(false));
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(Group), new FrameworkPropertyMetadata(typeof(Group)));
			Primitives.ItemsControlBase.VariantSizeProperty.OverrideMetadata(typeof(Group), new FrameworkPropertyMetadata(VariantSize.Large, new PropertyChangedCallback(OnVariantSizeChanged)));
			CloneService.CanCloneToQuickAccessToolBarProperty.OverrideMetadata(typeof(Group), new FrameworkPropertyMetadata(true));
			ScreenTipService.ScreenTipIsEnabledProperty.OverrideMetadata(typeof(Group), new FrameworkPropertyMetadata(false));
			UIElement.FocusableProperty.OverrideMetadata(typeof(Group), new FrameworkPropertyMetadata(false));
		}

		bool IPopupControl.IsHookingMouseDown {
			get => this.flags.HasFlag(Flags.IsHookingMouseDown);
			set => this.flags.SetFlag(Flags.IsHookingMouseDown, value);
		}

		bool IPopupControl.IsPopupClosing {
			get => this.flags.HasFlag(Flags.IsPopupClosing);
			set => this.flags.SetFlag(Flags.IsPopupClosing, value);
		}

		PopupCloseReason IPopupControl.PopupCloseReason {
			get => this.popupCloseReason;
			set => this.popupCloseReason = value;
		}

		void IPopupControl.OnPopupClosed() => this.OnPopupClosed();

		void IPopupControl.OnPopupOpened() => this.OnPopupOpened();

		bool IPopupControl.OnPopupOpening() => this.OnPopupOpening();

		Popup IPopupControl.Popup => this.GetTemplateChild(PopupTemplateName) as Popup;

		bool IPopupControl.ResizeMode {
			get => this.flags.HasFlag(Flags.IsResizeMode);
			set => this.flags.SetFlag(Flags.IsResizeMode, value);
		}

		Thumb IPopupControl.ResizeThumb => this.GetTemplateChild(ResizeGripTemplateName) as Thumb;

		private Button DialogLauncherButton => this.GetTemplateChild(DialogLauncherButtonTemplateName) as Button;

		private static Point CalculateKeyTipPosition(Size controlSize, UIElement control, Point position) {
			var button = (Primitives.ButtonBase)control;
			var group = button.TemplatedParent as Group;
			if (group == null)
				return position;

			System.Windows.Media.GeneralTransform visualToDescendant = null;
			if (group.VariantSize == VariantSize.Collapsed) {
				// A collapsed group shows its items in the popup
				var popup = ((IPopupControl)group).Popup;
				if ((popup != null) && (popup.Child != null))
					visualToDescendant = popup.Child.TransformToDescendant(button);
			}
			else
				visualToDescendant = group.TransformToDescendant(button);

			if (visualToDescendant == null)
				return position;

			var keyTipBounds = visualToDescendant.TransformBounds(new Rect(new Point(), group.RenderSize));
			var isCollapsed = (group.VariantSize == VariantSize.Collapsed);
			if ((!isCollapsed) && (BrowserInteropHelper.IsBrowserHosted))
				isCollapsed = group.IsOnMinimizedRibbonPopup;

			position.Y = KeyTipService.CalculateKeyTipTop(keyTipBounds, controlSize, isCollapsed, 'D');

			return position;
		}

		internal int CalculateVariantCount(VariantSize size) => this.variantWidths[(int)size].Length;

		internal GroupVariant CalculateVariantForWidth(int width) {
			// Get the sorted variants
			var sortedVariants = new GroupVariant[this.Variants.Count];
			this.Variants.CopyTo(sortedVariants, 0);
			Array.Sort(sortedVariants, new GroupVariant.GroupVariantComparer());

			var currentVariant = new GroupVariant();
			foreach (var variant in sortedVariants)
				if (variant.Priority <= width)
					currentVariant = variant;
				else
					break;

			return currentVariant;
		}

		internal double CalculateWidth(VariantSize size, int startIndex) {
			if (this.variantWidths == null)
				return 0;

			startIndex = Math.Min(startIndex, this.variantWidths[(int)size].Length - 1);

			var width = this.variantWidths[(int)size][startIndex];
			if (width.Equals(double.NaN)) {
				width = Math.Max(0, this.variantWidths[(int)VariantSize.Large][startIndex]);

				foreach (GroupVariant variant in this.Variants)
					if (variant.Size < size)
						continue;
					else
						width = Math.Max(0, Math.Min(width, this.variantWidths[(int)variant.Size][startIndex]));
			}

			return width;
		}

		private void DoArrange(bool suspendUpdateLayout) {
			flags.SetFlag(Flags.AreVariantsMeasured, false);

			var groupPresenter = ItemsControl.ItemsControlFromItemContainer(this) as GroupPresenter;
			groupPresenter?.UpdateClonesLayout(suspendUpdateLayout);
		}

		/// <summary>
		/// Gets a value indicating whether the size of this <see cref="Group"/> is changing.
		/// </summary>
		/// <value>
		/// <see langword="True"/> if this <see cref="Group"/> is changing size; otherwise, <see langword="false"/>.
		/// </value>
		internal bool IsChangingVariantSize => this.flags.HasFlag(Flags.IsChangingVariantSize);

		/// <summary>
		/// Gets a value indicating whether this Group is on an opened, minimized Ribbon.
		/// </summary>
		/// <value>
		/// <see langword="True"/> if the opened popup is on a minimized Ribbon; otherwise, <see langword="false"/>.
		/// </value>
		internal bool IsOnMinimizedRibbonPopup {
			get {
				if (PopupControlService.GetEffectiveOpenPopupOwnerForChild(this) is Ribbon ribbon)
					return ribbon.IsMinimized;

				return false;
			}
		}

		internal void MeasureVariants(bool useDefaultVariants) {
			if (this.flags.HasFlag(Flags.AreVariantsMeasured))
				return;

			this.flags.SetFlag(Flags.IsMeasuringVariants, true);

			try {
				// Remember the current state
				var oldSize = this.VariantSize;
				var oldColumnCount = this.columnCount;
				var oldIsLabelCollapsible = this.IsLabelCollapsible;

				// Calculate bounds for indexing into variantWidths
				int minIndex = 1;
				int maxIndex = 2;

				var galleries = new List<RibbonGallery>();
				foreach (var item in this.Items) {
					var gallery = item as RibbonGallery;
					if (gallery == null)
						continue;

					if ((gallery.MediumVariantColumnCount < gallery.LargeVariantColumnCount) || (gallery.CanAutoSize))
						galleries.Add(gallery);
				}

				foreach (var gallery in galleries) {
					if (gallery.MediumVariantColumnCount < gallery.LargeVariantColumnCount)
						minIndex = Math.Max(minIndex, gallery.LargeVariantColumnCount - gallery.MediumVariantColumnCount + 1);

					if (gallery.CanAutoSize)
						maxIndex = Math.Min(Math.Max(maxIndex, gallery.Items.Count - gallery.LargeVariantColumnCount + 2), 20);
				}

				// Create cache entries for all measures
				this.variantWidths = new double[4][];
				for (int i = 0; i < this.variantWidths.Length; i++) {
					this.variantWidths[i] = new double[(i == (int)VariantSize.Medium) ? minIndex : ((i == (int)VariantSize.Large) ? maxIndex : 1)];
					for (int j = 0; j < this.variantWidths[i].Length; j++)
						this.variantWidths[i][j] = double.NaN;
				}

				// Determine the variants to measure
				bool hasCollapsedVariant = false;
				var currentVariants = new QuaneniaSoftware.Windows.Controls.Ribbon.Collections.GroupVariantCollection();
				currentVariants.Add(new GroupVariant(0, VariantSize.Large));

				if (useDefaultVariants) {
					currentVariants.Add(new GroupVariant(0, VariantSize.Medium));
					currentVariants.Add(new GroupVariant(0, VariantSize.Small));
				} else {
					foreach (GroupVariant variant in this.Variants) {
						currentVariants.Add(variant);
						if (variant.Size == VariantSize.Collapsed)
							hasCollapsedVariant = true;
					}
				}

				if ((!hasCollapsedVariant) && (this.IsCollapsible))
					currentVariants.Add(new GroupVariant(0, VariantSize.Collapsed));

				// Apply variants
				foreach (GroupVariant variant in currentVariants) {
					double availableWidth;
					switch (variant.Size) {
						case VariantSize.Medium:
							variant.StepCount = minIndex;
							availableWidth = 20000;
							break;
						case VariantSize.Large:
							variant.StepCount = maxIndex;
							availableWidth = 30000;
							break;
						default:
							variant.StepCount = 1;
							availableWidth = 10000;
							break;
					}

					var widths = this.variantWidths[(int)variant.Size];

					// Measure the variant with its base column count
					this.OnGroupVariantChanged(variant.Size, 0, true);
					this.UpdateLayout();

					this.Measure(new Size(availableWidth, double.PositiveInfinity));
					widths[0] = this.DesiredSize.Width;

					int columnIndex = 1;
					if (variant.Size == VariantSize.Large) {
						this.OnGroupVariantChanged(variant.Size, columnIndex, false);
						this.UpdateLayout();

						this.Measure(new Size(availableWidth + 10000, double.PositiveInfinity));
						widths[columnIndex++] = this.DesiredSize.Width;
					}

					// Extrapolate the widths for the remaining column counts
					for (; columnIndex < variant.StepCount; columnIndex++) {
						widths[columnIndex] = widths[columnIndex - 1];

						foreach (var gallery in galleries) {
							if ((variant.Size == VariantSize.Large) && (gallery.Items.Count < gallery.LargeVariantColumnCount + columnIndex - 1))
								continue;

							widths[columnIndex] += gallery.ItemSize.Width;
						}
					}
				}

				this.flags.SetFlag(Flags.AreVariantsMeasured, true);

				// Restore the previous state
				this.IsLabelCollapsible = oldIsLabelCollapsible;
				this.OnGroupVariantChanged(oldSize, oldColumnCount, oldIsLabelCollapsible);

				this.UpdateLayout();
			} finally {
				this.flags.SetFlag(Flags.IsMeasuringVariants, false);
			}
		}

		private static void OnVariantSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			// On change coerce as well
			var group = (Group)d;
			group.CoerceValue(KeyTipService.IsKeyTipScopeProperty);
		}

		/// <summary>
		/// Called when conditions warrant for the item control binding.
		/// </summary>
		/// <param name="element">The <see cref="Primitives.IVariantControl"/> instance.</param>
		private void OnGroupItemControlForDataBinding(Primitives.IVariantControl element) {
			if ((element is RibbonGallery) ||
				(element is RowPanel) ||
				(element is StackPanel)) {
				BindingOperations.SetBinding((FrameworkElement)element, ControlBase.VariantSizeProperty, new Binding(nameof(VariantSize)) {
					Source = this,
					Converter = new VariantSizeConverter()
				});
			} else
				element.VariantSize = VariantSize.Large;
		}

		/// <summary>
		/// Called when this <see cref="Group"/> changes its size.
		/// </summary>
		/// <param name="size">The new <see cref="VariantSize"/>.</param>
		/// <param name="newColumnCount">The new number of columns for each gallery being displayed.</param>
		/// <param name="isLabelCollapsible">Whether the group's label should collapse into the group button.</param>
		internal void OnGroupVariantChanged(VariantSize size, int newColumnCount, bool isLabelCollapsible) {
			this.flags.SetFlag(Flags.IsChangingVariantSize, true);
			try {
				this.columnCount = newColumnCount;
				this.IsLabelCollapsible = isLabelCollapsible;

				// Set the new variant
				this.VariantSize = size;

				// Update galleries for maximum perceived space
				foreach (var item in this.Items) {
					var gallery = item as RibbonGallery;
					if (gallery == null)
						continue;

					switch (size) {
						case VariantSize.Small:
							gallery.ColumnCount = gallery.MediumVariantColumnCount;
							break;
						case VariantSize.Medium:
							gallery.ColumnCount = gallery.MediumVariantColumnCount + newColumnCount;
							break;
						case VariantSize.Large:
							gallery.ColumnCount = gallery.LargeVariantColumnCount + Math.Max(0, newColumnCount - 1);
							break;
					}
				}
			} finally {
				this.flags.SetFlag(Flags.IsChangingVariantSize, false);
			}
		}

		/// <summary>
		/// Gets the smallest variant size that this control can take.
		/// </summary>
		/// <value>The minimum <see cref="VariantSize"/>.</value>
		internal VariantSize MinimumVariantSize {
			get {
				if (this.IsCollapsible)
					return VariantSize.Collapsed;

				if (this.Variants.Count == 0)
					return VariantSize.Small;

				var minSize = VariantSize.Large;
				foreach (GroupVariant variant in this.Variants)
					if (variant.Size < minSize)
						minSize = variant.Size;

				return minSize;
			}
		}

		/// <summary>
		/// Called when the popup is closing.
		/// </summary>
		protected virtual void OnPopupClosed() => this.RaiseEvent(new RoutedEventArgs(PopupClosedEvent, this));

		/// <summary>
		/// Called when the popup is opened.
		/// </summary>
		protected virtual void OnPopupOpened() => this.RaiseEvent(new RoutedEventArgs(PopupOpenedEvent, this));

		/// <summary>
		/// Called when the popup is opening.
		/// </summary>
		protected virtual bool OnPopupOpening() {
			var e = new QuaneniaSoftware.Windows.CancelRoutedEventArgs(PopupOpeningEvent, this);
			this.RaiseEvent(e);
			return !e.Cancel;
		}

		/// <summary>
		/// Occurs when the <see cref="Mouse.PreviewMouseDownEvent"/> first reaches an element in its route that is derived from this class.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e) {
			var ourBounds = new Rect(new Point(), this.RenderSize);

			// Ignore the next mouse down if the popup is open and the click is outside of this control
			var isInBounds = ourBounds.Contains(e.GetPosition(this));
			this.flags.SetFlag(Flags.IgnoreLeftButtonDown, this.IsPopupOpen && (!isInBounds));

			base.OnPreviewMouseLeftButtonDown(e);

		}

		/// <summary>
		/// Occurs when an unhandled left mouse button <see cref="UIElement.PreviewMouseLeftButtonUpEvent"/> event reaches an element in its route that is derived from this class.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e) {
			// Swallow the mouse up that follows a popup toggle
			if (this.flags.HasFlag(Flags.IgnoreLeftButtonUp)) {
				this.flags.SetFlag(Flags.IgnoreLeftButtonUp, false);
				if ((Mouse.DirectlyOver == null) || (Mouse.DirectlyOver.GetType().Name == "DialogFrame"))
					e.Handled = true;
			}

			base.OnPreviewMouseLeftButtonUp(e);
		}

		/// <summary>
		/// Gets or sets the "dialog launcher" key tip access text.
		/// </summary>
		/// <value>The "dialog launcher" key tip access text.</value>
		[Localizability(LocalizationCategory.Text)]
		public string DialogLauncherKeyTipAccessText { get => (string)this.GetValue(DialogLauncherKeyTipAccessTextProperty); set => this.SetValue(DialogLauncherKeyTipAccessTextProperty, value); }

		/// <summary>
		/// Indicates that this <see cref="Group"/> control needs to be completely invalidated and re-measured.
		/// </summary>
		public void InvalidateVariants() => this.DoArrange(true);

		/// <summary>
		/// Gets or sets a value indicating whether this group can collapse to a group button.
		/// </summary>
		/// <value>
		/// <see langword="True"/> if this group can collapse to a group button; otherwise, <see langword="false"/>.
		/// </value>
		public bool IsCollapsible { get => (bool)this.GetValue(IsCollapsibleProperty); set => this.SetValue(IsCollapsibleProperty, value); }

		/// <summary>
		/// Gets a value indicating whether this group's label should collapse into the group button.
		/// </summary>
		/// <value>
		/// <see langword="True"/> if this group's label should collapse into the group button; otherwise, <see langword="false"/>.
		/// </value>
		public bool IsLabelCollapsible {
			get => (bool)this.GetValue(IsLabelCollapsibleProperty);
			private set => this.SetValue(IsLabelCollapsiblePropertyKey, value);
		}

		/// <summary>
		/// Gets or sets a value indicating whether the popup associated with this <see cref="Group"/> is open.
		/// </summary>
		/// <value>
		/// <see langword="True"/> if the popup associated with this <see cref="Group"/> is open; otherwise, <see langword="false"/>.
		/// </value>
		public bool IsPopupOpen { get => (bool)this.GetValue(IsPopupOpenProperty); set => this.SetValue(IsPopupOpenProperty, value); }

		/// <summary>
		/// Measures the child elements of this control.
		/// </summary>
		/// <param name="constraint">An upper limit <see cref="T:System.Windows.Size" /> that should not be exceeded.</param>
		/// <returns>
		/// A <see cref="T:System.Windows.Size" /> that represents the size that is required to arrange child content.
		/// </returns>
		protected override Size MeasureOverride(Size constraint) {
			var desiredSize = base.MeasureOverride(constraint);
			desiredSize = new Size(Math.Round(desiredSize.Width), desiredSize.Height);

			// If the measured width differs from the cached width, trigger a re-layout
			if (this.flags.HasFlag(Flags.AreVariantsMeasured) && (!this.flags.HasFlag(Flags.IsMeasuringVariants)) && (!this.flags.HasFlag(Flags.IsChangingVariantSize))) {
				var oldWidth = this.CalculateWidth(this.VariantSize, this.columnCount);
				if ((oldWidth != desiredSize.Width) && (this.columnCount <= 1) && (this.Items.Count > 0))
					this.DoArrange(false);
			}

			return desiredSize;
		}

		/// <summary>
		/// Called when the template is applied.
		/// </summary>
		/// <inheritdoc/>
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();

			var dialogLauncherButton = this.DialogLauncherButton;
			if (dialogLauncherButton != null)
				KeyTipService.SetCustomKeyTipPlacementCallback(dialogLauncherButton, new CustomKeyTipPlacementCallback(CalculateKeyTipPosition));
		}

		/// <summary>
		/// Returns class-specific instances of <see cref="AutomationPeer"/> subclasses.
		/// </summary>
		/// <returns>
		/// The class-specific <see cref="AutomationPeer"/> subclass to return.
		/// </returns>
		protected override AutomationPeer OnCreateAutomationPeer() => new RibbonControlAutomationPeer(this, AutomationControlType.Group);

		/// <summary>
		/// Called when the items collection changes.
		/// </summary>
		/// <inheritdoc/>
		protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e) {
			base.OnItemsChanged(e);

			switch (e.Action) {
				case NotifyCollectionChangedAction.Add:
				case NotifyCollectionChangedAction.Replace:
					foreach (object addedItem in e.NewItems) {
						var addedElement = (addedItem as Primitives.IVariantControl) ?? (ItemContainerGenerator.ContainerFromItem(addedItem) as Primitives.IVariantControl);
						if (addedElement == null)
							continue;

						addedElement.Context = ControlContext.RibbonTabGroupItem;
						this.OnGroupItemControlForDataBinding(addedElement);
					}
					break;
				case NotifyCollectionChangedAction.Reset:
					foreach (var item in this.Items) {
						var itemContainer = (item as Primitives.IVariantControl) ?? (ItemContainerGenerator.ContainerFromItem(item) as Primitives.IVariantControl);
						if (itemContainer == null)
							continue;

						itemContainer.Context = ControlContext.RibbonTabGroupItem;
						this.OnGroupItemControlForDataBinding(itemContainer);
					}
					break;
			}

			// Invalidate the variants if there were or are items
			var hadItems = flags.HasFlag(Flags.HasItems);
			var hasItems = (Items.Count > 0);
			this.flags.SetFlag(Flags.HasItems, hasItems);

			if (flags.HasFlag(Flags.AreVariantsMeasured) && (!flags.HasFlag(Flags.IsMeasuringVariants)) && (!flags.HasFlag(Flags.IsChangingVariantSize)) && (hadItems || hasItems))
				this.DoArrange(false);
		}

		/// <summary>
		/// Occurs when <see cref="KeyTip.KeyTipAccessedEvent"/> happens.
		/// </summary>
		/// <param name="keyTipAccessText">The key tip being accessed.</param>
		/// <returns>
		/// <see langword="True"/> if the access was handled; otherwise, <see langword="false"/>.
		/// </returns>
		protected override bool OnKeyTipAccessed(string keyTipAccessText) {
			if (this.DialogLauncherKeyTipAccessText == keyTipAccessText) {
				this.RaiseClickEvent(new ExecuteRoutedEventArgs(ExecuteReason.KeyTip));
				return true;
			} else {
				this.IsPopupOpen = true;
				return false;
			}
		}

		/// <summary>
		/// Occurs when an unhandled <see cref="UIElement.MouseLeftButtonDown"/> event reaches an element in its route that is derived from this class.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e) {
			var ignoreLeftButtonDown = this.flags.HasFlag(Flags.IgnoreLeftButtonDown);
			if (ignoreLeftButtonDown)
				this.flags.SetFlag(Flags.IgnoreLeftButtonDown, false);

			// Toggle the popup when a collapsed group is clicked
			if ((!e.Handled) && (this.VariantSize == VariantSize.Collapsed) && (this.IsMouseOver)) {
				e.Handled = true;

				if (!ignoreLeftButtonDown) {
					this.flags.SetFlag(Flags.IgnoreLeftButtonUp, true);
					this.IsPopupOpen = !this.IsPopupOpen;
				}
				return;
			}

			base.OnMouseLeftButtonDown(e);
		}

		/// <summary>
		/// Keeps the group and its items enabled: the command is the dialog launcher's, whose button follows it.
		/// </summary>
		protected override void UpdateCanExecute() {
		}
	}
}
