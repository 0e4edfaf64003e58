using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {

	/// <summary>
	/// Represents a small tool bar that shows near the mouse or above a <see cref="ContextMenu"/>, and fades as the mouse moves away (see <see cref="UI.MiniToolBarService"/>).
	/// </summary>
	public class MiniToolBar : ItemsControl {

		/// <summary>Identifies the <see cref="InitialOpacity"/> dependency property.</summary>
		public static readonly DependencyProperty InitialOpacityProperty = DependencyProperty.Register("InitialOpacity", typeof(double), typeof(MiniToolBar), new FrameworkPropertyMetadata(0.5));

		static MiniToolBar() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(MiniToolBar), new FrameworkPropertyMetadata(typeof(MiniToolBar)));
		}

		/// <summary>
		/// Gets or sets the opacity of the tool bar when it opens, before the mouse comes near.
		/// </summary>
		public double InitialOpacity {
			get { return (double)this.GetValue(InitialOpacityProperty); }
			set { this.SetValue(InitialOpacityProperty, value); }
		}

	}

}
