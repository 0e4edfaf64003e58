using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using QuaneniaSoftware.Windows.Media;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Primitives {
    /// <summary>
    /// Represents the overflow button of a <see cref="Breadcrumb"/>.
    /// </summary>
    public class BreadcrumbOverflowButton : BreadcrumbButtonBase {

        /// <summary>
        /// Static constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static BreadcrumbOverflowButton() {
            // AutomationProperties
            AutomationProperties.NameProperty.OverrideMetadata(typeof(BreadcrumbOverflowButton), new FrameworkPropertyMetadata(typeof(BreadcrumbOverflowButton).Name));
        }

        /// <summary>
        /// Returns the context menu for the button.
        /// </summary>
        /// <returns>The <see cref="ContextMenu"/> for the button.</returns>
        protected override ContextMenu GenerateContextMenu() {
            // Find the containing Breadcrumb
            Breadcrumb breadcrumb = (Breadcrumb)VisualTreeHelperExtended.GetAncestor(this, typeof(Breadcrumb));
            if (breadcrumb == null)
                return null;

            // Create a new ContextMenu
            ContextMenu menu = new ContextMenu();

            // Create a reference to the most previous breadcrumb item
            IBreadcrumbCommon breadcrumbCommon = breadcrumb;

            // Keep track of the current breadcrumb item
            BreadcrumbItem item = breadcrumb.RootContainer;

            // Continue processing items while they are overflowed
            while ((item != null) && (item.IsOverflowed)) {

                // Append the item's associated content
                MenuItem itemButton = BreadcrumbButtonBase.CreateMenuItem(item.Data, breadcrumbCommon, /* isExpanded = */ false, item, /* commandParameter = */ null);
                menu.Items.Insert(0, itemButton);

                // Recurse the breadcrumb in reverse
                breadcrumbCommon = item;
                item = item.ExpandedContainer;
            }

            if (breadcrumb.RootContainer != null) {
                if ((menu.Items.Count > 0) && (breadcrumb.RootContainer.Items.Count > 0))
                    menu.Items.Add(new Separator());

                object breadcrumbExpandedItem = breadcrumb.RootContainer.ExpandedItem;

                for (int index = 0; index < breadcrumb.RootContainer.Items.Count; index++) {
                    MenuItem itemButton = BreadcrumbButtonBase.CreateMenuItem(breadcrumb.RootContainer.Items[index], breadcrumb.RootContainer, object.ReferenceEquals(breadcrumbExpandedItem, breadcrumb.RootContainer.Items[index]), breadcrumb.RootContainer, breadcrumb.RootContainer.Items[index]);
                    menu.Items.Add(itemButton);
                }
            }

            // Raise the menu event and return the menu
            ContextMenuItemRoutedEventArgs e = new ContextMenuItemRoutedEventArgs(menu, Breadcrumb.OverflowButtonClickEvent, breadcrumb);
            breadcrumb.OnOverflowButtonClick(e);
            return e.Item;
        }
    }
}
