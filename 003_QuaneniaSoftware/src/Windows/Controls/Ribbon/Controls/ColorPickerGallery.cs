using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using QuaneniaSoftware.Products.Ribbon;
using QuaneniaSoftware.Windows.Controls.Ribbon;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;
using QuaneniaSoftware.Windows.Media;
using QuaneniaSoftware.Windows;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls
{

	/// <summary>
	/// Represents a color picker gallery.
	/// </summary>
	public class ColorPickerGallery : PopupGallery
	{

		// Properties
		/// <summary>Identifies the LayoutBehavior dependency property.</summary>
		public static readonly DependencyProperty LayoutBehaviorProperty = DependencyProperty.RegisterAttached(@"LayoutBehavior", typeof(ColorPickerGalleryItemLayoutBehavior), typeof(ColorPickerGallery), new FrameworkPropertyMetadata(ColorPickerGalleryItemLayoutBehavior.Default));

		private DeferrableObservableCollection<SolidColorBrush> cachedItems = null;

		/// <summary>
		/// Initializes the <see cref="ColorPickerGallery"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static ColorPickerGallery() {
			// Override styles and metadata
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ColorPickerGallery), new FrameworkPropertyMetadata(typeof(ColorPickerGallery)));
			PopupGallery.CategorizedItemsSourceProperty.OverrideMetadata(typeof(ColorPickerGallery), new FrameworkPropertyMetadata((IEnumerable)null, ColorPickerGallery.OnCategorizedItemsSourceChanged));
			PopupGallery.InitialColumnCountProperty.OverrideMetadata(typeof(ColorPickerGallery), new FrameworkPropertyMetadata(10));
			PopupGallery.VerticalScrollBarVisibilityProperty.OverrideMetadata(typeof(ColorPickerGallery), new FrameworkPropertyMetadata(ScrollBarVisibility.Hidden));
		}
		
		/// <summary>
		/// Handles when the collection is changed underneath the generated items.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">A <see cref="NotifyCollectionChangedEventArgs" /> that contains the event data.</param>
		private void cachedItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			this.GenerateColorShades();
		}

		/// <summary>
		/// Handles when the categorized items source property or a collection it implements is changed.
		/// </summary>
		private static void OnCategorizedItemsSourceChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			ColorPickerGallery gallery = (ColorPickerGallery)sender;

			// Unwire events
			INotifyCollectionChanged oldCollection = e.OldValue as INotifyCollectionChanged;
			if (oldCollection != null)
				oldCollection.CollectionChanged -= new NotifyCollectionChangedEventHandler(gallery.cachedItems_CollectionChanged);

			// Wire events
			INotifyCollectionChanged newCollection = e.NewValue as INotifyCollectionChanged;
			if (newCollection != null)
				newCollection.CollectionChanged += new NotifyCollectionChangedEventHandler(gallery.cachedItems_CollectionChanged);
		}

		/// <summary>
		/// Repopulates the cached items.
		/// </summary>
		private void GenerateColorShades() {
			const int rowCount = 5;
      double[][] shadeIncrements = new double[][] {
                                     new double[] { -5, -15, -25, -35, -50 }, // White
                                     new double[] { +50, +35, +25, +15, +5 }, // Black
                                     new double[] { -10, -25, -50, -75, -90 }, // Bright colors
                                     new double[] { +80, +60, +40, -25, -50 } // Other colors
                                   };

			// Create the items
			if (this.cachedItems == null) 
				this.cachedItems = new DeferrableObservableCollection<SolidColorBrush>();
			else
				this.cachedItems.Clear();

			if (this.CategorizedItemsSource != null) {
				this.cachedItems.BeginUpdate();
				try {

					// Add all brushes of the categorized items
					var tempColorItems = new List<SolidColorBrush>();
					foreach (object item in this.CategorizedItemsSource) {
						SolidColorBrush brushItem = item as SolidColorBrush;
						if (brushItem != null)
							this.cachedItems.Add(brushItem);
					}

					for (int i = 0; i < rowCount; i++) {
						foreach (SolidColorBrush colorItem in this.cachedItems) {
							// Only shaded items get shades
							if (GetLayoutBehavior(colorItem) != ColorPickerGalleryItemLayoutBehavior.Shaded)
								continue;

              // Create new color piece
              UIColor color = UIColor.FromColor(colorItem.Color);

              SolidColorBrush pieceItem = new SolidColorBrush();
              PopupGallery.SetCategory(pieceItem, PopupGallery.GetCategory(colorItem));

              // Determine shade increments and style
              double[] incrementArray = null;
              string toolTipDescription = null;

              int colorType;
              if (colorItem.Color == Colors.White)
                colorType = 0;
              else if (colorItem.Color == Colors.Black)
                colorType = 1;
              else 
                if (color.W3CBrightness > 178)
                  colorType = 2;
                else                
                  colorType = 3;


                incrementArray = shadeIncrements[colorType];

              // Preset increments value
              double increment = incrementArray[i];

              // Preset tooltip text
              toolTipDescription = ScreenTipService.GetScreenTipHeader(colorItem) as string;
              if (!string.IsNullOrEmpty(toolTipDescription))
                toolTipDescription += @" ";

              if (increment < 0) {

                // Disregard saturation
                color.HlsLightness = color.HlsLightness * (100 + increment) / 100;

                // Create a tooltip
                toolTipDescription += SR.GetString(SRName.UIColorPickerGalleryItemShadeDarkerToolTip) + @" ";
                toolTipDescription += Math.Abs(increment) + SR.GetString(SRName.UISymbolPercent);

              }
              else {
                color.HlsLightness = color.HlsLightness + (1.0 - color.HlsLightness) * increment / 100;

                // Create a tooltip
                toolTipDescription += SR.GetString(SRName.UIColorPickerGalleryItemShadeLighterToolTip) + @" ";
                toolTipDescription += increment + SR.GetString(SRName.UISymbolPercent);
              }

              // Setup the layout behavior and the tool tip
              if (i == 0)
                SetLayoutBehavior(pieceItem, ColorPickerGalleryItemLayoutBehavior.GroupStart);
              else if (i == rowCount-1)
                SetLayoutBehavior(pieceItem, ColorPickerGalleryItemLayoutBehavior.GroupEnd);
              else
                SetLayoutBehavior(pieceItem, ColorPickerGalleryItemLayoutBehavior.GroupInner);
              ScreenTipService.SetScreenTipHeader(pieceItem, toolTipDescription);

							// Create the item
							pieceItem.Color = color.ToColor();
							tempColorItems.Add(pieceItem);

						}
					}

					// Add the generated shades
					foreach (SolidColorBrush pieceItem in tempColorItems)
						this.cachedItems.Add(pieceItem);

				}
				finally {
					this.cachedItems.EndUpdate();
				}
			}
		}

		/// <summary>
		/// Gets an enumerable collection of items for the categorized items source.
		/// </summary>
		/// <returns>
		/// An enumerable collection of items.
		/// </returns>
		protected override IEnumerable GetCategorizedItemsSource() {
			this.GenerateColorShades();

			return (this.CategorizedItemsSource != null) ? this.cachedItems : null;
		}
		
		/// <summary>
		/// Gets the default theme colors.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
		public static Color[] DefaultThemeColors {
			get {
				return new Color[] {
					Color.FromRgb(255, 255, 255),
					Color.FromRgb(0, 0, 0),
					Color.FromRgb(238, 236, 225),
					Color.FromRgb(31, 73, 125),
					Color.FromRgb(79, 129, 189),
					Color.FromRgb(192, 80, 77),
					Color.FromRgb(155, 187, 89),
					Color.FromRgb(128, 100, 162),
					Color.FromRgb(75, 172, 198),
					Color.FromRgb(247, 150, 70)
				};
			}
		}

		/// <summary>
		/// Gets the layout behavior for the specified dependency object.
		/// </summary>
		/// <param name="obj">The object to query.</param>
		/// <returns>A <see cref="ColorPickerGalleryItemLayoutBehavior" />.</returns>
		/// <exception cref="ArgumentNullException">Thrown if obj is a null reference.</exception>
		public static ColorPickerGalleryItemLayoutBehavior GetLayoutBehavior(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException(@"obj");
			return (ColorPickerGalleryItemLayoutBehavior)obj.GetValue(ColorPickerGallery.LayoutBehaviorProperty);
		}
		
		/// <summary>
		/// Sets the layout behavior for the specified dependency object.
		/// </summary>
		/// <param name="obj">The object to modify.</param>
		/// <param name="value">The <see cref="ColorPickerGalleryItemLayoutBehavior" />.</param>
		/// <exception cref="ArgumentNullException">Thrown if obj is a null reference.</exception>
		public static void SetLayoutBehavior(DependencyObject obj, ColorPickerGalleryItemLayoutBehavior value) {
			if (obj == null) throw new ArgumentNullException(@"obj");
			obj.SetValue(ColorPickerGallery.LayoutBehaviorProperty, value);
		}

		/// <summary>
		/// Gets the standard colors.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
		public static Color[] StandardColors {
			get {
				return new Color[] {
					Color.FromRgb(192, 0, 0),
					Color.FromRgb(255, 0, 0),
					Color.FromRgb(255, 192, 0),
					Color.FromRgb(255, 255, 0),
					Color.FromRgb(146, 208, 80),
					Color.FromRgb(0, 176, 80),
					Color.FromRgb(0, 176, 240),
					Color.FromRgb(0, 112, 192),
					Color.FromRgb(0, 32, 96),
					Color.FromRgb(112, 48, 160)
				};
			}
		}

	}

}
