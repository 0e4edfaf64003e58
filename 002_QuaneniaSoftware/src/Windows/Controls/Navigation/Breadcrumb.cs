using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Navigation.Primitives;
using QuaneniaSoftware.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Navigation {
    /// <summary>
    /// Represents a control that shows the trail of <see cref="BreadcrumbItem"/> objects leading from a root item to the selected item.
    /// </summary>
    [ContentProperty("RootItem")]
    [StyleTypedProperty(Property = "ItemContainerStyle", StyleTargetType = typeof(BreadcrumbItem))]
    [StyleTypedProperty(Property = "MenuItemContainerExpandedStyle", StyleTargetType = typeof(MenuItem))]
    [StyleTypedProperty(Property = "MenuItemContainerStyle", StyleTargetType = typeof(MenuItem))]
    public class Breadcrumb : Control, IBreadcrumbCommon {

        // Static members
        /// <summary>Identifies the <see cref="OverflowButtonClick"/> routed event.</summary>
        public static readonly RoutedEvent OverflowButtonClickEvent = EventManager.RegisterRoutedEvent("OverflowButtonClick", RoutingStrategy.Bubble, typeof(EventHandler<ContextMenuItemRoutedEventArgs>), typeof(Breadcrumb));
        /// <summary>Identifies the <see cref="SelectedItemChanged"/> routed event.</summary>
        public static readonly RoutedEvent SelectedItemChangedEvent = EventManager.RegisterRoutedEvent("SelectedItemChanged", RoutingStrategy.Bubble, typeof(EventHandler<BreadcrumbItemPropertyChangedRoutedEventArgs>), typeof(Breadcrumb));

        /// <summary>
        /// Selects the <see cref="BreadcrumbItem"/> that is the command target, or, when a parameter is given, its child item
        /// that the parameter names.
        /// </summary>
        public static readonly RoutedCommand SelectItem = new RoutedCommand("SelectItem", typeof(Breadcrumb));

        private static readonly DependencyPropertyKey RootContainerPropertyKey = DependencyProperty.RegisterReadOnly("RootContainer", typeof(BreadcrumbItem), typeof(Breadcrumb), new FrameworkPropertyMetadata(null));
        private static readonly DependencyPropertyKey SelectedItemPropertyKey = DependencyProperty.RegisterReadOnly("SelectedItem", typeof(object), typeof(Breadcrumb), new FrameworkPropertyMetadata(null));

        // The inherited ones are registered as attached, so that their values reach the BreadcrumbItem copies (AddOwner) through the template elements
        /// <summary>Identifies the <see cref="ItemContainerStyle"/> dependency property.</summary>
        public static readonly DependencyProperty ItemContainerStyleProperty = DependencyProperty.Register("ItemContainerStyle", typeof(Style), typeof(Breadcrumb), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnRootContainerSourceChanged)));
        /// <summary>Identifies the <see cref="ItemContainerStyleSelector"/> dependency property.</summary>
        public static readonly DependencyProperty ItemContainerStyleSelectorProperty = DependencyProperty.Register("ItemContainerStyleSelector", typeof(StyleSelector), typeof(Breadcrumb), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnRootContainerSourceChanged)));
        /// <summary>Identifies the <see cref="ItemMinimizedTemplate"/> dependency property.</summary>
        public static readonly DependencyProperty ItemMinimizedTemplateProperty = DependencyProperty.RegisterAttached("ItemMinimizedTemplate", typeof(DataTemplate), typeof(Breadcrumb), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
        /// <summary>Identifies the <see cref="ItemMinimizedTemplateSelector"/> dependency property.</summary>
        public static readonly DependencyProperty ItemMinimizedTemplateSelectorProperty = DependencyProperty.RegisterAttached("ItemMinimizedTemplateSelector", typeof(DataTemplateSelector), typeof(Breadcrumb), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
        /// <summary>Identifies the <see cref="ItemTemplate"/> dependency property.</summary>
        public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register("ItemTemplate", typeof(DataTemplate), typeof(Breadcrumb), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnRootContainerSourceChanged)));
        /// <summary>Identifies the <see cref="ItemTemplateSelector"/> dependency property.</summary>
        public static readonly DependencyProperty ItemTemplateSelectorProperty = DependencyProperty.Register("ItemTemplateSelector", typeof(DataTemplateSelector), typeof(Breadcrumb), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnRootContainerSourceChanged)));
        /// <summary>Identifies the <see cref="MenuHorizontalOffset"/> dependency property.</summary>
        public static readonly DependencyProperty MenuHorizontalOffsetProperty = DependencyProperty.RegisterAttached("MenuHorizontalOffset", typeof(double), typeof(Breadcrumb), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.Inherits));
        /// <summary>Identifies the <see cref="MenuItemContainerExpandedStyle"/> dependency property.</summary>
        public static readonly DependencyProperty MenuItemContainerExpandedStyleProperty = DependencyProperty.RegisterAttached("MenuItemContainerExpandedStyle", typeof(Style), typeof(Breadcrumb), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
        /// <summary>Identifies the <see cref="MenuItemContainerExpandedStyleSelector"/> dependency property.</summary>
        public static readonly DependencyProperty MenuItemContainerExpandedStyleSelectorProperty = DependencyProperty.RegisterAttached("MenuItemContainerExpandedStyleSelector", typeof(StyleSelector), typeof(Breadcrumb), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
        /// <summary>Identifies the <see cref="MenuItemContainerStyle"/> dependency property.</summary>
        public static readonly DependencyProperty MenuItemContainerStyleProperty = DependencyProperty.RegisterAttached("MenuItemContainerStyle", typeof(Style), typeof(Breadcrumb), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
        /// <summary>Identifies the <see cref="MenuItemContainerStyleSelector"/> dependency property.</summary>
        public static readonly DependencyProperty MenuItemContainerStyleSelectorProperty = DependencyProperty.RegisterAttached("MenuItemContainerStyleSelector", typeof(StyleSelector), typeof(Breadcrumb), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
        /// <summary>Identifies the <see cref="MenuItemExpandedTemplate"/> dependency property.</summary>
        public static readonly DependencyProperty MenuItemExpandedTemplateProperty = DependencyProperty.RegisterAttached("MenuItemExpandedTemplate", typeof(DataTemplate), typeof(Breadcrumb), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
        /// <summary>Identifies the <see cref="MenuItemExpandedTemplateSelector"/> dependency property.</summary>
        public static readonly DependencyProperty MenuItemExpandedTemplateSelectorProperty = DependencyProperty.RegisterAttached("MenuItemExpandedTemplateSelector", typeof(DataTemplateSelector), typeof(Breadcrumb), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
        /// <summary>Identifies the <see cref="MenuItemTemplate"/> dependency property.</summary>
        public static readonly DependencyProperty MenuItemTemplateProperty = DependencyProperty.RegisterAttached("MenuItemTemplate", typeof(DataTemplate), typeof(Breadcrumb), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
        /// <summary>Identifies the <see cref="MenuItemTemplateSelector"/> dependency property.</summary>
        public static readonly DependencyProperty MenuItemTemplateSelectorProperty = DependencyProperty.RegisterAttached("MenuItemTemplateSelector", typeof(DataTemplateSelector), typeof(Breadcrumb), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
        /// <summary>Identifies the <see cref="MenuVerticalOffset"/> dependency property.</summary>
        public static readonly DependencyProperty MenuVerticalOffsetProperty = DependencyProperty.RegisterAttached("MenuVerticalOffset", typeof(double), typeof(Breadcrumb), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.Inherits));
        /// <summary>Identifies the <see cref="RootContainer"/> dependency property.</summary>
        public static readonly DependencyProperty RootContainerProperty = RootContainerPropertyKey.DependencyProperty;
        /// <summary>Identifies the <see cref="RootItem"/> dependency property.</summary>
        public static readonly DependencyProperty RootItemProperty = DependencyProperty.Register("RootItem", typeof(object), typeof(Breadcrumb), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnRootItemPropertyChanged)));
        /// <summary>Identifies the <see cref="SelectedItem"/> dependency property.</summary>
        public static readonly DependencyProperty SelectedItemProperty = SelectedItemPropertyKey.DependencyProperty;

        // The number of items kept (as tail items) after the selected item when an ancestor of it is selected: all of them
        private const int TailItemCount = int.MaxValue;

        // Members
        private bool autoOpenPopups;
        private BreadcrumbItem selectedContainer;
        private bool updatingSelection;

        /// <summary>
        /// Initializes the <see cref="Breadcrumb"/> type.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static Breadcrumb() {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(Breadcrumb), new FrameworkPropertyMetadata(typeof(Breadcrumb)));
            Control.IsTabStopProperty.OverrideMetadata(typeof(Breadcrumb), new FrameworkPropertyMetadata(false));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Breadcrumb"/> class.
        /// </summary>
        public Breadcrumb() {
        }

        /// <summary>
        /// Opens the popup of the breadcrumb button under the mouse when another button's popup is open (hot-tracking).
        /// </summary>
        /// <param name="button">The button whose popup is open.</param>
        /// <param name="e">The mouse event of the open popup menu.</param>
        internal void AnnotatePopupAsNeeded(BreadcrumbButtonBase button, MouseEventArgs e) {
            if ((!this.AutoOpenPopups) || (button == null))
                return;

            Point position = e.GetPosition(this);
            if (!new Rect(this.RenderSize).Contains(position))
                return;

            IInputElement element = this.InputHitTest(position);
            BreadcrumbButtonBase targetButton = element as BreadcrumbButtonBase;
            if ((targetButton == null) && (element is DependencyObject))
                targetButton = VisualTreeHelperExtended.GetAncestor((DependencyObject)element, typeof(BreadcrumbButtonBase)) as BreadcrumbButtonBase;

            if ((targetButton == null) || (ReferenceEquals(targetButton, button)) || (targetButton.IsPopupOpen))
                return;

            button.Close();
            targetButton.IsPopupOpen = true;
            this.AutoOpenPopups = true;
        }

        /// <summary>
        /// Gets or sets whether moving the mouse over another breadcrumb button opens its popup, which is the case while a popup is open.
        /// </summary>
        internal bool AutoOpenPopups {
            get { return this.autoOpenPopups; }
            set { this.autoOpenPopups = value; }
        }

        /// <summary>
        /// Converts between a trail item and its path: to <see cref="BreadcrumbConvertItemTargetType.Path"/> a <see cref="BreadcrumbItem"/>
        /// gives its path string; to <see cref="BreadcrumbConvertItemTargetType.Trail"/> a path string or a <see cref="BreadcrumbItem"/>
        /// gives the list of items from the root item to it.
        /// </summary>
        /// <param name="item">The path string or the <see cref="BreadcrumbItem"/> to convert.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <returns>The path string or the list of items; or <c>null</c> if the item is not found under the root item.</returns>
        public virtual object ConvertItem(object item, BreadcrumbConvertItemTargetType targetType) {
            BreadcrumbItem container = item as BreadcrumbItem;
            if (targetType == BreadcrumbConvertItemTargetType.Path)
                return BreadcrumbItem.GetPath(container);
            if (container != null)
                return BreadcrumbItem.GetItemChain(this.RootContainer, container);
            return BreadcrumbItem.GetItemsForPath(this.RootContainer, item as string);
        }

        /// <summary>
        /// Invalidates the measure of the element and of its visual ancestors up to this control.
        /// </summary>
        /// <param name="element">The element.</param>
        private void InvalidateMeasureUpTo(UIElement element) {
            for (DependencyObject current = element; (current != null) && (current != this); current = VisualTreeHelper.GetParent(current)) {
                UIElement currentElement = current as UIElement;
                if (currentElement != null)
                    currentElement.InvalidateMeasure();
            }
        }

        /// <summary>
        /// Invalidates the measure of every item in the trail.
        /// </summary>
        private void InvalidateTrailMeasure() {
            for (BreadcrumbItem item = this.RootContainer; item != null; item = item.ExpandedContainer)
                this.InvalidateMeasureUpTo(item);
        }

        /// <summary>
        /// Gets or sets the <see cref="Style"/> applied to the container of the root item.
        /// </summary>
        public Style ItemContainerStyle {
            get { return (Style)this.GetValue(ItemContainerStyleProperty); }
            set { this.SetValue(ItemContainerStyleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="StyleSelector"/> that picks the style of the container of the root item.
        /// </summary>
        public StyleSelector ItemContainerStyleSelector {
            get { return (StyleSelector)this.GetValue(ItemContainerStyleSelectorProperty); }
            set { this.SetValue(ItemContainerStyleSelectorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="DataTemplate"/> used for the header of a minimized item.
        /// </summary>
        public DataTemplate ItemMinimizedTemplate {
            get { return (DataTemplate)this.GetValue(ItemMinimizedTemplateProperty); }
            set { this.SetValue(ItemMinimizedTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="DataTemplateSelector"/> used for the header of a minimized item.
        /// </summary>
        public DataTemplateSelector ItemMinimizedTemplateSelector {
            get { return (DataTemplateSelector)this.GetValue(ItemMinimizedTemplateSelectorProperty); }
            set { this.SetValue(ItemMinimizedTemplateSelectorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="DataTemplate"/> of the root item; a <see cref="HierarchicalDataTemplate"/> also gives its children.
        /// </summary>
        public DataTemplate ItemTemplate {
            get { return (DataTemplate)this.GetValue(ItemTemplateProperty); }
            set { this.SetValue(ItemTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="DataTemplateSelector"/> that picks the template of the root item.
        /// </summary>
        public DataTemplateSelector ItemTemplateSelector {
            get { return (DataTemplateSelector)this.GetValue(ItemTemplateSelectorProperty); }
            set { this.SetValue(ItemTemplateSelectorProperty, value); }
        }

        /// <summary>
        /// Gets an enumerator to the logical children.
        /// </summary>
        protected override IEnumerator LogicalChildren {
            get {
                BreadcrumbItem rootItem = this.RootItem as BreadcrumbItem;
                if (rootItem == null)
                    return base.LogicalChildren;
                return new object[] { rootItem }.GetEnumerator();
            }
        }

        /// <summary>
        /// Measures the control, minimizing and then overflowing the items before the selected item, from the root on,
        /// until the trail fits the available width.
        /// </summary>
        /// <param name="constraint">The available size.</param>
        /// <returns>The desired size.</returns>
        protected override Size MeasureOverride(Size constraint) {
            BreadcrumbItem rootContainer = this.RootContainer;
            if ((rootContainer == null) || (double.IsInfinity(constraint.Width)))
                return base.MeasureOverride(constraint);

            Size unconstrained = new Size(double.PositiveInfinity, constraint.Height);
            rootContainer.ResetLayoutState();
            this.InvalidateTrailMeasure();
            Size size = base.MeasureOverride(unconstrained);

            for (BreadcrumbItem item = rootContainer; (size.Width > constraint.Width) && (item != null) && (!item.IsSelected); item = item.ExpandedContainer) {
                item.IsMinimized = true;
                this.InvalidateTrailMeasure();
                size = base.MeasureOverride(unconstrained);
            }
            for (BreadcrumbItem item = rootContainer; (size.Width > constraint.Width) && (item != null) && (!item.IsSelected); item = item.ExpandedContainer) {
                item.IsOverflowed = true;
                this.InvalidateTrailMeasure();
                size = base.MeasureOverride(unconstrained);
            }

            this.InvalidateTrailMeasure();
            return base.MeasureOverride(constraint);
        }

        /// <summary>
        /// Gets or sets the horizontal offset of the item menus.
        /// </summary>
        public double MenuHorizontalOffset {
            get { return (double)this.GetValue(MenuHorizontalOffsetProperty); }
            set { this.SetValue(MenuHorizontalOffsetProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Style"/> of the menu item of the item that is expanded in the trail.
        /// </summary>
        public Style MenuItemContainerExpandedStyle {
            get { return (Style)this.GetValue(MenuItemContainerExpandedStyleProperty); }
            set { this.SetValue(MenuItemContainerExpandedStyleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="StyleSelector"/> of the menu item of the item that is expanded in the trail.
        /// </summary>
        public StyleSelector MenuItemContainerExpandedStyleSelector {
            get { return (StyleSelector)this.GetValue(MenuItemContainerExpandedStyleSelectorProperty); }
            set { this.SetValue(MenuItemContainerExpandedStyleSelectorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Style"/> of the menu items.
        /// </summary>
        public Style MenuItemContainerStyle {
            get { return (Style)this.GetValue(MenuItemContainerStyleProperty); }
            set { this.SetValue(MenuItemContainerStyleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="StyleSelector"/> of the menu items.
        /// </summary>
        public StyleSelector MenuItemContainerStyleSelector {
            get { return (StyleSelector)this.GetValue(MenuItemContainerStyleSelectorProperty); }
            set { this.SetValue(MenuItemContainerStyleSelectorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the header <see cref="DataTemplate"/> of the menu item of the item that is expanded in the trail.
        /// </summary>
        public DataTemplate MenuItemExpandedTemplate {
            get { return (DataTemplate)this.GetValue(MenuItemExpandedTemplateProperty); }
            set { this.SetValue(MenuItemExpandedTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets the header <see cref="DataTemplateSelector"/> of the menu item of the item that is expanded in the trail.
        /// </summary>
        public DataTemplateSelector MenuItemExpandedTemplateSelector {
            get { return (DataTemplateSelector)this.GetValue(MenuItemExpandedTemplateSelectorProperty); }
            set { this.SetValue(MenuItemExpandedTemplateSelectorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the header <see cref="DataTemplate"/> of the menu items.
        /// </summary>
        public DataTemplate MenuItemTemplate {
            get { return (DataTemplate)this.GetValue(MenuItemTemplateProperty); }
            set { this.SetValue(MenuItemTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets the header <see cref="DataTemplateSelector"/> of the menu items.
        /// </summary>
        public DataTemplateSelector MenuItemTemplateSelector {
            get { return (DataTemplateSelector)this.GetValue(MenuItemTemplateSelectorProperty); }
            set { this.SetValue(MenuItemTemplateSelectorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the vertical offset of the item menus.
        /// </summary>
        public double MenuVerticalOffset {
            get { return (double)this.GetValue(MenuVerticalOffsetProperty); }
            set { this.SetValue(MenuVerticalOffsetProperty, value); }
        }

        /// <summary>
        /// Called by a <see cref="BreadcrumbItem"/> when its <see cref="BreadcrumbItem.IsSelected"/> property changes.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="isSelected">Whether the item is now selected.</param>
        internal void OnItemIsSelectedChanged(BreadcrumbItem item, bool isSelected) {
            BreadcrumbItem oldContainer = this.selectedContainer;
            if (isSelected) {
                if (ReferenceEquals(item, oldContainer))
                    return;
            }
            else if (!ReferenceEquals(item, oldContainer))
                return;

            this.updatingSelection = true;
            try {
                if (oldContainer != null) {
                    if (isSelected)
                        oldContainer.IsSelected = false;
                    oldContainer.UpdateAncestorsContainsSelection(false);
                }

                this.selectedContainer = (isSelected ? item : null);
                if (this.selectedContainer != null) {
                    this.selectedContainer.UpdateAncestorsContainsSelection(true);
                    BreadcrumbItem rootContainer = this.RootContainer;
                    if (rootContainer != null)
                        rootContainer.UpdateTailIndexes(TailItemCount);
                }
                this.SelectedItem = (this.selectedContainer != null ? this.selectedContainer.Data : null);
            }
            finally {
                this.updatingSelection = false;
            }

            this.InvalidateMeasure();
            this.OnSelectedItemChanged(new BreadcrumbItemPropertyChangedRoutedEventArgs(SelectedItemChangedEvent, oldContainer, this.selectedContainer));
        }

        /// <summary>
        /// Raises the <see cref="OverflowButtonClick"/> event, allowing for customization of the <see cref="ContextMenu"/>
        /// of the overflow button.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected internal virtual void OnOverflowButtonClick(ContextMenuItemRoutedEventArgs e) {
            this.RaiseEvent(e);
        }

        private static void OnRootContainerSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((Breadcrumb)d).UpdateRootContainer();
        }

        private static void OnRootItemPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            Breadcrumb breadcrumb = (Breadcrumb)d;
            if (e.OldValue is BreadcrumbItem)
                breadcrumb.RemoveLogicalChild(e.OldValue);
            if (e.NewValue is BreadcrumbItem)
                breadcrumb.AddLogicalChild(e.NewValue);
            breadcrumb.UpdateRootContainer();
        }

        /// <summary>
        /// Raises the <see cref="SelectedItemChanged"/> event.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected virtual void OnSelectedItemChanged(BreadcrumbItemPropertyChangedRoutedEventArgs e) {
            this.RaiseEvent(e);
        }

        /// <summary>
        /// Occurs when the overflow button is clicked, allowing for customization of the <see cref="ContextMenu"/> it will display.
        /// </summary>
        [Description("Occurs when the overflow button is clicked, allowing for customization of the ContextMenu it will display.")]
        public event EventHandler<ContextMenuItemRoutedEventArgs> OverflowButtonClick {
            add { this.AddHandler(OverflowButtonClickEvent, value); }
            remove { this.RemoveHandler(OverflowButtonClickEvent, value); }
        }

        /// <summary>
        /// Gets or sets the path of the selected item; setting it selects the item found under the root item by that path.
        /// </summary>
        [Localizability(LocalizationCategory.NeverLocalize)]
        public string Path {
            get { return this.ConvertItem(this.selectedContainer, BreadcrumbConvertItemTargetType.Path) as string; }
            set {
                IList trail = this.ConvertItem(value, BreadcrumbConvertItemTargetType.Trail) as IList;
                if ((trail == null) || (trail.Count == 0))
                    return;

                // Expand each item of the trail to the next one, then select the last
                for (int index = 0; index < trail.Count - 1; index++)
                    ((BreadcrumbItem)trail[index]).ExpandedItem = trail[index + 1];
                ((BreadcrumbItem)trail[trail.Count - 1]).IsSelected = true;
            }
        }

        /// <summary>
        /// Gets the <see cref="BreadcrumbItem"/> that shows the root item.
        /// </summary>
        public BreadcrumbItem RootContainer {
            get { return (BreadcrumbItem)this.GetValue(RootContainerProperty); }
            private set { this.SetValue(RootContainerPropertyKey, value); }
        }

        /// <summary>
        /// Gets or sets the root item: a <see cref="BreadcrumbItem"/>, or a data item shown through <see cref="ItemTemplate"/>.
        /// </summary>
        public object RootItem {
            get { return this.GetValue(RootItemProperty); }
            set { this.SetValue(RootItemProperty, value); }
        }

        /// <summary>
        /// Gets the selected item (the data of the selected <see cref="BreadcrumbItem"/>).
        /// </summary>
        public object SelectedItem {
            get { return this.GetValue(SelectedItemProperty); }
            private set { this.SetValue(SelectedItemPropertyKey, value); }
        }

        /// <summary>
        /// Occurs when the selected item changes.
        /// </summary>
        [Description("Occurs when the selected item changes.")]
        public event EventHandler<BreadcrumbItemPropertyChangedRoutedEventArgs> SelectedItemChanged {
            add { this.AddHandler(SelectedItemChangedEvent, value); }
            remove { this.RemoveHandler(SelectedItemChangedEvent, value); }
        }

        /// <summary>
        /// Rebuilds the root container from the root item and selects it when no item is selected.
        /// </summary>
        private void UpdateRootContainer() {
            BreadcrumbItem rootContainer = BreadcrumbItem.PrepareContainer(this, this.RootItem);
            if (ReferenceEquals(rootContainer, this.RootContainer))
                return;

            if (this.selectedContainer != null)
                this.OnItemIsSelectedChanged(this.selectedContainer, false);
            this.RootContainer = rootContainer;
            if ((rootContainer != null) && (!rootContainer.IsSelected))
                rootContainer.IsSelected = true;
        }

        /// <summary>
        /// Gets whether the selection is being updated, during which item selection changes are not reported.
        /// </summary>
        internal bool UpdatingSelection {
            get { return this.updatingSelection; }
        }

    }
}
