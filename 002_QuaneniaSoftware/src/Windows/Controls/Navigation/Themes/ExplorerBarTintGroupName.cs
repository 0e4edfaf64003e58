/*
 * Three explorer bar tint groups, numbered 0 to 2.
 */
namespace QuaneniaSoftware.Windows.Controls.Navigation.Themes {
    public enum ExplorerBarTintGroupName {
        Expander = 0, 
        ExpanderHeader = 1, 
        ExpanderHeaderState = 2, 
    }
}
