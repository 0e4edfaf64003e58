/*
 * Selects one of two breadcrumb conversion targets, Path (0) or Trail (1).
 */
namespace QuaneniaSoftware.Windows.Controls.Navigation {
    public enum BreadcrumbConvertItemTargetType {
        Path = 0,
        Trail = 1,
    }
}
