/*
 * Declares the style and template settings shared by breadcrumb implementations. There are
 * container styles, templates and their selectors for items, minimized items, menu items and
 * expanded menu items, plus horizontal and vertical menu offsets. Every member is a read-write
 * property, so an implementer must accept assignment of each one.
 */
namespace QuaneniaSoftware.Windows.Controls.Navigation.Primitives {
    public interface IBreadcrumbCommon {
        System.Windows.Style ItemContainerStyle {
            get;
            set;
        }
        
        System.Windows.Controls.StyleSelector ItemContainerStyleSelector {
            get;
            set;
        }
        
        /// <summary>
        /// Template for items in their minimized form, separate from the ItemTemplate below.
        /// </summary>
        System.Windows.DataTemplate ItemMinimizedTemplate {
            get;
            set;
        }
        
        System.Windows.Controls.DataTemplateSelector ItemMinimizedTemplateSelector {
            get;
            set;
        }
        
        System.Windows.DataTemplate ItemTemplate {
            get;
            set;
        }
        
        System.Windows.Controls.DataTemplateSelector ItemTemplateSelector {
            get;
            set;
        }
        
        /// <summary>
        /// A plain double; the interface sets no range or unit for it.
        /// </summary>
        double MenuHorizontalOffset {
            get;
            set;
        }
        
        /// <summary>
        /// This pair and the MenuItemExpandedTemplate pair apply to menu items in their expanded
        /// form, separate from the plain menu item styles.
        /// </summary>
        System.Windows.Style MenuItemContainerExpandedStyle { 
            get;
            set;
        }
        
        System.Windows.Controls.StyleSelector MenuItemContainerExpandedStyleSelector {
            get;
            set;
        }
        
        System.Windows.Style MenuItemContainerStyle {
            get;
            set;
        }
        
        System.Windows.Controls.StyleSelector MenuItemContainerStyleSelector {
            get;
            set;
        }
        
        System.Windows.DataTemplate MenuItemExpandedTemplate {
            get;
            set;
        }
        
        System.Windows.Controls.DataTemplateSelector MenuItemExpandedTemplateSelector {
            get;
            set;
        }
        
        System.Windows.DataTemplate MenuItemTemplate {
            get;
            set;
        }
        
        System.Windows.Controls.DataTemplateSelector MenuItemTemplateSelector {
            get;
            set;
        }

        double MenuVerticalOffset {
            get;
            set;
        }
    }
}
