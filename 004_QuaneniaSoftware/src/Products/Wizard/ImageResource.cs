namespace QuaneniaSoftware.Products.Wizard {
    /// <summary>
    /// Represents an embedded image resource.
    /// </summary>
    public enum ImageResource {
        LicenseFormProductLogo,
    }
}
