/*
 * Six navigation bar tint groups with explicit values from 0 to 5.
 */
namespace QuaneniaSoftware.Windows.Controls.Navigation.Themes {
    public enum NavigationBarTintGroupName {
        ExpanderHeader = 0, 
        Header = 1, 
        HeaderButtonState = 2, 
        Pane = 3, 
        PaneState = 4, 
        Splitter = 5, 
    }
}
