using System.Windows.Input;
using QuaneniaSoftware.Products.Navigation;

namespace QuaneniaSoftware.Windows.Controls.Navigation {
  /// <summary>
  /// Provides the commands that a <see cref="NavigationBar"/> handles.
  /// </summary>
  public static class NavigationBarCommands {

    /// <summary>Shows one more large pane.</summary>
    public static readonly RoutedUICommand ShowMorePanes = new RoutedUICommand(SR.GetString(SRName.UINavigationBarCustomizeMenuItemShowMoreButtonsText), "ShowMorePanes", typeof(NavigationBarCommands));
    /// <summary>Shows one fewer large pane.</summary>
    public static readonly RoutedUICommand ShowFewerPanes = new RoutedUICommand(SR.GetString(SRName.UINavigationBarCustomizeMenuItemShowFewerButtonsText), "ShowFewerPanes", typeof(NavigationBarCommands));
    /// <summary>Shows the options window.</summary>
    public static readonly RoutedUICommand ShowOptionsWindow = new RoutedUICommand(SR.GetString(SRName.UINavigationBarCustomizeMenuItemOptionsText), "ShowOptionsWindow", typeof(NavigationBarCommands));
    /// <summary>Toggles the visibility of the <see cref="NavigationPane"/> given as parameter.</summary>
    public static readonly RoutedCommand TogglePaneVisibility = new RoutedCommand("TogglePaneVisibility", typeof(NavigationBarCommands));
    /// <summary>Selects the <see cref="NavigationPane"/> given as parameter.</summary>
    public static readonly RoutedCommand SelectPane = new RoutedCommand("SelectPane", typeof(NavigationBarCommands));

  }
}
