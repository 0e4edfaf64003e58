using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
using QuaneniaSoftware.Windows.Controls.Ribbon.Input;

#pragma warning disable 1591

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	/// <summary>
	/// Represents a gallery that displays its child items in a fixed-size popup.
	/// </summary>
	[TemplatePart(Name = QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery.part_ScrollViewer, Type = typeof(ScrollViewer))]
	public class PopupGallery : GalleryBase {
		private const string part_ScrollViewer = "PART_ScrollViewer";
		// Private Members
		private CategoryFilter categoryFilter;

		// Internal Dependency Property Metadata
		private static readonly DependencyPropertyKey @IsCategorizedPropertyKey
			= DependencyProperty.RegisterReadOnly(nameof(IsCategorized), typeof(bool), typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery), new FrameworkPropertyMetadata(false));

		// Internal Dependency Properties
		private static readonly DependencyPropertyKey MaxViewportSizePropertyKey
			= DependencyProperty.RegisterReadOnly(nameof(MaxViewportSize), typeof(Size), typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery), new FrameworkPropertyMetadata(new Size(Double.PositiveInfinity, Double.PositiveInfinity)));
		internal static readonly DependencyProperty MaxViewportSizeProperty = PopupGallery.MaxViewportSizePropertyKey.DependencyProperty;
		private static readonly DependencyPropertyKey MinViewportSizePropertyKey
			= DependencyProperty.RegisterReadOnly(nameof(MinViewportSize), typeof(Size), typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery), new FrameworkPropertyMetadata(new Size(0, 0)));
		internal static readonly DependencyProperty MinViewportSizeProperty = PopupGallery.MinViewportSizePropertyKey.DependencyProperty;
		private static readonly DependencyPropertyKey ViewportSizePropertyKey
			= DependencyProperty.RegisterReadOnly(nameof(ViewportSize), typeof(Size), typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery), new FrameworkPropertyMetadata(new Size(Double.NaN, Double.NaN)));
		internal static readonly DependencyProperty ViewportSizeProperty = PopupGallery.ViewportSizePropertyKey.DependencyProperty;

		// Public Dependency Properties
		public static readonly DependencyProperty CanFilterProperty
			= DependencyProperty.Register(nameof(CanFilter), typeof(bool), typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery), new FrameworkPropertyMetadata(false, OnCanFilterPropertyChanged));
		public static readonly DependencyProperty CategorizedItemsSourceProperty
			= DependencyProperty.Register(nameof(CategorizedItemsSource), typeof(IEnumerable), typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery), new FrameworkPropertyMetadata(null, OnCategorizedItemsSourcePropertyChanged));
		public static readonly DependencyProperty CategoryProperty
			= DependencyProperty.RegisterAttached("Category", typeof(string), typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery), new FrameworkPropertyMetadata());
		public static readonly DependencyProperty CategoryTemplateProperty
			= DependencyProperty.Register(nameof(CategoryTemplate), typeof(DataTemplate), typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery), new FrameworkPropertyMetadata(null, OnCategoryTemplatePropertyChanged));
		public static readonly DependencyProperty FilterCategoryProperty
			= DependencyProperty.RegisterAttached(nameof(FilterCategory), typeof(string), typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery), new FrameworkPropertyMetadata(null, OnFilterCategoryPropertyChanged));
		public static readonly DependencyProperty InitialColumnCountProperty
			= DependencyProperty.Register(nameof(InitialColumnCount), typeof(int), typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery), new FrameworkPropertyMetadata(1));
		public static readonly DependencyProperty IsCategorizedProperty = QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery.@IsCategorizedPropertyKey.DependencyProperty;
		public static readonly DependencyProperty UseSingleColumnProperty
			= DependencyProperty.Register(nameof(UseSingleColumn), typeof(bool), typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery), new FrameworkPropertyMetadata(false));
		public static readonly DependencyProperty VerticalScrollBarVisibilityProperty
			= DependencyProperty.Register(nameof(VerticalScrollBarVisibility), typeof(ScrollBarVisibility), typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery), new FrameworkPropertyMetadata(ScrollBarVisibility.Visible));

		// Class Initialize
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static PopupGallery() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery), new FrameworkPropertyMetadata(typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery)));

			// Register command bindings
			CommandManager.RegisterClassCommandBinding(typeof(PopupGallery), new CommandBinding(RibbonCommands.ApplyFilter, OnApplyFilter));
		}

		/// <summary>
		/// Returns the categories used by the attached items.
		/// </summary>
		internal string[] GetCategoryArray() {
			var categories = new List<string>();
			var categorizedItemsSource = CategorizedItemsSource;
			if (categorizedItemsSource == null)
				categorizedItemsSource = ItemsSource;
			if (categorizedItemsSource == null)
				categorizedItemsSource = Items;
			if (categorizedItemsSource != null) {
				categories.Add(null);

				// Loop through items looking for new categories
				var enumerator = categorizedItemsSource.GetEnumerator();
				try {
					while (enumerator.MoveNext()) {
						var item = enumerator.Current;
						var dependencyObject = item as DependencyObject;
						if (dependencyObject != null) {
							var category = GetCategory(dependencyObject);
							if (!(categories.Contains(category)))
								categories.Add(category);
						}
					}
				} finally {
					(enumerator as IDisposable)?.Dispose();
				}
			}
			return categories.ToArray();
		}
		/// <summary>
		/// Gets or sets the maximum size of the viewport into which items may be arranged.
		/// </summary>
		/// <value>
		/// A <see cref="Size"/> containing the maximum size of the viewport into which items may be arranged.
		/// The default value is Size(<see cref="F:System.Double.PositiveInfinity"/>, <see cref="F:System.Double.PositiveInfinity"/>).
		/// </value>
		/// <remarks>
		/// This value may be overridden by a parent container to limit the size of the gallery.
		/// </remarks>
		internal Size MaxViewportSize {
			get { return (Size)GetValue(MaxViewportSizeProperty); }
			set { SetValue(MaxViewportSizePropertyKey, value); }
		}
		/// <summary>
		/// Gets or sets the minimum size of the viewport into which items may be arranged.
		/// </summary>
		/// <value>
		/// A <see cref="Size"/> containing the minimum size of the viewport into which items may be arranged.
		/// The default value is Size(0, 0).
		/// </value>
		/// <remarks>
		/// This value may be overridden by a parent container to ensure the gallery has a fixed size.
		/// </remarks>
		internal Size MinViewportSize {
			get { return (Size)GetValue(MinViewportSizeProperty); }
			set { SetValue(MinViewportSizePropertyKey, value); }
		}
		private static void OnApplyFilter(object sender, ExecutedRoutedEventArgs e) {
			var gallery = (PopupGallery)sender;
			gallery.FilterCategory = e.Parameter as string;
		}
		/// <summary>
		/// Called when the <see cref="P:CanFilter"/> property value changes.
		/// </summary>
		private static void OnCanFilterPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var gallery = (PopupGallery)sender;
			gallery.RefreshCategoryFilter();
			var view = gallery.ItemsSource as ICollectionView;
			if (view != null)
				view.Refresh();
		}
		/// <summary>
		/// Called when the <see cref="P:CategorizedItemsSource"/> property value changes.
		/// </summary>
		private static void OnCategorizedItemsSourcePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			// Originally I thought we shouldn't destroy any existing source, but we have to in order to clear the ItemCollection
			var gallery = (PopupGallery)sender;

			// Don't assign an ItemsSource if the CategorizedItemsSource is being cleared
			if (e.NewValue != null) {
				gallery.RefreshCategoryFilter();

				// We need a CollectionViewSource to filter when CanFilter changes
				var cvs = new CollectionViewSource();

				// We need to add a grouping by category.
				cvs.GroupDescriptions.Add(new GalleryCategoryGroupDescription());
				cvs.Source = gallery.GetCategorizedItemsSource();
				cvs.View.Filter = gallery.categoryFilter.FilterItem;
				gallery.ItemsSource = cvs.View;

				// Set CategoryTemplate
				gallery.GroupStyle.Clear();
				var groupStyle = new GroupStyle();
				groupStyle.HeaderTemplate = gallery.CategoryTemplate;
				gallery.GroupStyle.Add(groupStyle);
			}
			gallery.IsCategorized = e.NewValue != null;
		}
		/// <summary>
		/// Called when the <see cref="P:CategoryTemplate"/> property value changes.
		/// </summary>
		private static void OnCategoryTemplatePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var gallery = (PopupGallery)sender;

			// Set CategoryTemplate
			if (gallery.IsCategorized) {
				gallery.GroupStyle.Clear();
				var groupStyle = new GroupStyle();
				groupStyle.HeaderTemplate = gallery.CategoryTemplate;
				gallery.GroupStyle.Add(groupStyle);
			}
		}
		/// <summary>
		/// Called when the <see cref="P:FilterCategory"/> property value changes.
		/// </summary>
		private static void OnFilterCategoryPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var gallery = (PopupGallery)sender;
			gallery.RefreshCategoryFilter();
			var view = gallery.ItemsSource as ICollectionView;
			if (view != null)
				view.Refresh();
		}
		/// <summary>
		/// Regenerates the items of the gallery.
		/// </summary>
		internal void ResetItems() {
			var itemsSource = this.ItemsSource;
			if (itemsSource != null) {
				// Reassign the source so that the items are regenerated
				this.ItemsSource = null;
				this.ItemsSource = itemsSource;
			}
			else {
				var items = new object[this.Items.Count];
				for (int index = 0; index < items.Length; index++)
					items[index] = this.Items[index];
				this.Items.Clear();
				for (int index = 0; index < items.Length; index++)
					this.Items.Add(items[index]);
			}
		}
		/// <summary>
		/// Refreshes the internal category filter.
		/// </summary>
		internal void RefreshCategoryFilter() {
			if (this.categoryFilter == null)
				this.categoryFilter = new CategoryFilter();
			this.categoryFilter.CanFilter = this.CanFilter;
			this.categoryFilter.FilterCategory = this.FilterCategory;
		}
		/// <summary>
		/// Returns the item class's ScrollViewer.
		/// </summary>
		internal ScrollViewer ScrollViewer {
			get { return (ScrollViewer)this.GetTemplateChild(part_ScrollViewer); }
		}
		/// <summary>
		/// Gets the actual height being used for the viewport.
		/// </summary>
		internal double ViewportActualHeight {
			get {
				var scrollViewer = this.ScrollViewer;
				return scrollViewer?.ActualHeight ?? 0;
			}
		}
		/// <summary>
		/// Gets or sets the size of the viewport into which items may be arranged.
		/// </summary>
		/// <value>
		/// A <see cref="Size"/> containing the size of the viewport into which items may be arranged.
		/// The default value is Size(Double.NaN, Double.NaN).
		/// </value>
		internal Size ViewportSize {
			get { return (Size)this.GetValue(PopupGallery.ViewportSizeProperty); }
			set { this.SetValue(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery.ViewportSizePropertyKey, value); }
		}
		/// <summary>
		/// Gets or sets whether category filtering can be performed.
		/// </summary>
		/// <value><c>true</c> if category filtering can be performed; otherwise, <c>false</c>.</value>
		public bool CanFilter {
			get { return (bool)this.GetValue(CanFilterProperty); }
			set { this.SetValue(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery.CanFilterProperty, value); }
		}
		/// <summary>
		/// Technically an item source used to drive a <see cref="P:CollectionViewSource">CollectionViewSource</see>, which then drives the <see cref="P:PopupGallery.Items">Items</see> collection
		/// of the gallery.  Do not use a <see cref="P:CollectionViewSource">CollectionViewSource</see> directly as the source,
		/// use any IEnumerable.
		/// </summary>
		/// <value>The data source to use as a basis for gallery items.</value>
		[SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")]
		public IEnumerable CategorizedItemsSource {
			get { return (IEnumerable)this.GetValue(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery.CategorizedItemsSourceProperty); }
			set { this.SetValue(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery.CategorizedItemsSourceProperty, value); }
		}

		/// <summary>
		/// Returns the category to which the specified object belongs.
		/// </summary>
		public static string GetCategory(DependencyObject obj) {
			if (obj == null)
				throw new ArgumentNullException(nameof(obj));
			return (string)obj.GetValue(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery.CategoryProperty);
		}

		/// <summary>
		/// Sets the category to which the specified object belongs.
		/// </summary>
		public static void SetCategory(DependencyObject obj, string value) {
			if (obj == null)
				throw new ArgumentNullException(nameof(obj));
			obj.SetValue(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery.CategoryProperty, value);
		}

		/// <summary>
		/// Gets or sets the template used to display header information for a category.
		/// </summary>
		/// <value>The template used to display header information for a category.  The default value is <c>null</c>.</value>
		/// <remarks>
		/// If a template is not assigned, the category name is the default for display text.
		/// </remarks>
		public DataTemplate CategoryTemplate {
			get { return (DataTemplate)this.GetValue(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery.CategoryTemplateProperty); }
			set { this.SetValue(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery.CategoryTemplateProperty, value); }
		}
		/// <summary>
		/// Gets or sets the currently selected category, which determines the items shown in the <see cref="PopupGallery"/>.
		/// </summary>
		public string FilterCategory {
			get { return (string)this.GetValue(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery.FilterCategoryProperty); }
			set { this.SetValue(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery.FilterCategoryProperty, value); }
		}
		/// <summary>
		/// Returns a collection used to generate the content of the <see cref="PopupGallery.Items">Items</see> property.
		/// </summary>
		/// <returns>
		/// A collection used to generate the content of the <see cref="PopupGallery.Items">Items</see> property.
		/// </returns>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		protected virtual IEnumerable GetCategorizedItemsSource() {
			return this.CategorizedItemsSource;
		}
		/// <summary>
		/// Gets or sets the number of columns to be used up until the width of the viewport is large enough to place more.
		/// </summary>
		/// <value>The number of columns to be used up until the width of the viewport is large enough to place more.  The default value is 1.</value>
		public int InitialColumnCount {
			get { return (int)this.GetValue(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery.InitialColumnCountProperty); }
			set { this.SetValue(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery.InitialColumnCountProperty, value); }
		}

		/// <summary>
		/// Gets whether the gallery is categorized, meaning items are organized by category.
		/// </summary>
		/// <value><c>true</c> if the gallery is categorized; otherwise, <c>false</c>.</value>
		public bool IsCategorized {
			get { return (bool)this.GetValue(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery.IsCategorizedProperty); }
			private set { this.SetValue(PopupGallery.IsCategorizedPropertyKey, value); }
		}

		/// <summary>
		/// Raises the <c>ScreenTipOpening</c> event.
		/// </summary>
		/// <param name="e">A <see cref="T:System.Windows.RoutedEventArgs">RoutedEventArgs</see> that contains the event data.</param>
		protected override void OnScreenTipOpening(RoutedEventArgs e) {
			if (this.ZoomedInItemTemplateSelector != null) {
				e.Handled = true;
				return;
			}
			if (this.ZoomedInItemTemplate != null) {
				e.Handled = true;
				return;
			}
			base.OnScreenTipOpening(e);
		}
		/// <summary>
		/// Prepares the specified element to display the specified item.
		/// </summary>
		/// <remarks>
		/// This method is called before the container is used.
		/// </remarks>
		protected override void PrepareContainerForItemOverride(DependencyObject element, object item) {
			base.PrepareContainerForItemOverride(element, item);

			var itemSize = this.ItemSize;
			if (itemSize.IsEmpty) {
				var galleryItem = element as GalleryItem;
				if (galleryItem != null) {
					galleryItem.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
					this.ItemSize = galleryItem.DesiredSize;
				}
			}
		}
		/// <summary>
		/// Gets or sets whether the scroll viewer uses a single column.
		/// </summary>
		/// <value><c>true</c> if the scroll viewer uses a single column; otherwise, <c>false</c>.</value>
		public bool UseSingleColumn {
			get { return (bool)this.GetValue(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery.UseSingleColumnProperty); }
			set { this.SetValue(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery.UseSingleColumnProperty, value); }
		}
		/// <summary>
		/// Gets or sets the visibility of the scroll bar.
		/// </summary>
		/// <value>A <see cref="T:System.Windows.Controls.ScrollBarVisibility">ScrollBarVisibility</see> that represents the visibility of the scroll bar.  The default value is <see cref="F:System.Windows.Controls.ScrollBarVisibility.Visible">Visible</see>.</value>
		public ScrollBarVisibility VerticalScrollBarVisibility {
			get { return (ScrollBarVisibility)this.GetValue(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery.VerticalScrollBarVisibilityProperty); }
			set { this.SetValue(QuaneniaSoftware.Windows.Controls.Ribbon.Controls.PopupGallery.VerticalScrollBarVisibilityProperty, value); }
		}

		/// <summary>
		/// Represents a filter based on a specific category.
		/// </summary>
		private class CategoryFilter {
			/// <summary>
			/// Gets or sets whether filtering is enabled.
			/// </summary>
			/// <value><c>true</c> if filtering is enabled; otherwise, <c>false</c>.</value>
			internal bool CanFilter { get; set; }
			/// <summary>
			/// Gets or sets the category used for filtering.
			/// </summary>
			/// <value>The category used for filtering.</value>
			internal string FilterCategory { get; set; }
			/// <summary>
			/// Returns a flag indicating if the specified item passes the filter.
			/// </summary>
			/// <returns><c>true</c> if the item passes the filter; otherwise, <c>false</c>.</returns>
			internal bool FilterItem(object item) {
				if (this.CanFilter && this.FilterCategory != null) {
					var dependencyObject = item as DependencyObject;
					if (dependencyObject != null)
						return PopupGallery.GetCategory(dependencyObject) == this.FilterCategory;
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// An override of <see cref="GroupDescription"/> that uses the <see cref="P:PopupGallery.GetCategory">GetCategory</see> value as its group.
		/// </summary>
		private class GalleryCategoryGroupDescription : GroupDescription {
			/// <summary>
			/// Return the category value as the group name.
			/// </summary>
			/// <param name="item">The item.</param>
			/// <param name="level">The level.</param>
			/// <param name="culture">The culture.</param>
			public override object GroupNameFromItem(object item, int level, System.Globalization.CultureInfo culture) {
				var dependencyObject = item as DependencyObject;
				if (dependencyObject != null)
					return PopupGallery.GetCategory(dependencyObject);
				return null;
			}
		}
	}
}
