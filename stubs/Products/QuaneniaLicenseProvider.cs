// Stand-in for the shared base library (not in the commit): the licence provider of the products.
// It refuses every token: it hands back a licence that is not valid (never null, as LicenseManager.Validate
// would throw). No key, setting or date passes it.
using System;
using System.ComponentModel;

namespace QuaneniaSoftware.Products {
	/// <summary>
	/// Provides licenses for Quanenia Software products.
	/// </summary>
	public class QuaneniaLicenseProvider : LicenseProvider {

		/// <summary>
		/// Makes sure that the license provider of the given type serves the token's type (named by the
		/// <see cref="LicenseProviderAttribute"/> on the token's class, which <see cref="LicenseManager"/> reads).
		/// </summary>
		/// <param name="token">The license token.</param>
		/// <param name="providerType">The type of the license provider.</param>
		/// <exception cref="LicenseException">The token's class names no or another license provider.</exception>
		public static void EnsureLicenseProvider(object token, Type providerType) {
			Type tokenType = token.GetType();
			LicenseProviderAttribute attribute = (LicenseProviderAttribute)Attribute.GetCustomAttribute(tokenType, typeof(LicenseProviderAttribute), false);
			if ((attribute == null) || (attribute.LicenseProvider != providerType))
				throw new LicenseException(tokenType, token);
		}

		/// <summary>
		/// Gets the information of the product assembly the provider licenses, or null if unknown.
		/// </summary>
		protected virtual AssemblyInfo AssemblyInfo {
			get { return null; }
		}

		/// <summary>
		/// Returns the license of the product: a <see cref="QuaneniaLicense"/> that is not valid.
		/// </summary>
		/// <param name="context">The license context.</param>
		/// <param name="type">The type of the token being licensed.</param>
		/// <param name="instance">The token being licensed.</param>
		/// <param name="allowExceptions">Whether a <see cref="LicenseException"/> may be thrown.</param>
		/// <returns>The license, never null.</returns>
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) {
			return new QuaneniaLicense(this.AssemblyInfo, false);
		}
	}
}
