using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Media;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Primitives {
    /// <summary>
    /// A base class for breadcrumb buttons.
    /// </summary>
    public abstract class BreadcrumbButtonBase : PopupButton {

        private Breadcrumb breadcrumbOwner;

        /// <summary>
        /// When overridden in a derived class, generates the context menu for the button.
        /// </summary>
        /// <returns>The <see cref="ContextMenu"/> for the button.</returns>
        protected abstract ContextMenu GenerateContextMenu();

        /// <summary>
        /// Static constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static BreadcrumbButtonBase() {
            // AutomationProperties
            AutomationProperties.NameProperty.OverrideMetadata(typeof(BreadcrumbButtonBase), new FrameworkPropertyMetadata(typeof(BreadcrumbButtonBase).Name));
        }

        /// <summary>
        /// Unhooks events from a <see cref="ContextMenu"/> and releases it if it is the current popup menu.
        /// </summary>
        /// <param name="menu">The <see cref="ContextMenu"/> from which to unhook.</param>
        private void DetachPopupMenuEvents(ContextMenu menu) {

            // Return if the menu does not exist
            if (menu == null)
                return;

            // Unhook from the given context menu
            menu.LostMouseCapture -= new MouseEventHandler(this.PopupMenu_LostMouseCapture);
            menu.MouseMove -= new MouseEventHandler(this.PopupMenu_MouseMove);
            menu.Opened -= new RoutedEventHandler(this.PopupMenu_Opened);
            menu.Closed -= new RoutedEventHandler(this.PopupMenu_Closed);

            // Return if the menu is not the current popup menu
            if (!ReferenceEquals(menu, PopupMenu))
                return;

            if (this.breadcrumbOwner != null)
                this.breadcrumbOwner.AutoOpenPopups = false;
            base.PopupMenu = null;
            this.breadcrumbOwner = null;
        }

        /// <summary>
        /// Occurs when the context menu is closed.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">The event arguments.</param>
        private void PopupMenu_Closed(object sender, RoutedEventArgs e) {
            DetachPopupMenuEvents((ContextMenu)sender);
        }

        /// <summary>
        /// Handles the lost mouse capture event of the underlying popup menu.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">The event arguments.</param>
        private void PopupMenu_LostMouseCapture(object sender, MouseEventArgs e) {
            if ((this.breadcrumbOwner != null) && ((e.LeftButton == MouseButtonState.Pressed) || (e.RightButton == MouseButtonState.Pressed)))
                this.breadcrumbOwner.AutoOpenPopups = false;
        }

        /// <summary>
        /// Handles a mouse move event on a menu item within the underlying popup panel.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">The event arguments.</param>
        private void PopupMenu_MouseMove(object sender, MouseEventArgs e) {
            if (this.breadcrumbOwner != null)
                this.breadcrumbOwner.AnnotatePopupAsNeeded(this, e);
        }

        /// <summary>
        /// Handles the opening of the popup containing the menu.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">The event arguments.</param>
        private void PopupMenu_Opened(object sender, RoutedEventArgs e) {
            if (this.breadcrumbOwner != null)
                this.breadcrumbOwner.AutoOpenPopups = true;
        }

        /// <summary>
        /// Initializes the popup and its contents in preparation to be displayed.
        /// </summary>
        private void InitializePopup() {
            ContextMenu popupMenu = null;

            // Release the existing menu
            if (PopupMenu != null)
                DetachPopupMenuEvents(PopupMenu);

            // Get the breadcrumb containing this button
            this.breadcrumbOwner = (VisualTreeHelperExtended.GetAncestor(this, typeof(Breadcrumb)) as Breadcrumb);

            // Generate the context menu
            popupMenu = GenerateContextMenu();
            if ((popupMenu != null) && (popupMenu.Items.Count > 0)) {

                // Update properties
                base.PopupMenu = popupMenu;
                PopupMenu.HorizontalOffset = (double)GetValue(Breadcrumb.MenuHorizontalOffsetProperty);
                PopupMenu.VerticalOffset = (double)GetValue(Breadcrumb.MenuVerticalOffsetProperty);

                // Hook the PopupMenu events
                PopupMenu.LostMouseCapture += new MouseEventHandler(this.PopupMenu_LostMouseCapture);
                PopupMenu.MouseMove += new MouseEventHandler(this.PopupMenu_MouseMove);
                PopupMenu.Closed += new RoutedEventHandler(this.PopupMenu_Closed);
                PopupMenu.Opened += new RoutedEventHandler(this.PopupMenu_Opened);

                KeyboardNavigation.SetTabNavigation(PopupMenu, KeyboardNavigationMode.Once);
                KeyboardNavigation.SetControlTabNavigation(PopupMenu, KeyboardNavigationMode.Once);
            }
            else
                base.PopupMenu = null;
        }

        /// <summary>
        /// Closes the popup.
        /// </summary>
        public void Close() {
            if (IsPopupOpen) {
                ContextMenu menu = PopupMenu;
                if (menu != null) {
                    DetachPopupMenuEvents(menu);
                    menu.IsOpen = false;
                    IsPopupOpen = false;
                    PopupMenu = null;
                }
            }
        }

        /// <summary>
        /// Creates and returns a menu item using the data.
        /// </summary>
        /// <param name="data">The data for the menu item container.</param>
        /// <param name="breadcrumbCommon">An instance of the <see cref="IBreadcrumbCommon"/> interface.</param>
        /// <param name="isExpanded">A value indicating whether the menu item is expanded.</param>
        /// <param name="commandTarget">The command target.</param>
        /// <param name="commandParameter">The command parameter.</param>
        /// <returns>The menu item.</returns>
        protected static MenuItem CreateMenuItem(object data, IBreadcrumbCommon breadcrumbCommon, bool isExpanded, IInputElement commandTarget, object commandParameter) {
            MenuItem item = new MenuItem();
            item.DataContext = data;

            Style style = null;
            DataTemplate template = null;
            DataTemplateSelector templateSelector = null;

            // Set the header
            if (!(data is BreadcrumbItem))
                item.Header = data;

            // Set the command
            item.Command = Breadcrumb.SelectItem;
            item.CommandTarget = commandTarget;
            item.CommandParameter = commandParameter;

            // Set the style and other properties
            if (breadcrumbCommon != null) {
                if (isExpanded) {
                    style = breadcrumbCommon.MenuItemContainerExpandedStyle;
                    if ((style == null) && (breadcrumbCommon.MenuItemContainerExpandedStyleSelector != null))
                        style = breadcrumbCommon.MenuItemContainerExpandedStyleSelector.SelectStyle(data, item);
                }
                if (style == null) {
                    style = breadcrumbCommon.MenuItemContainerStyle;
                    if ((style == null) && (breadcrumbCommon.MenuItemContainerStyleSelector != null))
                        style = breadcrumbCommon.MenuItemContainerStyleSelector.SelectStyle(data, item);
                }

                if (isExpanded) {
                    template = breadcrumbCommon.MenuItemExpandedTemplate;
                    templateSelector = breadcrumbCommon.MenuItemExpandedTemplateSelector;
                }
                if ((template == null) && (templateSelector == null)) {
                    template = breadcrumbCommon.MenuItemTemplate;
                    templateSelector = breadcrumbCommon.MenuItemTemplateSelector;
                }

                // Assign properties
                if (style != null)
                    item.Style = style;
                item.HeaderTemplate = template;
                item.HeaderTemplateSelector = templateSelector;
            }

            return item;
        }

        /// <summary>
        /// Called before the <see cref="E:Popup" /> event occurs.
        /// </summary>
        /// <param name="e">A <see cref="CancelRoutedEventArgs"/> that contains the event data.</param>
        protected override void OnPopupOpening(CancelRoutedEventArgs e) {
            InitializePopup();
            base.OnPopupOpening(e);
        }
    }
}
