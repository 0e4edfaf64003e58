using System.Windows;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {

	/// <summary>
	/// Represents a gallery shown in a <see cref="Group"/>, whose column count follows the group's variant size.
	/// </summary>
	public class RibbonGallery : GalleryBase {

		/// <summary>Identifies the <see cref="CanAutoSize"/> dependency property.</summary>
		public static readonly DependencyProperty CanAutoSizeProperty = DependencyProperty.Register("CanAutoSize", typeof(bool), typeof(RibbonGallery), new FrameworkPropertyMetadata(true));

		/// <summary>Identifies the <see cref="ColumnCount"/> dependency property.</summary>
		public static readonly DependencyProperty ColumnCountProperty = DependencyProperty.Register("ColumnCount", typeof(int), typeof(RibbonGallery), new FrameworkPropertyMetadata(3, FrameworkPropertyMetadataOptions.AffectsMeasure));

		/// <summary>Identifies the <see cref="LargeVariantColumnCount"/> dependency property.</summary>
		public static readonly DependencyProperty LargeVariantColumnCountProperty = DependencyProperty.Register("LargeVariantColumnCount", typeof(int), typeof(RibbonGallery), new FrameworkPropertyMetadata(3));

		/// <summary>Identifies the <see cref="MediumVariantColumnCount"/> dependency property.</summary>
		public static readonly DependencyProperty MediumVariantColumnCountProperty = DependencyProperty.Register("MediumVariantColumnCount", typeof(int), typeof(RibbonGallery), new FrameworkPropertyMetadata(3));

		static RibbonGallery() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(RibbonGallery), new FrameworkPropertyMetadata(typeof(RibbonGallery)));
		}

		/// <summary>
		/// Gets or sets whether the gallery grows beyond its large column count when the group has room.
		/// </summary>
		public bool CanAutoSize {
			get { return (bool)this.GetValue(CanAutoSizeProperty); }
			set { this.SetValue(CanAutoSizeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the number of columns shown.
		/// </summary>
		public int ColumnCount {
			get { return (int)this.GetValue(ColumnCountProperty); }
			set { this.SetValue(ColumnCountProperty, value); }
		}

		/// <summary>
		/// Gets or sets the number of columns when the group is large.
		/// </summary>
		public int LargeVariantColumnCount {
			get { return (int)this.GetValue(LargeVariantColumnCountProperty); }
			set { this.SetValue(LargeVariantColumnCountProperty, value); }
		}

		/// <summary>
		/// Gets or sets the number of columns when the group is of medium size.
		/// </summary>
		public int MediumVariantColumnCount {
			get { return (int)this.GetValue(MediumVariantColumnCountProperty); }
			set { this.SetValue(MediumVariantColumnCountProperty, value); }
		}

		/// <summary>
		/// Takes the item size from the first item container.
		/// </summary>
		protected override void PrepareContainerForItemOverride(DependencyObject element, object item) {
			base.PrepareContainerForItemOverride(element, item);
			GalleryItem galleryItem = element as GalleryItem;
			if ((galleryItem != null) && this.ItemSize.IsEmpty) {
				galleryItem.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
				this.ItemSize = galleryItem.DesiredSize;
			}
		}

	}

}
