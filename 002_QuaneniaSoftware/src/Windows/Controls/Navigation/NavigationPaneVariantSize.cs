/*
 * Four ordered sizes, from Collapsed (0) to Large (3), where a higher number means a larger size.
 */
namespace QuaneniaSoftware.Windows.Controls.Navigation {
    public enum NavigationPaneVariantSize {
        Collapsed = 0,
        Small = 1,
        Medium = 2,
        Large = 3,
    }
}
