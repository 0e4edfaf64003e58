namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives {
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Input;
	using System.Windows.Media;
	using Input;
	using UI;

	/// <summary>
	/// Provides the base class for any gallery used in the ribbon.
	/// </summary>
	/// <include file='CodeComments/Ribbon/GalleryBase.xml' path='Class[@name="GalleryBase"]/docs/*' />
	public abstract partial class GalleryBase : global::QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives.ItemsControlBase {

		private object commandParameterInternal;

		/// <summary>
		/// Identifies the <see cref="ActiveItemChanged"/> routed event.
		/// </summary>
		/// <include file='CodeComments/Core/Routing/Event.xml' path='Event[@name="Overridden"]/docs/member[@name="RoutedEvent"]/RoutedEvent/*' />
		public static readonly RoutedEvent ActiveItemChangedEvent = global::QuaneniaSoftware.Windows.Controls.Ribbon.UI.RibbonControlService.ActiveItemChangedEvent.AddOwner(typeof(GalleryBase));

		/// <summary>
		/// Identifies the <see cref="ItemClick"/> routed event.
		/// </summary>
		/// <include file='CodeComments/Ribbon/GalleryBase.xml' path='Field[@name="ItemClickEvent"]/RoutedEvent/*' />
		public static readonly RoutedEvent ItemClickEvent = global::QuaneniaSoftware.Windows.Controls.Ribbon.UI.RibbonControlService.ItemClickEvent.AddOwner(typeof(GalleryBase));

		/// <summary>
		/// Identifies the <see cref="SelectedItemChanged"/> routed event.
		/// </summary>
		/// <include file='CodeComments/Core/Routing/Event.xml' path='Event[@name="Overridden"]/docs/member[@name="RoutedEvent"]/RoutedEvent/*' />
		public static readonly RoutedEvent SelectedItemChangedEvent = EventManager.RegisterRoutedEvent("SelectedItemChanged", RoutingStrategy.Bubble, typeof(EventHandler<ObjectPropertyChangedRoutedEventArgs>), typeof(GalleryBase));

		/// <summary>
		/// Identifies the <see cref="ItemSize"/> read-only dependency property.
		/// </summary>
		private static readonly DependencyPropertyKey itemSizePropertyKey = DependencyProperty.RegisterReadOnly("ItemSize", typeof(Size), typeof(GalleryBase), new FrameworkPropertyMetadata(Size.Empty));

		/// <summary>
		/// Identifies the <see cref="ActiveItem"/> read-only dependency property.
		/// </summary>
		private static readonly DependencyPropertyKey ActiveItemPropertyKey = DependencyProperty.RegisterReadOnly("ActiveItem", typeof(object), typeof(GalleryBase), new FrameworkPropertyMetadata(default(object), new PropertyChangedCallback(GalleryBase.OnActiveItemPropertyChanged)));

		/// <summary>
		/// Identifies the ActiveItem dependency property.
		/// </summary>
		/// <include file='CodeComments/Ribbon/GalleryBase.xml' path='Field[@name="ActiveItemProperty"]/DependencyProperty/*' />
		public static readonly DependencyProperty ActiveItemProperty = ActiveItemPropertyKey.DependencyProperty;

		/// <summary>
		/// Identifies the IsPreviewEnabled dependency property.
		/// </summary>
		/// <include file='CodeComments/Ribbon/GalleryBase.xml' path='Field[@name="IsPreviewEnabledProperty"]/DependencyProperty/*' />
		public static readonly DependencyProperty IsPreviewEnabledProperty = DependencyProperty.Register("IsPreviewEnabled", typeof(bool), typeof(GalleryBase), new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Identifies the IsSelectionHighlightVisible dependency property.
		/// </summary>
		/// <include file='CodeComments/Ribbon/GalleryBase.xml' path='Field[@name="IsSelectionHighlightVisibleProperty"]/DependencyProperty/*' />
		public static readonly DependencyProperty IsSelectionHighlightVisibleProperty = DependencyProperty.Register("IsSelectionHighlightVisible", typeof(bool), typeof(GalleryBase), new FrameworkPropertyMetadata(true, new PropertyChangedCallback(GalleryBase.OnIsSelectionHighlightVisiblePropertyChanged)));

		/// <summary>
		/// Identifies the ItemSize dependency property.
		/// </summary>
		/// <include file='CodeComments/Ribbon/GalleryBase.xml' path='Field[@name="ItemSizeProperty"]/DependencyProperty/*' />
		public static readonly DependencyProperty ItemSizeProperty = itemSizePropertyKey.DependencyProperty;

		/// <summary>
		/// Identifies the SelectedItem dependency property.
		/// </summary>
		/// <include file='CodeComments/Ribbon/GalleryBase.xml' path='Field[@name="SelectedItemProperty"]/DependencyProperty/*' />
		public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(GalleryBase), new FrameworkPropertyMetadata(default(object), new PropertyChangedCallback(GalleryBase.OnSelectedItemPropertyChanged)));

		/// <summary>
		/// Identifies the ZoomedInItemTemplate dependency property.
		/// </summary>
		/// <include file='CodeComments/Ribbon/GalleryBase.xml' path='Field[@name="ZoomedInItemTemplateProperty"]/DependencyProperty/*' />
		public static readonly DependencyProperty ZoomedInItemTemplateProperty = DependencyProperty.Register("ZoomedInItemTemplate", typeof(DataTemplate), typeof(GalleryBase), new FrameworkPropertyMetadata(default(DataTemplate), new PropertyChangedCallback(GalleryBase.OnZoomedInItemTemplatePropertyChanged)));

		/// <summary>
		/// Identifies the ZoomedInItemTemplateSelector dependency property.
		/// </summary>
		/// <include file='CodeComments/Ribbon/GalleryBase.xml' path='Field[@name="ZoomedInItemTemplateSelectorProperty"]/DependencyProperty/*' />
		public static readonly DependencyProperty ZoomedInItemTemplateSelectorProperty = DependencyProperty.Register("ZoomedInItemTemplateSelector", typeof(DataTemplateSelector), typeof(GalleryBase), new FrameworkPropertyMetadata(default(DataTemplateSelector), new PropertyChangedCallback(GalleryBase.OnZoomedInItemTemplateSelectorPropertyChanged)));

		#pragma warning disable 1591

		/// <summary>
		/// Occurs when the <see cref="ActiveItem"/> property is changed.
		/// </summary>
		/// <include file='CodeComments/Core/Routing/Event.xml' path='Event[@name="Overridden"]/docs/member[@name="Event"]/Event/*' />
		[Description("Occurs when the ActiveItem property is changed.")]
		public event EventHandler<ObjectPropertyChangedRoutedEventArgs> ActiveItemChanged {
			add { this.AddHandler(GalleryBase.ActiveItemChangedEvent, value); }
			remove { this.RemoveHandler(GalleryBase.ActiveItemChangedEvent, value); }
		}

		/// <include file='CodeComments/Ribbon/GalleryBase.xml' path='Field[@name="ItemClickEvent"]/Event/*' />
		[Description("Occurs after a click event occurs on an item in the control.")]
		public event EventHandler<ObjectItemRoutedEventArgs> ItemClick {
			add {
				this.AddHandler(GalleryBase.ItemClickEvent, value);
			}
			remove {
				this.RemoveHandler(GalleryBase.ItemClickEvent, value);
			}
		}

		/// <summary>
		/// Occurs when the <see cref="SelectedItem"/> property is changed.
		/// </summary>
		/// <include file='CodeComments/Core/Routing/Event.xml' path='Event[@name="Overridden"]/docs/member[@name="Event"]/Event/*' />
		[Description("Occurs when the SelectedItem property is changed.")]
		public event EventHandler<ObjectPropertyChangedRoutedEventArgs> SelectedItemChanged {
			add { this.AddHandler(GalleryBase.SelectedItemChangedEvent, value); }
			remove { this.RemoveHandler(GalleryBase.SelectedItemChangedEvent, value); }
		}

		#pragma warning restore 1591

		/// <summary>
		/// Occurs when the type meta-data is initialized.
		/// </summary>
		/// <include file='CodeComments/Core/Windows/Element.xml' path='Constructor[@name="Constructor"]/docs/*' />
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static GalleryBase() {

			// Initialize property overrides
			IsTabStopProperty.OverrideMetadata(typeof(GalleryBase), new FrameworkPropertyMetadata(false));
			FocusableProperty.OverrideMetadata(typeof(GalleryBase), new FrameworkPropertyMetadata(false));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GalleryBase"/> class.
		/// </summary>
		/// <include file='CodeComments/Core/Windows/Element.xml' path='Constructor[@name="Constructor"]/docs/*' />
		protected GalleryBase() {
			this.ItemContainerGenerator.StatusChanged += new EventHandler(OnItemContainerGeneratorStatusChanged);
		}

		/// <summary>
		/// Compares two values, treating solid color brushes with the same color and opacity as equal.
		/// </summary>
		/// <param name="value1">The first value to compare against.</param>
		/// <param name="value2">The second value to compare.</param>
		/// <returns>
		/// <c>true</c> if the <paramref name="value1"/> and <paramref name="value2"/> are considered equal; otherwise, <c>false</c>.
		/// </returns>
		private static bool CompareTwoWayValueEqual(object value1, object value2) {
			// Handles the case where a SolidColorBrush is passed
			SolidColorBrush solidColorBrush1 = value1 as SolidColorBrush;
			SolidColorBrush solidColorBrush2 = value2 as SolidColorBrush;
			if ((solidColorBrush1 != null) && (solidColorBrush2 != null)) return ((solidColorBrush1.Color == solidColorBrush2.Color) && (solidColorBrush1.Opacity == solidColorBrush2.Opacity));

			// Default to Equals()
			return object.Equals(value1, value2);
		}

		/// <summary>
		/// Gets a value indicating whether zoom-in capability is available.
		/// </summary>
		internal bool CanZoomIn {
			get { return ((this.ZoomedInItemTemplate != null) || (this.ZoomedInItemTemplateSelector != null)); }
		}

		/// <summary>
		/// Clears the current preview item.
		/// </summary>
		internal void ClearPreviewItem() {
			if (this.ActiveItem != null) this.UpdateCommandParameter(ValueCommandParameterAction.CancelPreview, ExecuteReason.Unknown);
		}

		/// <summary>
		/// Dispatches a <see cref="GalleryItem"/> click event.
		/// </summary>
		/// <param name="galleryItem">The <see cref="GalleryItem"/> associated with the event.</param>
		/// <param name="executeReason">Represents what caused the execute action to be invoked.</param>
		internal void DispatchClick(GalleryItem galleryItem, ExecuteReason executeReason) {
			object item = this.ItemContainerGenerator.ItemFromContainer(galleryItem);
			this.SelectedItem = item;
			this.UpdateCommandParameter(ValueCommandParameterAction.Commit, executeReason);
			this.OnItemClick(new ObjectItemRoutedEventArgs(item));
		}

		/// <summary>
		/// Sets the preview item.
		/// </summary>
		/// <param name="galleryItem">The <see cref="GalleryItem"/> to use as the preview item.</param>
		internal void SetPreviewItem(GalleryItem galleryItem) {
			object item = this.ItemContainerGenerator.ItemFromContainer(galleryItem);
			if (this.ActiveItem != item) {
				this.ActiveItem = item;
				this.UpdateCommandParameter(ValueCommandParameterAction.Preview, ExecuteReason.Mouse);
			}
		}

		/// <summary>
		/// Called when the <see cref="ActiveItem"/> property is changed.
		/// </summary>
		/// <param name="oldActiveItem">The old value of the property.</param>
		/// <param name="newActiveItem">The new value of the property.</param>
		protected virtual void OnActiveItemChanged(object oldActiveItem, object newActiveItem) {
			// Raise the ActiveItemChanged event
			ObjectPropertyChangedRoutedEventArgs e = new ObjectPropertyChangedRoutedEventArgs(GalleryBase.ActiveItemChangedEvent, oldActiveItem, newActiveItem);
			e.Source = this;
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Called when the control is clicked.
		/// </summary>
		/// <param name="e">An <see cref="ExecuteRoutedEventArgs"/> that contains the event data.</param>
		protected override void OnClick(ExecuteRoutedEventArgs e) {
			// Update the command parameter before executing the command
			this.UpdateCommandParameterCore(ValueCommandParameterAction.Commit);

			base.OnClick(e);

			// Notify the ribbon only when keyboard focus is within the control
			if (this.IsKeyboardFocusWithin) {
				Ribbon.CommitPreview(this, false);
			}
		}

		/// <summary>
		/// Called when an item is clicked.
		/// </summary>
		/// <param name="e">An <see cref="ObjectItemRoutedEventArgs"/> that contains the event data.</param>
		protected virtual void OnItemClick(ObjectItemRoutedEventArgs e) {
			e.RoutedEvent = GalleryBase.ItemClickEvent;
			e.Source = this;
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Invoked when an unhandled <see cref="Mouse.MouseLeave"/> attached event reaches an element in its route
		/// that is derived from this class. Implement this method to add class handling for this event.
		/// </summary>
		/// <param name="e">Provides data about the event.</param>
		protected override void OnMouseLeave(MouseEventArgs e) {
			base.OnMouseLeave(e);

			// Clear the preview item if hidden or the mouse is outside the bounds
			Rect galleryBlockBounds = new Rect(new Point(0, 0), this.RenderSize);
			if ((!this.IsVisible) || (!galleryBlockBounds.Contains(e.GetPosition(this)))) {
				this.ClearPreviewItem();
			}
		}

		/// <summary>
		/// Called when the <see cref="SelectedItem"/> property is changed.
		/// </summary>
		/// <param name="oldSelectedItem">The old value of the property.</param>
		/// <param name="newSelectedItem">The new value of the property.</param>
		protected virtual void OnSelectedItemChanged(object oldSelectedItem, object newSelectedItem) {
			// Raise the SelectedItemChanged event
			ObjectPropertyChangedRoutedEventArgs e = new ObjectPropertyChangedRoutedEventArgs(GalleryBase.SelectedItemChangedEvent, oldSelectedItem, newSelectedItem);
			e.Source = this;
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Prepares the specified element to display the specified item.
		/// </summary>
		/// <param name="element">The element that is used to display the specified <paramref name="item"/>.</param>
		/// <param name="item">The item that is displayed in the provided <paramref name="element"/>.</param>
		protected override void PrepareContainerForItemOverride(DependencyObject element, object item) {
			// Initialize the element base
			base.PrepareContainerForItemOverride(element, item);

			// Initialize the element's "can zoom in" state
			GalleryItem galleryItem = element as GalleryItem;
			if (galleryItem != null) galleryItem.CanZoomIn = this.CanZoomIn;

			// Copy the screen tip settings from the item when it is a separate dependency object
			if (element != item) {
				DependencyObject dependencyObjectItem = item as DependencyObject;
				if ((galleryItem != null) && (dependencyObjectItem != null)) {
					ScreenTipService.SetScreenTipDescription(galleryItem, ScreenTipService.GetScreenTipDescription(dependencyObjectItem));
					ScreenTipService.SetScreenTipFooter(galleryItem, ScreenTipService.GetScreenTipFooter(dependencyObjectItem));
					ScreenTipService.SetScreenTipHeader(galleryItem, ScreenTipService.GetScreenTipHeader(dependencyObjectItem));
					ScreenTipService.SetScreenTipHelpUri(galleryItem, ScreenTipService.GetScreenTipHelpUri(dependencyObjectItem));
					ScreenTipService.SetScreenTipImageSource(galleryItem, ScreenTipService.GetScreenTipImageSource(dependencyObjectItem));
					ScreenTipService.SetScreenTipIsEnabled(galleryItem, ScreenTipService.GetScreenTipIsEnabled(dependencyObjectItem));
				}
			}
		}

		/// <summary>
		/// Called when the <see cref="IsSelectionHighlightVisible"/> property is changed.
		/// </summary>
		/// <param name="d">The <see cref="DependencyObject"/> on which the property has changed value.</param>
		/// <param name="e">Event data that is issued by any event that tracks changes to the effective value of this property.</param>
		private static void OnIsSelectionHighlightVisiblePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			GalleryBase galleryBase = (GalleryBase)d;
			GalleryItem galleryItem = (galleryBase.SelectedItem != null) ? galleryBase.ItemContainerGenerator.ContainerFromItem(galleryBase.SelectedItem) as GalleryItem : null;
			if (galleryItem == null) return;
			if (!true.Equals(e.NewValue)) galleryItem.IsSelected = false;
			else galleryItem.IsSelected = true;
		}

		/// <summary>
		/// Ensures the selected item is highlighted.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event args.</param>
		private void OnItemContainerGeneratorStatusChanged(object sender, EventArgs e) {
			if (this.ItemContainerGenerator.Status != GeneratorStatus.ContainersGenerated) return;
			if (this.SelectedItem == null) return;

			// Highlight the selected item if it exists in the collection and highlighting is enabled
			if (true.Equals(this.IsSelectionHighlightVisible)) {
				GalleryItem galleryItem = (this.SelectedItem != null) ? this.ItemContainerGenerator.ContainerFromItem(this.SelectedItem) as GalleryItem : null;
				if (galleryItem != null) galleryItem.IsSelected = true;
			}
		}

		/// <summary>
		/// Called when the <see cref="SelectedItem"/> property is changed.
		/// </summary>
		/// <param name="d">The <see cref="DependencyObject"/> on which the property has changed value.</param>
		/// <param name="e">Event data that is issued by any event that tracks changes to the effective value of this property.</param>
		private static void OnSelectedItemPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			GalleryBase galleryBase = (GalleryBase)d;

			// Maintain the selected item visual state
			if (galleryBase.IsSelectionHighlightVisible) {
				GalleryItem selectedGalleryItem = (e.OldValue != null) ? galleryBase.ItemContainerGenerator.ContainerFromItem(e.OldValue) as GalleryItem : null;
				if (selectedGalleryItem != null) selectedGalleryItem.IsSelected = false;

				GalleryItem newSelectedGalleryItem = (e.NewValue != null) ? galleryBase.ItemContainerGenerator.ContainerFromItem(e.NewValue) as GalleryItem : null;
				if (newSelectedGalleryItem != null) newSelectedGalleryItem.IsSelected = true;
			}

			galleryBase.OnSelectedItemChanged(e.OldValue, e.NewValue);

			galleryBase.ActiveItem = galleryBase.SelectedItem;
		}

		/// <summary>
		/// Called when the <see cref="ZoomedInItemTemplate"/> property is changed.
		/// </summary>
		/// <param name="d">The <see cref="DependencyObject"/> on which the property has changed value.</param>
		/// <param name="e">Event data that is issued by any event that tracks changes to the effective value of this property.</param>
		private static void OnZoomedInItemTemplatePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			GalleryBase galleryBase = (GalleryBase)d;
			foreach (object item in galleryBase.Items) {
				GalleryItem itemContainer = item as GalleryItem;
				if (itemContainer == null) itemContainer = galleryBase.ItemContainerGenerator.ContainerFromItem(item) as GalleryItem;
				if (itemContainer != null) itemContainer.CanZoomIn = galleryBase.CanZoomIn;
			}
		}

		/// <summary>
		/// Called when the <see cref="ZoomedInItemTemplateSelector"/> property is changed.
		/// </summary>
		/// <param name="d">The <see cref="DependencyObject"/> on which the property has changed value.</param>
		/// <param name="e">Event data that is issued by any event that tracks changes to the effective value of this property.</param>
		private static void OnZoomedInItemTemplateSelectorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			GalleryBase galleryBase = (GalleryBase)d;
			foreach (object item in galleryBase.Items) {
				GalleryItem itemContainer = item as GalleryItem;
				if (itemContainer == null) itemContainer = galleryBase.ItemContainerGenerator.ContainerFromItem(item) as GalleryItem;
				if (itemContainer != null) itemContainer.CanZoomIn = galleryBase.CanZoomIn;
			}
		}

		/// <summary>
		/// Updates the command parameter based on the specified action.
		/// </summary>
		/// <param name="action">The <see cref="ValueCommandParameterAction"/> that indicates what action to take.</param>
		/// <param name="executeReason">Represents what caused the execute action to be invoked.</param>
		private void UpdateCommandParameter(ValueCommandParameterAction action, ExecuteReason executeReason) {
			// Restore the active item to the selected item unless previewing
			if (action != ValueCommandParameterAction.Preview)
				this.ActiveItem = this.SelectedItem;

			this.UpdateCommandParameterCore(action);

			if (action == ValueCommandParameterAction.Commit) {
				this.RaiseClickEvent(new ExecuteRoutedEventArgs(executeReason));
				return;
			}

			// Execute the command for preview actions only when previewing is enabled
			if (!this.IsPreviewEnabled) return;
			RibbonCommand.Execute(this);
		}

		/// <summary>
		/// Updates the command parameter based on the specified action.
		/// </summary>
		/// <param name="action">The <see cref="ValueCommandParameterAction"/> that indicates what action to take.</param>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private void UpdateCommandParameterCore(ValueCommandParameterAction action) {
			IValueCommandParameter parameter = this.CommandParameter as IValueCommandParameter;
			if (parameter == null) return;

			// Update the action and preview value
			parameter.Action = action;
			parameter.PreviewValue = this.ExtractDataItem(this.ActiveItem);

			try {
				// Clear any conversion exception that may be set
				parameter.ConversionException = null;

				// Update the value
				parameter.Value = this.ExtractDataItem(this.SelectedItem);
			}
			catch (Exception ex) {
				parameter.ConversionException = ex;
			}

			// Synchronize the updated value with the original value
			parameter.UpdatedValue = parameter.Value;
		}
	}
}
