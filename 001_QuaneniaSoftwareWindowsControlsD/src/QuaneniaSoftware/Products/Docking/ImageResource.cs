namespace QuaneniaSoftware.Products.Docking {
	/// <summary>
	/// Represents an embedded image resource.
	/// </summary>
	public enum ImageResource {
		/// <summary>The product logo shown in the license registration form.</summary>
		LicenseFormProductLogo,
	}
}
