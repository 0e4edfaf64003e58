/*
 * Carries the old and new BreadcrumbItem values of a routed property-change event, handing them
 * unchanged to the generic base class.
 */
using QuaneniaSoftware.Windows;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Navigation {
    public class BreadcrumbItemPropertyChangedRoutedEventArgs : PropertyChangedRoutedEventArgs<BreadcrumbItem> {
        public BreadcrumbItemPropertyChangedRoutedEventArgs(BreadcrumbItem oldValue, BreadcrumbItem newValue) : base(oldValue, newValue) { }
        /// <summary>
        /// Same as the overload above, but also passes the routed event to the base constructor.
        /// </summary>
        public BreadcrumbItemPropertyChangedRoutedEventArgs(RoutedEvent routedEvent, BreadcrumbItem oldValue, BreadcrumbItem newValue) : base(routedEvent, oldValue, newValue) { }
    }
}
