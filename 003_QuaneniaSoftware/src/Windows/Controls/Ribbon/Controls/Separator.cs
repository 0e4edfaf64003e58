using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {

	/// <summary>
	/// Represents a separator between ribbon controls (also on the Quick Access ToolBar).
	/// </summary>
	public class Separator : Control {

		static Separator() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(Separator), new FrameworkPropertyMetadata(typeof(Separator)));
			UIElement.FocusableProperty.OverrideMetadata(typeof(Separator), new FrameworkPropertyMetadata(false));
		}

	}

}
