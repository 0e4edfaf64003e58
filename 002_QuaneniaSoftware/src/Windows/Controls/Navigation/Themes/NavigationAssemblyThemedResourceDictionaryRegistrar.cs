using QuaneniaSoftware.Windows.Themes;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Themes {
	/// <summary>
	/// Registers the <see cref="ThemedResourceDictionary"/> resources of the Navigation assembly with the <see cref="ThemeManager"/>.
	/// </summary>
	public class NavigationAssemblyThemedResourceDictionaryRegistrar : AssemblyThemedResourceDictionaryRegistrar {
		private static bool registered = false;

		/// <summary>
		/// Registers themed resource dictionary types.
		/// </summary>
		public override void Register() {
			if (registered)
				return;
			registered = true;

			ThemeManager.Register(CommonThemeName.AeroNormalColor.ToString(), BreadcrumbBaseDictionary.GroupName, typeof(BreadcrumbAeroNormalColorDictionary));
			ThemeManager.Register(CommonThemeName.Classic.ToString(), BreadcrumbBaseDictionary.GroupName, typeof(BreadcrumbClassicDictionary));
			ThemeManager.Register(CommonThemeName.LunaHomestead.ToString(), BreadcrumbBaseDictionary.GroupName, typeof(BreadcrumbLunaHomesteadDictionary));
			ThemeManager.Register(CommonThemeName.LunaMetallic.ToString(), BreadcrumbBaseDictionary.GroupName, typeof(BreadcrumbLunaMetallicDictionary));
		}
	}
}
