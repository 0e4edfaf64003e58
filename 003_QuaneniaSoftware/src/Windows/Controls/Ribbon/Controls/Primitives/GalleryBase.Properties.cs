namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives {
	using System.Windows;
	using System.Windows.Controls;
	using Input;

	/// <content>
	/// Partial class implementation.
	/// </content>
	partial class GalleryBase {

		#region ActiveItem

		/// <summary>
		/// Gets or sets the <see cref="object"/> underneath the mouse cursor being previewed.
		/// </summary>
		/// <value>
		/// The <see cref="object"/> underneath the mouse cursor being previewed.  The default value is <c>null</c>.
		/// </value>
		/// <include file='CodeComments/Ribbon/GalleryBase.xml' path='Property[@name="ActiveItem"]/value/*' />
		public object ActiveItem {
			get { return this.GetValue(GalleryBase.ActiveItemProperty); }
			private set { this.SetValue(GalleryBase.ActiveItemPropertyKey, value); }
		}

		/// <summary>
		/// Called when the <see cref="ActiveItem"/> property is changed.
		/// </summary>
		/// <param name="d">The <see cref="DependencyObject"/> on which the property has changed value.</param>
		/// <param name="e">Event data that is issued by any event that tracks changes to the effective value of this property.</param>
		private static void OnActiveItemPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			GalleryBase galleryBase = (GalleryBase)d;
			galleryBase.OnActiveItemChanged(e.OldValue, e.NewValue);
		}

		#endregion

		#region IsPreviewEnabled

		/// <summary>
		/// Gets or sets a value indicating whether items are previewed when the mouse is over them.
		/// </summary>
		/// <value>
		/// <c>true</c> if items are previewed; otherwise, <c>false</c>.
		/// The default value is <c>false</c>.
		/// </value>
		/// <include file='CodeComments/Ribbon/GalleryBase.xml' path='Property[@name="IsPreviewEnabled"]/value/*' />
		public bool IsPreviewEnabled {
			get { return (bool)this.GetValue(GalleryBase.IsPreviewEnabledProperty); }
			set { this.SetValue(GalleryBase.IsPreviewEnabledProperty, value); }
		}

		#endregion

		#region IsSelectionHighlightVisible 

		/// <summary>
		/// Gets or sets a value indicating whether the selected item will be highlighted.
		/// </summary>
		/// <value>
		/// <c>true</c> if the selected item will be highlighted; otherwise, <c>false</c>.
		/// The default value is <c>true</c>.
		/// </value>
		/// <include file='CodeComments/Ribbon/GalleryBase.xml' path='Property[@name="IsSelectionHighlightVisible"]/value/*' />
		public bool IsSelectionHighlightVisible {
			get { return (bool)this.GetValue(GalleryBase.IsSelectionHighlightVisibleProperty); }
			set { this.SetValue(GalleryBase.IsSelectionHighlightVisibleProperty, value); }
		}

		#endregion

		#region ItemSize

		/// <summary>
		/// Gets or sets the size of each <see cref="GalleryItem"/> in the <see cref="GalleryControl"/>.
		/// </summary>
		/// <value>
		/// The size of each <see cref="GalleryItem"/> in the <see cref="GalleryControl"/>.
		/// </value>
		/// <include file='CodeComments/Ribbon/GalleryBase.xml' path='Property[@name="ItemSize"]/value/*' />
		public Size ItemSize {
			get { return (Size)this.GetValue(GalleryBase.ItemSizeProperty); }
			internal set { this.SetValue(GalleryBase.itemSizePropertyKey, value); }
		}

		/// <summary>
		/// Returns a new <see cref="GalleryItem"/>.
		/// </summary>
		/// <returns>New <see cref="GalleryItem"/> object.</returns>
		protected override DependencyObject GetContainerForItemOverride() {
			return new GalleryItem();
		}

		/// <summary>
		/// Determines if the specified item is (or is eligible to be) its own container.
		/// </summary>
		/// <param name="item">The item to check.</param>
		/// <returns>
		/// <c>true</c> if the item is (or is eligible to be) its own container; otherwise, <c>false</c>.
		/// </returns>
		protected override bool IsItemItsOwnContainerOverride(object item) {
			return (item is GalleryItem);
		}

		#endregion

		#region SelectedItem

		/// <summary>
		/// Gets or sets the <see cref="object"/> that was clicked.
		/// </summary>
		/// <value>
		/// The <see cref="object"/> that was clicked. The default value is <c>null</c>.
		/// </value>
		/// <include file='CodeComments/Ribbon/GalleryBase.xml' path='Property[@name="SelectedItem"]/value/*' />
		public object SelectedItem {
			get { return this.GetValue(GalleryBase.SelectedItemProperty); }
			set { this.SetValue(GalleryBase.SelectedItemProperty, value); }
		}

		#endregion

		#region ZoomedInItemTemplate

		/// <summary>
		/// Gets or sets the <see cref="DataTemplate"/> applied to an item when zoomed-in.
		/// </summary>
		/// <value>The <see cref="DataTemplate"/> applied to an item when zoomed-in.</value>
		/// <include file='CodeComments/Ribbon/GalleryBase.xml' path='Property[@name="ZoomedInItemTemplate"]/value/*' />
		public DataTemplate ZoomedInItemTemplate {
			get { return (DataTemplate)this.GetValue(GalleryBase.ZoomedInItemTemplateProperty); }
			set { this.SetValue(GalleryBase.ZoomedInItemTemplateProperty, value); }
		}

		#endregion

		#region ZoomedInItemTemplateSelector

		/// <summary>
		/// Gets or sets the <see cref="DataTemplateSelector"/> applied to an item when zoomed-in.
		/// </summary>
		/// <value>The <see cref="DataTemplateSelector"/> applied to an item when zoomed-in.</value>
		/// <include file='CodeComments/Ribbon/GalleryBase.xml' path='Property[@name="ZoomedInItemTemplateSelector"]/value/*' />
		public DataTemplateSelector ZoomedInItemTemplateSelector {
			get { return (DataTemplateSelector)this.GetValue(GalleryBase.ZoomedInItemTemplateSelectorProperty); }
			set { this.SetValue(GalleryBase.ZoomedInItemTemplateSelectorProperty, value); }
		}

		#endregion

		#region CommandParameter - Overridden

		/// <summary>
		/// Coerces/normalizes the command parameter property value passed to the command handler.
		/// </summary>
		/// <param name="obj">The object being coerced.</param>
		/// <param name="value">The value being coerced.</param>
		/// <returns>The new normalized value.</returns>
		protected override object CoerceCommandParameter(DependencyObject obj, object value) {
			// Return any externally provided command parameter
			if (value != null) return value;

			// If there is no command, the command parameter won't be used for anything
			if (this.Command == null) return null;

			if (this.commandParameterInternal == null) {
				this.commandParameterInternal = new ObjectValueCommandParameter();
			}
			return this.commandParameterInternal;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Extracts the data item from the specified item container element.
		/// </summary>
		/// <param name="itemContainer">The element to which to extract from.</param>
		/// <returns>The extracted data object.</returns>
		protected virtual object ExtractDataItem(object itemContainer) {
			GalleryItem galleryItem = itemContainer as GalleryItem;
			if ((galleryItem != null) && (galleryItem.Content != null)) return galleryItem.Content;
			return itemContainer;
		}

		#endregion

		#region Command - Overridden

		/// <summary>
		/// Updates whether the <see cref="RibbonCommand"/> state can execute.
		/// </summary>
		protected override void UpdateCanExecute() {
			// Update the enabled state from the command
			if (this.Command != null) this.IsEnabled = RibbonCommand.CanExecute(this);

			#region Parameter Update

			// Don't update the selection while keyboard focus is within the control
			if (this.IsKeyboardFocusWithin) return;

			IValueCommandParameter parameter = this.CommandParameter as IValueCommandParameter;
			if (parameter == null) return;

			// Only update the selected item when the parameter was handled externally
			if (!parameter.Handled) return;

			if (parameter.UpdatedValue == null) {
				this.SelectedItem = null;
			}
			else {
				// Select the item that matches the updated value
				foreach (object item in this.Items) {
					object candidateItem = this.ExtractDataItem(item);
					if (!GalleryBase.CompareTwoWayValueEqual(candidateItem, parameter.UpdatedValue)) continue;
					this.SelectedItem = item;
					break;
				}
			}

			parameter.Handled = false;
			
			#endregion
		}

		#endregion

	}
}
