using QuaneniaSoftware.Products;
using QuaneniaSoftware.Products.Navigation;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Navigation.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Navigation.Themes;
#if !SILVERLIGHT
using QuaneniaSoftware.Windows.Themes;
using System.Windows.Interop;
using System;
#endif
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Navigation {

    /// <summary>
    /// Represents an Outlook-style navigation control.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "The contained disposable object is disposed on unload.")]
    public abstract class ExpanderBar : Selector {

        // Static members
        /// <summary>Identifies the <see cref="CanExpandMultiple"/> dependency property.</summary>
        public static readonly DependencyProperty CanExpandMultipleProperty;
        /// <summary>Identifies the <see cref="Theme"/> dependency property.</summary>
        public static readonly DependencyProperty ThemeProperty;

        // Members
        private QuaneniaLicenseToken licenseToken;

        /// <summary>
        /// Performs static initialization for the <see cref="ExpanderBar"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static ExpanderBar() {
            CanExpandMultipleProperty = DependencyProperty.Register("CanExpandMultiple", typeof(bool), typeof(ExpanderBar), new FrameworkPropertyMetadata(true, new PropertyChangedCallback(OnCanExpandMultiplePropertyChanged)));
            ThemeProperty = ThemeManager.ThemeProperty.AddOwner(typeof(ExpanderBar));

            IsTabStopProperty.OverrideMetadata(typeof(ExpanderBar), new FrameworkPropertyMetadata(false));
            ItemsControl.ItemsPanelProperty.OverrideMetadata(typeof(ExplorerBar), new FrameworkPropertyMetadata(new ItemsPanelTemplate(new FrameworkElementFactory(typeof(StackPanel)))));
            FocusableProperty.OverrideMetadata(typeof(ExpanderBar), new FrameworkPropertyMetadata(false));
            SnapsToDevicePixelsProperty.OverrideMetadata(typeof(ExpanderBar), new FrameworkPropertyMetadata(true));

            EventManager.RegisterClassHandler(typeof(ExpanderBar), Expander.CollapsedEvent, new RoutedEventHandler(OnAnyContainerCollapsed));
            EventManager.RegisterClassHandler(typeof(ExpanderBar), Expander.ExpandedEvent, new RoutedEventHandler(OnAnyContainerExpanded));

            #if !SILVERLIGHT
            // When a user browses to an XBAP, Navigation's ThemeInfos are registered from a new AppDomain.
            // No methods are called that typically trigger this registration, so we need to register the
            // Theme info manually in a static constructor.
            if (BrowserInteropHelper.IsBrowserHosted) {
                new NavigationAssemblyThemedResourceDictionaryRegistrar().Register();
            }
            #endif
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExpanderBar"/> class.
        /// </summary>
        protected ExpanderBar() {
            base.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(this.OnLoaded));
            base.AddHandler(FrameworkElement.UnloadedEvent, new RoutedEventHandler(this.OnUnloaded));
        }

        private void EnsureSelectedIndex() {
            if (this.SelectedIndex == -1)
                return;

            var container = this.ItemContainerGenerator.ContainerFromIndex(this.SelectedIndex) as Expander;
            if (container == null)
                return;

            if (!container.IsExpanded)
                container.IsExpanded = true;
        }

        /// <summary>
        /// Called when the value of the <see cref="CanExpandMultiple"/> dependency property changes.
        /// </summary>
        /// <param name="d">The object on which the value has been changed.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void OnCanExpandMultiplePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ExpanderBar expanderBar = (ExpanderBar)d;

            // Only continue if multiple expansions are not allowed
            if (!expanderBar.CanExpandMultiple) {
                // If more than one item is expanded at the time of this property change, collapse all but the first found
                bool collapseNext = false;

                for (int index = 0; index < expanderBar.Items.Count; index++) {
                    var itemContainer = expanderBar.ItemContainerGenerator.ContainerFromIndex(index) as Expander;
                    if ((itemContainer != null) && (itemContainer.IsExpanded)) {
                        if (!collapseNext) {
                            collapseNext = true;
                        }
                        else {
                            itemContainer.IsExpanded = false;
                        }
                    }
                }
            }
        }

        private static void OnAnyContainerCollapsed(object sender, RoutedEventArgs e) {
            ExpanderBar expanderBar = (ExpanderBar)sender;
            Expander itemContainer = e.OriginalSource as Expander;

            // If the container is valid and the parent ItemsControl is the sender...
            if ((itemContainer != null) && (System.Windows.Controls.ItemsControl.ItemsControlFromItemContainer(itemContainer) == expanderBar)) {
                // Find the index of the container
                int itemIndex = expanderBar.ItemContainerGenerator.IndexFromContainer(itemContainer);

                // If the item was the selected item, select an alternative
                if (itemIndex == expanderBar.SelectedIndex) {
                    expanderBar.OnItemContainerCollapsed(itemIndex);
                }
            }
        }

        private static void OnAnyContainerExpanded(object sender, RoutedEventArgs e) {
            ExpanderBar expanderBar = (ExpanderBar)sender;
            Expander itemContainer = e.OriginalSource as Expander;

            // If the container is valid and the parent ItemsControl is the sender...
            if ((itemContainer != null) && (System.Windows.Controls.ItemsControl.ItemsControlFromItemContainer(itemContainer) == expanderBar)) {
                // Find the index of the container
                int itemIndex = expanderBar.ItemContainerGenerator.IndexFromContainer(itemContainer);

                // Set the SelectedIndex property to the newly expanded container
                if ((itemIndex != -1) && (expanderBar.SelectedIndex != itemIndex))
                    expanderBar.SelectedIndex = itemIndex;

                // Only continue if multiple expansions are not allowed
                if (!expanderBar.CanExpandMultiple) {
                    // Loop through all items and collapse all expanded items except for the one we just expanded
                    for (int index = 0; index < expanderBar.Items.Count; index++) {
                        Expander anotherItemContainer = expanderBar.ItemContainerGenerator.ContainerFromIndex(index) as Expander;
                        if ((anotherItemContainer != null) && (anotherItemContainer.IsExpanded) && (anotherItemContainer != itemContainer)) {
                            anotherItemContainer.IsExpanded = false;
                        }
                    }
                }
            }
        }

        private void OnLoaded(object sender, RoutedEventArgs e) {
            if (this.licenseToken != null)
                this.licenseToken.Dispose();
            this.licenseToken = new NavigationLicenseToken(this);
            this.EnsureSelectedIndex();
        }

        private void OnUnloaded(object sender, RoutedEventArgs e) {
            if (this.licenseToken != null) {
                this.licenseToken.Dispose();
                this.licenseToken = null;
            }
        }

        /// <summary>
        /// Attempts to find an appropriate item to select, ignoring the item at the specified index.  Another expanded item is preferred;
        /// when none is found and multiple expansions are not allowed, the first or second item is selected.
        /// </summary>
        /// <param name="itemIndex">The index of the item being collapsed, or <c>-1</c> if no item is being collapsed.</param>
        private void OnItemContainerCollapsed(int itemIndex) {
            int newSelectedIndex = -1;

            // Loop through all items, looking for another expanded item
            for (int index = 0; index < this.Items.Count; index++) {
                if (index == itemIndex)
                    continue;

                Expander itemContainer = this.ItemContainerGenerator.ContainerFromIndex(index) as Expander;

                // If the container is expanded, use the item
                if ((itemContainer != null) && (itemContainer.IsExpanded)) {
                    newSelectedIndex = index;
                    break;
                }
            }

            // If no expanded item was found and multiple expansions are not allowed, use the first item other than the collapsed one
            if ((newSelectedIndex == -1) && (!this.CanExpandMultiple)) {
                if ((this.Items.Count > 0) && (itemIndex != 0))
                    newSelectedIndex = 0;
                else if ((this.Items.Count > 1) && (itemIndex != 1))
                    newSelectedIndex = 1;
            }

            this.SelectedIndex = newSelectedIndex;
        }

        /// <summary>
        /// Creates or identifies the element that is used to display the given item.
        /// </summary>
        /// <returns>The element that is used to display the given item.</returns>
        protected override DependencyObject GetContainerForItemOverride() {
            return new Expander();
        }

        /// <summary>
        /// Determines if the specified item is (or is eligible to be) its own container.
        /// </summary>
        /// <param name="item">The item to check.</param>
        /// <returns>
        /// 	<c>true</c> if the item is (or is eligible to be) its own container; otherwise, <c>false</c>.
        /// </returns>
        protected override bool IsItemItsOwnContainerOverride(object item) {
            return (item is Expander);
        }

        /// <summary>
        /// Called when the <see cref="Control.Template"></see> property value changes.
        /// </summary>
        public override void OnApplyTemplate() {
            object selectedItem = this.SelectedItem;

            base.OnApplyTemplate();
            this.OnItemContainerCollapsed(-1);

            if ((selectedItem != null) && (this.Items.Contains(selectedItem)))
                this.SelectedItem = selectedItem;
        }

        /// <summary>
        /// Returns class-specific <see cref="AutomationPeer"/> subclass to associate with the <see cref="ExpanderBar"/>.
        /// </summary>
        /// <returns>An instance of <see cref="ExpanderBarAutomationPeer"/>.</returns>
        protected override AutomationPeer OnCreateAutomationPeer() {
            return new ExpanderBarAutomationPeer(this);
        }

        /// <summary>
        /// Called when the selection changes.
        /// </summary>
        /// <param name="e">The event arguments.</param>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e) {
            base.OnSelectionChanged(e);
            this.EnsureSelectedIndex();

            // Special licensing code
            if (this.IsLoaded) {
                if ((this.licenseToken != null) && (!this.licenseToken.IsValid) && (!this.licenseToken.IsUnlicensedProduct) && (this.SelectedIndex > 0)) {
                    string message = "Please visit this location to generate a valid registration key:";

                    if (BrowserInteropHelper.IsBrowserHosted) {
                        message += Environment.NewLine + Environment.NewLine + "You may try using this component for free in the Evaluation Mode until 1/1/2020.";
                    }
                    
                    MessageBox.Show(message, "Invalid Licensing Key", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
        }

        /// <summary>
        /// Shows the about window.
        /// </summary>
        public void ShowAboutWindow() {
            if (this.licenseToken != null)
                this.licenseToken.ShowAboutWindow();
        }

        /// <summary>
        /// Gets or sets whether more than one item can be expanded in this <see cref="ExpanderBar"/>.
        /// </summary>
        /// <remarks>Changing this property to false will result in other expanded items being collapsed.</remarks>
        /// <value>
        /// <c>true</c> if more than one item can be expanded in this <see cref="ExpanderBar"/>; otherwise, <c>false</c>.
        /// </value>
        /// <remarks>The default value is <c>true</c>.</remarks>
        public bool CanExpandMultiple {
            get {
                return (bool)this.GetValue(CanExpandMultipleProperty);
            }
            set {
                this.SetValue(CanExpandMultipleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the theme being used to skin <see cref="ExpanderBar"/> controls.
        /// </summary>
        /// <value>The name of the current theme.</value>
        [Localizability(LocalizationCategory.NeverLocalize)]
        public string Theme {
            get {
                return (string)this.GetValue(ThemeProperty);
            }
            set {
                this.SetValue(ThemeProperty, value);
            }
        }

    }

}
