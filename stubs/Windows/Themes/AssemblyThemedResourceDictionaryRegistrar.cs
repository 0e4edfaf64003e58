// Stand-in for the shared base library (not in the commit): one per assembly, registers its themed dictionaries.

namespace QuaneniaSoftware.Windows.Themes {
	/// <summary>
	/// Represents the base class of an assembly's registrar of <see cref="ThemedResourceDictionary"/> types with the <see cref="ThemeManager"/>.
	/// </summary>
	/// <remarks>
	/// The <see cref="ThemeManager"/> finds the non-abstract subclass in each loaded assembly that uses this library
	/// and calls <see cref="Register"/> on a new instance.
	/// </remarks>
	public abstract class AssemblyThemedResourceDictionaryRegistrar {

		/// <summary>
		/// Registers the themed resource dictionary types of the assembly.
		/// </summary>
		public abstract void Register();
	}
}
