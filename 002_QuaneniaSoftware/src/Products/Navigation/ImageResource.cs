/*
 * Declares image resource identifiers; it has a single member.
 */
namespace QuaneniaSoftware.Products.Navigation {
    public enum ImageResource
    {
        LicenseFormProductLogo, 
    }
}
