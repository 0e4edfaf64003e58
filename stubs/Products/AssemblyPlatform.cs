// Stand-in for the shared base library (not in the commit): the platforms an assembly targets.
namespace QuaneniaSoftware.Products {
	/// <summary>
	/// Specifies the platform of an assembly.
	/// </summary>
	public enum AssemblyPlatform {
		/// <summary>WPF.</summary>
		Wpf,
		/// <summary>WPF 3.0.</summary>
		Wpf30,
	}
}
