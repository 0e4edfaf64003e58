using System.ComponentModel;

namespace QuaneniaSoftware.Products.Wizard {
	/// <summary>
	/// Represents a source for Quanenia WPF Wizard licenses.
	/// </summary>
	[LicenseProvider(typeof(WpfStudioLicenseProvider<AssemblyInfo>))]
	public sealed class WizardLicenseToken : QuaneniaLicenseToken {

		/// <summary>
		/// Initializes a new instance of the <see cref="WizardLicenseToken"/> class.
		/// </summary>
		public WizardLicenseToken() : this(null) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="WizardLicenseToken"/> class with a specified owner.
		/// </summary>
		/// <param name="owner">The owner of the license.</param>
		public WizardLicenseToken(object owner) : base(owner) {
			QuaneniaLicenseProvider.EnsureLicenseProvider(this, typeof(WpfStudioLicenseProvider<AssemblyInfo>));
			this.License = LicenseManager.Validate(typeof(WizardLicenseToken), this) as QuaneniaLicense;
		}

	} // Class

} // Namespace
