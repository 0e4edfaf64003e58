using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {

	/// <summary>
	/// Represents the tool tip that <see cref="UI.ScreenTipService"/> shows for a ribbon control: header, description, image, keyboard shortcut and footer.
	/// </summary>
	public class ScreenTip : ToolTip {

		/// <summary>Identifies the <see cref="Description"/> dependency property.</summary>
		public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register("Description", typeof(object), typeof(ScreenTip), new FrameworkPropertyMetadata(null));

		/// <summary>Identifies the <see cref="Footer"/> dependency property.</summary>
		public static readonly DependencyProperty FooterProperty = DependencyProperty.Register("Footer", typeof(object), typeof(ScreenTip), new FrameworkPropertyMetadata(null));

		/// <summary>Identifies the <see cref="Header"/> dependency property.</summary>
		public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(ScreenTip), new FrameworkPropertyMetadata(null));

		/// <summary>Identifies the <see cref="HelpUri"/> dependency property.</summary>
		public static readonly DependencyProperty HelpUriProperty = DependencyProperty.Register("HelpUri", typeof(Uri), typeof(ScreenTip), new FrameworkPropertyMetadata(null));

		/// <summary>Identifies the <see cref="ImageSource"/> dependency property.</summary>
		public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(ScreenTip), new FrameworkPropertyMetadata(null));

		/// <summary>Identifies the <see cref="KeyboardShortcut"/> dependency property.</summary>
		public static readonly DependencyProperty KeyboardShortcutProperty = DependencyProperty.Register("KeyboardShortcut", typeof(string), typeof(ScreenTip), new FrameworkPropertyMetadata(null));

		static ScreenTip() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ScreenTip), new FrameworkPropertyMetadata(typeof(ScreenTip)));
		}

		/// <summary>Gets or sets the description.</summary>
		public object Description {
			get { return this.GetValue(DescriptionProperty); }
			set { this.SetValue(DescriptionProperty, value); }
		}

		/// <summary>Gets or sets the footer.</summary>
		public object Footer {
			get { return this.GetValue(FooterProperty); }
			set { this.SetValue(FooterProperty, value); }
		}

		/// <summary>Gets or sets the header.</summary>
		public object Header {
			get { return this.GetValue(HeaderProperty); }
			set { this.SetValue(HeaderProperty, value); }
		}

		/// <summary>Gets or sets the URI of the help topic.</summary>
		public Uri HelpUri {
			get { return (Uri)this.GetValue(HelpUriProperty); }
			set { this.SetValue(HelpUriProperty, value); }
		}

		/// <summary>Gets or sets the image.</summary>
		public ImageSource ImageSource {
			get { return (ImageSource)this.GetValue(ImageSourceProperty); }
			set { this.SetValue(ImageSourceProperty, value); }
		}

		/// <summary>Gets or sets the text of the keyboard shortcut.</summary>
		public string KeyboardShortcut {
			get { return (string)this.GetValue(KeyboardShortcutProperty); }
			set { this.SetValue(KeyboardShortcutProperty, value); }
		}

		/// <summary>Gets or sets the element the screen tip is shown for.</summary>
		public UIElement OwnerElement { get; set; }

	}

}
