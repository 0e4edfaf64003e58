// Stand-in for the shared base library (not in the commit): the kinds of licence an assembly is published under.
namespace QuaneniaSoftware.Products {
	/// <summary>
	/// Specifies the type of license applied to an assembly.
	/// </summary>
	public enum AssemblyLicenseType {
		/// <summary>A development build.</summary>
		Development,
		/// <summary>A complimentary version.</summary>
		ComplimentaryVersion,
		/// <summary>Licensed under a Quanenia Software license.</summary>
		QuaneniaSoftwareLicense,
	}
}
