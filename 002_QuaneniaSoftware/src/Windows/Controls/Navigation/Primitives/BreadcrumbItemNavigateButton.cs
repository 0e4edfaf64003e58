using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using QuaneniaSoftware.Windows.Media;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Primitives {
    /// <summary>
    /// Represents the navigate button of a <see cref="BreadcrumbItem"/>.
    /// </summary>
    public class BreadcrumbItemNavigateButton : BreadcrumbButtonBase {

        /// <summary>
        /// Static constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static BreadcrumbItemNavigateButton() {
            // AutomationProperties
            AutomationProperties.NameProperty.OverrideMetadata(typeof(BreadcrumbItemNavigateButton), new FrameworkPropertyMetadata(typeof(BreadcrumbItemNavigateButton).Name));
        }

        /// <summary>
        /// Returns the context menu for the button.
        /// </summary>
        /// <returns>The <see cref="ContextMenu"/> for the button.</returns>
        protected override ContextMenu GenerateContextMenu() {
            // Find the containing breadcrumb item
            BreadcrumbItem breadcrumbItem = (VisualTreeHelperExtended.GetAncestor(this, typeof(BreadcrumbItem)) as BreadcrumbItem);
            if (breadcrumbItem == null)
                return null;

            // Create a new context menu
            ContextMenu menu = new ContextMenu();
            MenuItem itemButton;

            // Add MenuItems for the overflowed ExpandedContainer stack
            BreadcrumbItem curBreadcrumbItem = breadcrumbItem;
            while ((curBreadcrumbItem != null) && (curBreadcrumbItem.ExpandedContainer != null) && (curBreadcrumbItem.ExpandedContainer.IsOverflowed)) {
                itemButton = BreadcrumbButtonBase.CreateMenuItem(curBreadcrumbItem.ExpandedItem, curBreadcrumbItem, /* isExpanded = */ false, curBreadcrumbItem, curBreadcrumbItem.ExpandedItem);
                menu.Items.Add(itemButton);
                curBreadcrumbItem = curBreadcrumbItem.ExpandedContainer;
            }

            if ((menu.Items.Count > 0) && (breadcrumbItem.Items.Count > 0))
                menu.Items.Add(new Separator());

            // Add a MenuItem for the current item if it is minimized
            if (breadcrumbItem.IsMinimized) {
                IBreadcrumbCommon breadcrumbCommon = breadcrumbItem.ParentBreadcrumbItem;
                if (breadcrumbCommon == null)
                    breadcrumbCommon = breadcrumbItem.ParentBreadcrumb;

                itemButton = BreadcrumbButtonBase.CreateMenuItem(breadcrumbItem.Data, breadcrumbCommon, /* isExpanded = */ false, breadcrumbItem, /* commandParameter = */ null);
                menu.Items.Add(itemButton);

                if (breadcrumbItem.Items.Count > 0)
                    menu.Items.Add(new Separator());
            }

            // Add MenuItems for all subitems
            object breadcrumbExpandedItem = breadcrumbItem.ExpandedItem;

            for (int index = 0; index < breadcrumbItem.Items.Count; index++) {
                itemButton = BreadcrumbButtonBase.CreateMenuItem(breadcrumbItem.Items[index], breadcrumbItem, object.ReferenceEquals(breadcrumbExpandedItem, breadcrumbItem.Items[index]), breadcrumbItem, breadcrumbItem.Items[index]);
                menu.Items.Add(itemButton);
            }

            // Raise the menu event and return the menu
            ContextMenuItemRoutedEventArgs e = new ContextMenuItemRoutedEventArgs(menu, BreadcrumbItem.NavigateButtonClickEvent, breadcrumbItem);
            breadcrumbItem.OnNavigateButtonClick(e);
            return e.Item;
        }
    }
}
