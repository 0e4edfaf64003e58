using System.Windows;
using System.ComponentModel;

namespace QuaneniaSoftware.Products.Ribbon {
	/// <summary>
	/// Represents the license token for Ribbon.
	/// </summary>
	[LicenseProvider(typeof(WpfStudioLicenseProvider<AssemblyInfo>))]
	public sealed class RibbonLicenseToken : QuaneniaLicenseToken {

		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonLicenseToken"/> class.
		/// </summary>
		public RibbonLicenseToken() : this(null) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonLicenseToken"/> class.
		/// </summary>
		/// <param name="owner">The owner object.</param>
		public RibbonLicenseToken(object owner) : base(owner) {
			QuaneniaLicenseProvider.EnsureLicenseProvider(this, typeof(WpfStudioLicenseProvider<AssemblyInfo>));
			this.License = LicenseManager.Validate(typeof(RibbonLicenseToken), this) as QuaneniaLicense;
		}

	}

}
