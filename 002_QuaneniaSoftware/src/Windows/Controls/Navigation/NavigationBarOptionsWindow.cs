/*
 * Options dialog for reordering a navigation bar's panes and choosing which ones are shown.
 * OnApplyTemplate builds a working list of items from the bar's generated pane containers,
 * recording each pane's visibility and title, and binds that list to the list box. The move up,
 * move down and reset handlers change only this list. OK then writes the list back, setting each
 * pane's Visibility from its Active flag and making the ordered panes the bar's ItemsSource.
 * Nothing in the bar changes before OK.
 */
namespace QuaneniaSoftware.Windows.Controls.Navigation {
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily", MessageId="IComponentConnector.Connect")]
    internal partial class NavigationBarOptionsWindow : System.Windows.Window {
        /// <summary>
        /// The bar being edited; it is read when the template is applied and written on OK.
        /// </summary>
        private NavigationBar navigationBar;
        /// <summary>
        /// Working copy of pane order and activity, bound to the list box; its Move calls do the
        /// reordering.
        /// </summary>
        private QuaneniaSoftware.Windows.DeferrableObservableCollection<QuaneniaSoftware.Windows.Controls.Navigation.Primitives.NavigationBarOptionsWindowItem> items = new QuaneniaSoftware.Windows.DeferrableObservableCollection<QuaneniaSoftware.Windows.Controls.Navigation.Primitives.NavigationBarOptionsWindowItem>();

        /// <summary>
        /// The title string is formatted with the bar's Title. InitializeComponent creates
        /// paneListBox and the buttons that the handlers use.
        /// </summary>
        internal NavigationBarOptionsWindow(NavigationBar element) {
            this.navigationBar = element;

            // Initialize view properties
            this.Title = QuaneniaSoftware.Products.Navigation.SR.GetString(QuaneniaSoftware.Products.Navigation.SRName.UINavigationBarOptionsWindowTitle, element.Title);
            InitializeComponent();
        }

        /// <summary>
        /// Selects the first item whose pane is expanded; if no pane is expanded, the selection is
        /// left as it was, and the button states then follow it.
        /// </summary>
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

        /// <summary>
        /// WPF refuses to set ItemsSource while Items holds directly added elements, so Items is
        /// cleared first when no source is set. The old selection is captured beforehand and set
        /// again after the swap.
        /// </summary>
        private void SetNavigationPanes(System.Collections.Generic.ICollection<NavigationPane> panes) {
            NavigationPane oldSelectedPane = this.navigationBar.SelectedItem as NavigationPane;
            if (this.navigationBar.ItemsSource == null)
                this.navigationBar.Items.Clear();
            this.navigationBar.ItemsSource = panes;
            if (oldSelectedPane != null) this.navigationBar.SelectedItem = oldSelectedPane;
        }

        /// <summary>
        /// Every pane stays in the new source, hidden ones included. Hiding is done through
        /// Collapsed rather than removal, so the next time the dialog opens it lists them again.
        /// </summary>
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
            // For example, with index 2 selected, Move(2, 1) puts it above its neighbour; index 0
            // or no selection (-1) does nothing.
            if (paneListBox.SelectedIndex > 0) {
                items.Move(paneListBox.SelectedIndex, paneListBox.SelectedIndex - 1);
            }
            ResetButtons();
        }

        private void OnMoveDownClick(object sender, System.Windows.RoutedEventArgs e) { 
            // Excludes no selection (-1) and the last row; with 4 rows, only indices 0 to 2 can
            // move down.
            if ((paneListBox.SelectedIndex >= 0) && (paneListBox.SelectedIndex < paneListBox.Items.Count - 1)) {
                items.Move(paneListBox.SelectedIndex, paneListBox.SelectedIndex + 1);
            }
            ResetButtons();
        }

        /// <summary>
        /// Keeps the enabled state of the move buttons in step with the new selection.
        /// </summary>
        private void OnSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            this.ResetButtons();
        }

        /// <summary>
        /// Activity is taken from each pane's DefaultVisibility but not applied to the pane itself
        /// until OK. List.Sort is not stable, so panes with equal DefaultSortOrder may come out in
        /// any order.
        /// </summary>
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
            // Applies the same limits as the move handlers, so with no selection both buttons are
            // disabled.
            this.moveUpButton.IsEnabled = (paneListBox.SelectedIndex > 0);
            this.moveDownButton.IsEnabled = (paneListBox.SelectedIndex >= 0) && (paneListBox.SelectedIndex < (paneListBox.Items.Count - 1));
        }

        /// <summary>
        /// Runs each time the template is applied, so Clear stops the list from being built twice.
        /// </summary>
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            items.Clear();

            // Initialize the child items
            for (int index = 0; index < navigationBar.Items.Count; index++) {
                // Reads generated containers; a pane without a container gives null and is
                // skipped, so the list can be shorter than Items.
                NavigationPane pane = navigationBar.ItemContainerGenerator.ContainerFromIndex(index) as NavigationPane;
                if (pane != null) {
                    Primitives.NavigationBarOptionsWindowItem item = new Primitives.NavigationBarOptionsWindowItem();
                    item.Pane = pane;
                    // Only Visible counts as active; Hidden and Collapsed both make the item
                    // inactive.
                    item.Active = (pane.Visibility == System.Windows.Visibility.Visible);
                    item.Title = pane.Title;
                    items.Add(item);
                }
            }
            this.ResetListAndSelection();
        }

        /// <summary>
        /// Sorts in ascending Pane.DefaultSortOrder through its CompareTo.
        /// </summary>
        private class DefaultSortOrderComparer : System.Collections.Generic.IComparer<Primitives.NavigationBarOptionsWindowItem> {
            public int Compare(Primitives.NavigationBarOptionsWindowItem a, Primitives.NavigationBarOptionsWindowItem b) {
                return a.Pane.DefaultSortOrder.CompareTo(b.Pane.DefaultSortOrder);
            }
        }
    }
}
