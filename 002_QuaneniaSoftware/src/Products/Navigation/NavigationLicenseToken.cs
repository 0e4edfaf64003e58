using System.ComponentModel;

namespace QuaneniaSoftware.Products.Navigation {
	/// <summary>
	/// Represents the license token for Navigation.
	/// </summary>
	[LicenseProvider(typeof(WpfStudioLicenseProvider<AssemblyInfo>))]
	public sealed class NavigationLicenseToken : QuaneniaLicenseToken {

		/// <summary>
		/// Initializes a new instance of the <see cref="NavigationLicenseToken"/> class.
		/// </summary>
		public NavigationLicenseToken() : this(null) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="NavigationLicenseToken"/> class.
		/// </summary>
		/// <param name="owner">The owner object.</param>
		public NavigationLicenseToken(object owner) : base(owner) {
			QuaneniaLicenseProvider.EnsureLicenseProvider(this, typeof(WpfStudioLicenseProvider<AssemblyInfo>));
			this.License = LicenseManager.Validate(typeof(NavigationLicenseToken), this) as QuaneniaLicense;
		}

	}

}
