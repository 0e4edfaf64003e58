using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {

	/// <summary>
	/// Represents the application menu of a <see cref="Ribbon"/>; it opens while the ribbon's IsBackstageOpen is set.
	/// </summary>
	public class ApplicationMenu : ItemsControl {

		static ApplicationMenu() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ApplicationMenu), new FrameworkPropertyMetadata(typeof(ApplicationMenu)));
		}

	}

}
