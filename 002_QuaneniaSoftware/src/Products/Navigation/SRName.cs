/*
 * Lists the keys for the navigation bar's localized user interface strings: customize menu items,
 * options window labels and title, and minimize or expand tooltips. A key is passed to
 * SR.GetString to get its string. The options window does this for its title, passing the bar's
 * own title as an extra argument.
 */
namespace QuaneniaSoftware.Products.Navigation {
    public enum SRName
    {
        UINavigationBarCustomizeButtonToolTip, 
        UINavigationBarCustomizeMenuItemAddRemoveButtonsText, 
        UINavigationBarCustomizeMenuItemOptionsText, 
        UINavigationBarCustomizeMenuItemShowFewerButtonsText, 
        UINavigationBarCustomizeMenuItemShowMoreButtonsText, 
        UINavigationBarOptionsWindowCancelButtonText, 
        UINavigationBarOptionsWindowDisplayButtonsLabelText, 
        UINavigationBarOptionsWindowMoveDownButtonText, 
        UINavigationBarOptionsWindowMoveUpButtonText, 
        UINavigationBarOptionsWindowOkButtonText, 
        UINavigationBarOptionsWindowResetButtonText, 
        UINavigationBarOptionsWindowTitle, 
        UINavigationBarToggleMinimizationButtonExpandToolTip, 
        UINavigationBarToggleMinimizationButtonMinimizeToolTip, 
        UINavigationBarToggleMinimizedPopupButtonExpandToolTip, 
    }
}
