namespace QuaneniaSoftware.Products.Ribbon
{
	/// <summary>
	/// Specifies an image resource.
	/// </summary>
	public enum ImageResource
	{
		/// <summary>
		/// The LicenseForm product logo
		/// </summary>
		LicenseFormProductLogo,
	}
}
