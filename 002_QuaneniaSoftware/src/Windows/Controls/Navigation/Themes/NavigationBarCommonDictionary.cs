using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Themes {
	/// <summary>
	/// Represents a common base dictionary of <see cref="Style"/>s and <see cref="DataTemplate"/>s for the NavigationBar group.
	/// </summary>
	public abstract class NavigationBarCommonDictionary : NavigationBarBaseDictionary {
		private static ComponentResourceKey borderBrushKey;
		private static ComponentResourceKey paneHeaderBackgroundNormalBrushKey;

		/// <summary>Identifies the NavigationBar BorderBrush resource within a theme</summary>
		public static ResourceKey BorderBrushKey {
			get {
				if (borderBrushKey == null) borderBrushKey = new ComponentResourceKey(typeof(NavigationBar), "BorderBrush");
				return borderBrushKey;
			}
		}
		/// <summary>Identifies the NavigationBar PaneHeaderBackgroundNormalBrush resource within a theme</summary>
		public static ResourceKey PaneHeaderBackgroundNormalBrushKey {
			get {
				if (paneHeaderBackgroundNormalBrushKey == null) paneHeaderBackgroundNormalBrushKey = new ComponentResourceKey(typeof(NavigationBar), "PaneHeaderBackgroundNormalBrush");
				return paneHeaderBackgroundNormalBrushKey;
			}
		}
	}
}
