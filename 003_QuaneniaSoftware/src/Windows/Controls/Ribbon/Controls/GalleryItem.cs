using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {

	/// <summary>
	/// Represents an item of a gallery: hovering previews it, clicking commits it.
	/// </summary>
	public class GalleryItem : ContentControl {

		/// <summary>Identifies the <see cref="CanZoomIn"/> dependency property.</summary>
		public static readonly DependencyProperty CanZoomInProperty = DependencyProperty.Register("CanZoomIn", typeof(bool), typeof(GalleryItem), new FrameworkPropertyMetadata(false));

		/// <summary>Identifies the <see cref="IsSelected"/> dependency property.</summary>
		public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool), typeof(GalleryItem), new FrameworkPropertyMetadata(false));

		static GalleryItem() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(GalleryItem), new FrameworkPropertyMetadata(typeof(GalleryItem)));
		}

		/// <summary>
		/// Gets or sets whether the item shows zoomed in when hovered.
		/// </summary>
		public bool CanZoomIn {
			get { return (bool)this.GetValue(CanZoomInProperty); }
			set { this.SetValue(CanZoomInProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the item is the selected item of its gallery.
		/// </summary>
		public bool IsSelected {
			get { return (bool)this.GetValue(IsSelectedProperty); }
			set { this.SetValue(IsSelectedProperty, value); }
		}

		private GalleryBase Gallery {
			get { return ItemsControl.ItemsControlFromItemContainer(this) as GalleryBase; }
		}

		/// <summary>
		/// Previews the item in its gallery.
		/// </summary>
		protected override void OnMouseEnter(MouseEventArgs e) {
			base.OnMouseEnter(e);
			GalleryBase gallery = this.Gallery;
			if (gallery != null)
				gallery.SetPreviewItem(this);
		}

		/// <summary>
		/// Commits the item in its gallery.
		/// </summary>
		protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e) {
			base.OnMouseLeftButtonUp(e);
			GalleryBase gallery = this.Gallery;
			if ((gallery == null) || e.Handled)
				return;
			e.Handled = true;
			gallery.DispatchClick(this, ExecuteReason.Mouse);
		}

		/// <summary>
		/// Commits the item in its gallery on the return or space key.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);
			GalleryBase gallery = this.Gallery;
			if ((gallery == null) || e.Handled || ((e.Key != Key.Return) && (e.Key != Key.Space)))
				return;
			e.Handled = true;
			gallery.DispatchClick(this, ExecuteReason.Keyboard);
		}

	}

}
