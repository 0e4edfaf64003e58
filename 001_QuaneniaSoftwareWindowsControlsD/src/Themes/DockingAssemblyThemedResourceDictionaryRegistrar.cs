namespace QuaneniaSoftware.Windows.Controls.Docking.Themes {
	using QuaneniaSoftware.Windows.Themes;

	/// <summary>
	/// Registers the <see cref="ThemedResourceDictionary"/> resources of the Docking assembly with the <see cref="ThemeManager"/>.
	/// </summary>
	/// <remarks>
	/// The assembly holds no theme-specific dictionary: the docking controls take their styles and the values of the
	/// <see cref="DockingCommonDictionary"/> keys from Themes/Generic.xaml, so there is no type to register.
	/// </remarks>
	public class DockingAssemblyThemedResourceDictionaryRegistrar : AssemblyThemedResourceDictionaryRegistrar {
		private static bool registered = false;

		/// <summary>
		/// Registers themed resource dictionary types.
		/// </summary>
		public override void Register() {
			if (registered)
				return;
			registered = true;
		}
	}
}
