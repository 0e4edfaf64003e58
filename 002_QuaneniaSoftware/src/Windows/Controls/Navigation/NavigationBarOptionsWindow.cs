namespace QuaneniaSoftware.Windows.Controls.Navigation {
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily", MessageId="IComponentConnector.Connect")]
    internal class NavigationBarOptionsWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        private NavigationBar navigationBar;
        internal System.Windows.Controls.ListBox paneListBox;
        internal System.Windows.Controls.Button moveUpButton;
        internal System.Windows.Controls.Button moveDownButton;
        private bool contentLoaded;
        private QuaneniaSoftware.Windows.DeferrableObservableCollection<QuaneniaSoftware.Windows.Controls.Navigation.Primitives.NavigationBarOptionsWindowItem> items = new QuaneniaSoftware.Windows.DeferrableObservableCollection<QuaneniaSoftware.Windows.Controls.Navigation.Primitives.NavigationBarOptionsWindowItem>();

        internal NavigationBarOptionsWindow(NavigationBar element) {
            this.navigationBar = element;

            // Initialize view properties
            this.Title = QuaneniaSoftware.Products.Navigation.SR.GetString(QuaneniaSoftware.Products.Navigation.SRName.UINavigationBarOptionsWindowTitle, element.Title);
            InitializeComponent();
        }

        private void ResetListAndSelection() {
            this.paneListBox.ItemsSource = items;
            for (int paneIndex = 0; paneIndex < items.Count; paneIndex++) {
                if (items[paneIndex].Pane.IsExpanded) {
                    this.paneListBox.SelectedIndex = paneIndex;
                    break;
                }
            }
            ResetButtons();
        }

        private void SetNavigationPanes(System.Collections.Generic.ICollection<NavigationPane> panes) {
            NavigationPane oldSelectedPane = this.navigationBar.SelectedItem as NavigationPane;
            if (this.navigationBar.ItemsSource == null)
                this.navigationBar.Items.Clear();
            this.navigationBar.ItemsSource = panes;
            if (oldSelectedPane != null) this.navigationBar.SelectedItem = oldSelectedPane;
        }

        private void OnOkClick(object sender, System.Windows.RoutedEventArgs e) {
            // Update the visibility of each pane and apply the new sorted order
            System.Collections.Generic.List<NavigationPane> displayedPanes = new System.Collections.Generic.List<NavigationPane>();
            for (int paneIndex = 0; paneIndex < items.Count; paneIndex++) {
                NavigationPane pane = items[paneIndex].Pane;
                pane.Visibility = items[paneIndex].Active ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                displayedPanes.Add(pane);
            }
            SetNavigationPanes(displayedPanes);

            Close();
        }

        private void OnMoveUpClick(object sender, System.Windows.RoutedEventArgs e) { 
            if (paneListBox.SelectedIndex > 0) {
                items.Move(paneListBox.SelectedIndex, paneListBox.SelectedIndex - 1);
            }
            ResetButtons();
        }

        private void OnMoveDownClick(object sender, System.Windows.RoutedEventArgs e) { 
            if ((paneListBox.SelectedIndex >= 0) && (paneListBox.SelectedIndex < paneListBox.Items.Count - 1)) {
                items.Move(paneListBox.SelectedIndex, paneListBox.SelectedIndex + 1);
            }
            ResetButtons();
        }

        private void OnSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            this.ResetButtons();
        }

        private void OnResetClick(object sender, System.Windows.RoutedEventArgs e) {
            // Reset the visibility and restore the default sort order
            System.Collections.Generic.List<Primitives.NavigationBarOptionsWindowItem> sortedItems = new System.Collections.Generic.List<Primitives.NavigationBarOptionsWindowItem>();
            foreach (Primitives.NavigationBarOptionsWindowItem item in items) {
                item.Active = (item.Pane.DefaultVisibility == System.Windows.Visibility.Visible);
                sortedItems.Add(item);
            }
            sortedItems.Sort(new DefaultSortOrderComparer());
            items.Clear();
            foreach (Primitives.NavigationBarOptionsWindowItem item in sortedItems)
                items.Add(item);

            // Reset the selection
            ResetListAndSelection();
        }

        private void ResetButtons() {
            this.moveUpButton.IsEnabled = (paneListBox.SelectedIndex > 0);
            this.moveDownButton.IsEnabled = (paneListBox.SelectedIndex >= 0) && (paneListBox.SelectedIndex < (paneListBox.Items.Count - 1));
        }

        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            items.Clear();

            // Initialize the child items
            for (int index = 0; index < navigationBar.Items.Count; index++) {
                NavigationPane pane = navigationBar.ItemContainerGenerator.ContainerFromIndex(index) as NavigationPane;
                if (pane != null) {
                    Primitives.NavigationBarOptionsWindowItem item = new Primitives.NavigationBarOptionsWindowItem();
                    item.Pane = pane;
                    item.Active = (pane.Visibility == System.Windows.Visibility.Visible);
                    item.Title = pane.Title;
                    items.Add(item);
                }
            }
            this.ResetListAndSelection();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public void InitializeComponent() {
#pragma warning disable 1401
            if (contentLoaded) {
                return;
            }
            contentLoaded = true;
            System.Uri resourceLocater = new System.Uri(global::Module.a("2W6@5NB8v;9@F1Ha5NB8q=HE9@F1", 14), System.UriKind.Relative);

#line 1 "..\..\..\NavigationBarOptionsWindow.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);

#line default
#line hidden
#pragma warning restore 1401
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
                this.paneListBox = ((System.Windows.Controls.ListBox)(target));

#line 48 "..\..\..\NavigationBarOptionsWindow.xaml"
                this.paneListBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.OnSelectionChanged);

#line default
#line hidden
                return;
            case 2:
                this.moveUpButton = ((System.Windows.Controls.Button)(target));

#line 58 "..\..\..\NavigationBarOptionsWindow.xaml"
                this.moveUpButton.Click += new System.Windows.RoutedEventHandler(this.OnMoveUpClick);

#line default
#line hidden
                return;
            case 3:
                this.moveDownButton = ((System.Windows.Controls.Button)(target));

#line 63 "..\..\..\NavigationBarOptionsWindow.xaml"
                this.moveDownButton.Click += new System.Windows.RoutedEventHandler(this.OnMoveDownClick);

#line default
#line hidden
                return;
            case 4:

#line 71 "..\..\..\NavigationBarOptionsWindow.xaml"
                ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.OnResetClick);

#line default
#line hidden
                return;
            case 5:

#line 79 "..\..\..\NavigationBarOptionsWindow.xaml"
                ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.OnOkClick);

#line default
#line hidden
                return;
            }
            this.contentLoaded = true;
        }
        
        private class DefaultSortOrderComparer : System.Collections.Generic.IComparer<Primitives.NavigationBarOptionsWindowItem> {
            public int Compare(Primitives.NavigationBarOptionsWindowItem a, Primitives.NavigationBarOptionsWindowItem b) {
                return a.Pane.DefaultSortOrder.CompareTo(b.Pane.DefaultSortOrder);
            }
        }
    }
}
