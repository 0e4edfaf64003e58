using System.ComponentModel;

namespace QuaneniaSoftware.Products.Docking {
	/// <summary>
	/// Represents a source for Quanenia WPF Docking licenses.
	/// </summary>
	[LicenseProvider(typeof(WpfStudioLicenseProvider<AssemblyInfo>))]
	public sealed class DockingLicenseToken : QuaneniaLicenseToken {

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingLicenseToken"/> class.
		/// </summary>
		public DockingLicenseToken() : this(null) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingLicenseToken"/> class with a specified owner.
		/// </summary>
		/// <param name="owner">The owner of the license.</param>
		public DockingLicenseToken(object owner) : base(owner) {
			QuaneniaLicenseProvider.EnsureLicenseProvider(this, typeof(WpfStudioLicenseProvider<AssemblyInfo>));
			this.License = LicenseManager.Validate(typeof(DockingLicenseToken), this) as QuaneniaLicense;
		}

	} // Class

} // Namespace
