using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.UI {
	/// <summary>
	/// Represents the small label that shows the key that accesses a ribbon control.
	/// </summary>
	public class KeyTip : Control {

		/// <summary>
		/// Identifies the KeyTipAccessed routed event, raised on an element when its key tip is accessed.
		/// </summary>
		public static readonly RoutedEvent KeyTipAccessedEvent = EventManager.RegisterRoutedEvent("KeyTipAccessed", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(KeyTip));

		/// <summary>
		/// Identifies the <see cref="AccessText"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AccessTextProperty = DependencyProperty.Register("AccessText", typeof(string), typeof(KeyTip), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsMeasure));

		/// <summary>
		/// Initializes the <see cref="KeyTip"/> class.
		/// </summary>
		static KeyTip() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(KeyTip), new FrameworkPropertyMetadata(typeof(KeyTip)));
			UIElement.FocusableProperty.OverrideMetadata(typeof(KeyTip), new FrameworkPropertyMetadata(false));
		}

		/// <summary>
		/// Gets or sets the text of the key tip.
		/// </summary>
		/// <value>The keys that access the element.</value>
		public string AccessText {
			get { return (string)this.GetValue(AccessTextProperty); }
			set { this.SetValue(AccessTextProperty, value); }
		}

	}
}
