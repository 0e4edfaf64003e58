#define CODE_ANALYSIS

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;
using QuaneniaSoftware.Windows.Media;
using QuaneniaSoftware.Products.Docking;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>Represents a container for <see cref="DockingWindow" /> instances.</summary>
	[TemplatePart(Name = "PART_ItemsHost", Type = typeof(Panel))]
	[TemplatePart(Name = "PART_SelectedContentHost", Type = typeof(ContentPresenter))]
	public abstract class DockingWindowContainer : Selector, DockingWindowItem, IDockTarget, INotifyPropertyChanged {

		private ContextMenu			contextMenuPrevious;
		private int 				initializeCount;

		// Private members
		private List<DockItemEntry>		itemModelCollection = new List<DockItemEntry>();
		private List<DockingWindow>		itemUICollection = new List<DockingWindow>();
		private Panel 					itemsHost;
		private ContentPresenter		selectedContentHost;

		/// <summary>Occurs when the items in the container have changed.</summary>
		[Description("Occurs when the items in the container have changed.")]
		public event NotifyCollectionChangedEventHandler ItemsChanged;

		/// <summary>Occurs when a property is changed.</summary>
		[Description("Occurs when a property is changed.")]
		public event PropertyChangedEventHandler PropertyChanged;
		
		// Dependency property identifier(s)
		private static readonly DependencyPropertyKey allTabsVisiblePropertyKey = DependencyProperty.RegisterReadOnly("AllTabsVisible", typeof(bool), typeof(DockingWindowContainer), new FrameworkPropertyMetadata(true));
		/// <summary>Identifies the <see cref="AllTabsVisible"/> dependency property.</summary>
		public static readonly DependencyProperty AllTabsVisibleProperty = allTabsVisiblePropertyKey.DependencyProperty;
		private static readonly DependencyPropertyKey hasSingleWindowPropertyKey = DependencyProperty.RegisterReadOnly("HasSingleWindow", typeof(bool), typeof(DockingWindowContainer), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsMeasure));
		/// <summary>Identifies the <see cref="HasSingleWindow"/> dependency property.</summary>
		public static readonly DependencyProperty HasSingleWindowProperty = hasSingleWindowPropertyKey.DependencyProperty;
		private static readonly DependencyPropertyKey hasWindowsPropertyKey = DependencyProperty.RegisterReadOnly("HasWindows", typeof(bool), typeof(DockingWindowContainer), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsMeasure, OnHasWindowsPropertyChanged));
		/// <summary>Identifies the <see cref="HasWindows"/> dependency property.</summary>
		public static readonly DependencyProperty HasWindowsProperty = hasWindowsPropertyKey.DependencyProperty;
		private static readonly DependencyPropertyKey isTabBarVisiblePropertyKey = DependencyProperty.RegisterReadOnly("IsTabBarVisible", typeof(bool), typeof(DockingWindowContainer), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsMeasure));
		/// <summary>Identifies the <see cref="IsTabBarVisible"/> dependency property.</summary>
		public static readonly DependencyProperty IsTabBarVisibleProperty = isTabBarVisiblePropertyKey.DependencyProperty;
		private static readonly DependencyPropertyKey selectedContentPropertyKey = DependencyProperty.RegisterReadOnly("SelectedContent", typeof(object), typeof(DockingWindowContainer), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsMeasure));
		/// <summary>Identifies the <see cref="SelectedContent"/> dependency property.</summary>
		public static readonly DependencyProperty SelectedContentProperty = selectedContentPropertyKey.DependencyProperty;
		private static readonly DependencyPropertyKey statePropertyKey = DependencyProperty.RegisterReadOnly("State", typeof(DockingWindowState), typeof(DockingWindowContainer), new FrameworkPropertyMetadata(DockingWindowState.Docked, new PropertyChangedCallback(OnStatePropertyChanged)));
		/// <summary>Identifies the <see cref="State"/> dependency property.</summary>
		public static readonly DependencyProperty StateProperty = statePropertyKey.DependencyProperty;
		
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static DockingWindowContainer() {
			IsTabStopProperty.OverrideMetadata(typeof(DockingWindowContainer), new FrameworkPropertyMetadata(false));
			
			DockingWindow.StateProperty.OverrideMetadata(typeof(DockingWindowContainer), new FrameworkPropertyMetadata(DockingWindowState.Docked, OnContainerStatePropertyChanged));
			DockSite.ControlSizeProperty.OverrideMetadata(typeof(DockingWindowContainer), new FrameworkPropertyMetadata(new PropertyChangedCallback(OnContainerControlSizePropertyChanged)));
			
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DockingWindowContainer), new FrameworkPropertyMetadata(typeof(DockingWindowContainer)));
			KeyboardNavigation.TabNavigationProperty.OverrideMetadata(typeof(DockingWindowContainer), new FrameworkPropertyMetadata(KeyboardNavigationMode.Cycle));
			KeyboardNavigation.ControlTabNavigationProperty.OverrideMetadata(typeof(DockingWindowContainer), new FrameworkPropertyMetadata(KeyboardNavigationMode.Cycle));
			KeyboardNavigation.DirectionalNavigationProperty.OverrideMetadata(typeof(DockingWindowContainer), new FrameworkPropertyMetadata(KeyboardNavigationMode.Cycle));
			Selector.SelectedValuePathProperty.OverrideMetadata(typeof(DockingWindowContainer), new FrameworkPropertyMetadata(ContentControl.ContentProperty.Name));
			UIElement.FocusableProperty.OverrideMetadata(typeof(DockingWindowContainer), new FrameworkPropertyMetadata(true));
			
			CommandManager.RegisterClassCommandBinding(typeof(DockingWindowContainer), new CommandBinding(DockingCommands.CloseWindow, OnCloseWindowCommandExecuted, OnCloseWindowCommandCanExecute));
			CommandManager.RegisterClassCommandBinding(typeof(DockingWindowContainer), new CommandBinding(DockingCommands.OpenOptionsMenu, OnOpenOptionsMenuCommandExecuted, OnOpenOptionsMenuCommandCanExecute));
		}
		
		/// <summary>Initializes a new instance of the <see cref="DockingWindowContainer" /> class.</summary>
		protected DockingWindowContainer() {
			this.UniqueId = Guid.NewGuid();
		}
		
		/// <summary>Begins the initialization of a <see cref="DockingWindowContainer" />.</summary>
		public override void BeginInit() {
			if (0 == this.initializeCount) {
				base.BeginInit();
			}
			this.initializeCount++;
		}
		
		private bool AddContextMenuHandlers() {
			ContextMenu contextMenu = Keyboard.FocusedElement as ContextMenu;
			if ((contextMenu != null) && (contextMenu.IsOpen)) {
				this.contextMenuPrevious = contextMenu;
				this.contextMenuPrevious.Closed += new RoutedEventHandler(ContextMenu_Closed);
				return true;
			}
			return false;
		}
		
		internal DockHost DockHost {
			get {
				return this.GetValue(QuaneniaSoftware.Windows.Controls.Docking.DockHost.DockHostProperty) as DockHost;
			}
		}

		/// <summary>
		/// Gets whether all tabs are visible.
		/// </summary>
		/// <value>
		/// <c>true</c> if all tabs are visible; otherwise, <c>false</c>.
		/// </value>
		public bool AllTabsVisible {
			get { return (bool)this.GetValue(AllTabsVisibleProperty); }
			private set {
				this.SetValue(allTabsVisiblePropertyKey, value);
			}
		}
		
		/// <summary>
		/// Arrange the content of a panel and determines the size for the content.
		/// </summary>
		/// <param name="finalSize">The final area that the panel is to use to arrange its content.</param>
		/// <returns>The size of the arranged content.</returns>
		protected override Size ArrangeOverride(Size finalSize) {
			if (DockingWindow.GetState(this) == DockingWindowState.AutoHide) {
				Dock dock = AutoHideHost.GetAutoHideHost(this).GetDock(this);
				Size controlSize = DockSite.GetControlSize(this);
				if ((dock == Dock.Left) || (dock == Dock.Right))
					controlSize.Width = finalSize.Width;
				else
					controlSize.Height = finalSize.Height;
				DockSite.SetControlSize(this, controlSize);
			}
			else {
				DockSite.SetControlSize(this, finalSize);
			}
			
			Size result = base.ArrangeOverride(finalSize);
			this.UpdateAllTabsVisible();
			return result;
		}

		/// <summary>
		/// Gets whether the container can be attached.
		/// </summary>
		/// <value>
		/// <c>true</c> if the container can be attached; otherwise, <c>false</c>.
		/// </value>
		public bool CanAttach {
			get {
				bool result = this.itemUICollection.Count > 0;
				foreach (DockingWindow window in this.itemUICollection)
					result &= window.CanAttachResolved;
				return result;
			}
		}

		/// <summary>
		/// Gets whether the container can be closed.
		/// </summary>
		/// <value>
		/// <c>true</c> if the container can be closed; otherwise, <c>false</c>.
		/// </value>
		public bool CanClose {
			get {
				bool result = false;
				if (this.ClosePerContainer) {
					result = this.itemUICollection.Count > 0;
					foreach (DockingWindow window in this.itemUICollection)
						result &= window.CanCloseResolved;
				}
				else {
					if (this.SelectedWindow != null)
						result = this.SelectedWindow.CanCloseResolved;
					else
						result = false;
				}
				return result;
			}
		}
		
		/// <summary>
		/// Closes the <see cref="DockingWindowContainer" />.
		/// </summary>
		/// <returns>
		/// <c>true</c> if successful; otherwise, <c>false</c>.
		/// </returns>
		public bool Close() {
			if (this.DockSite != null)
				return this.DockSite.CloseContainerWindows(this, DockingWindowCloseReason.Other, false);
			
			return false;
		}
		
		/// <summary>
		/// Gets whether pressing close should close the entire container.
		/// </summary>
		/// <value>
		/// <c>true</c> if the entire container should be closed; otherwise, <c>false</c>.
		/// </value>
		protected virtual bool ClosePerContainer {
			get {
				DockSite dockSite = this.DockSite;
				if (dockSite != null)
					return dockSite.ClosePerContainer;
				
				return false;
			}
		}
		
		/// <summary>
		/// Gets the <see cref="DockSite" /> with which this <see cref="DockingWindowContainer" /> is associated.
		/// </summary>
		/// <value>The <see cref="DockSite" /> with which this <see cref="DockingWindowContainer" /> is associated.</value>
		public DockSite DockSite {
			get { return DockSite.GetDockSite(this); }
		}
		
		/// <summary>
		/// Ends the initialization of a <see cref="DockingWindowContainer" />.
		/// </summary>
		public override void EndInit() {
			this.initializeCount = Math.Max(0, this.initializeCount - 1);
			if (0 == this.initializeCount)
				base.EndInit();
		}

		/// <summary>
		/// Attempts to focus the selected window.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the selected window could be focused; otherwise, <see langword="false"/>.
		/// </returns>
		public bool FocusSelectedWindow() {
			return this.TryFocusSelection(true);
		}
		
		/// <summary>
		/// Returns a new <see cref="DockingWindow" /> to serve as the container for an item.
		/// </summary>
		/// <returns>A new <see cref="DockingWindow" />.</returns>
		protected override DependencyObject GetContainerForItemOverride() {
			return new DockingWindow(true);
		}
		
		/// <summary>
		/// Gets whether there is a single <see cref="DockingWindow" />.
		/// </summary>
		/// <value>
		/// <c>true</c> if there is a single <see cref="DockingWindow" />; otherwise, <c>false</c>.
		/// </value>
		public bool HasSingleWindow {
			get { return (bool)this.GetValue(HasSingleWindowProperty); }
			private set { 
				this.SetValue(hasSingleWindowPropertyKey, value); 
				
			}
		}
		
		/// <summary>
		/// Gets whether there are any <see cref="DockingWindow" /> instances.
		/// </summary>
		/// <value>
		/// <c>true</c> if there are any <see cref="DockingWindow" /> instances; otherwise, <c>false</c>.
		/// </value>
		public bool HasWindows {
			get { return (bool)this.GetValue(HasWindowsProperty); }
			private set { 
				this.SetValue(hasWindowsPropertyKey, value); 
				
			}
		}

		/// <summary>
		/// Determines if the specified item is (or is eligible to be) its own <see cref="DockingWindow" /> container.
		/// </summary>
		/// <param name="item">The item to check.</param>
		/// <returns><c>true</c> if the item is (or is eligible to be) its own container; otherwise, <c>false</c>.</returns>
		protected override bool IsItemItsOwnContainerOverride(object item) {
			return item is DockingWindow;
		}

		/// <summary>
		/// Gets whether the tab bar is visible.
		/// </summary>
		/// <value>
		/// <c>true</c> if the tab bar is visible; otherwise, <c>false</c>.
		/// </value>
		public bool IsTabBarVisible {
			get { return (bool)this.GetValue(IsTabBarVisibleProperty); }
			internal set { 
				this.SetValue(isTabBarVisiblePropertyKey, value); 
				
			}
		}

		/// <summary>
		/// Called when the control template is applied.
		/// </summary>
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			this.itemsHost = this.GetTemplateChild("PART_ItemsHost") as Panel;
			this.selectedContentHost = this.GetTemplateChild("PART_SelectedContentHost") as ContentPresenter;
		}

		/// <summary>
		/// Creates <see cref="DockingWindowContainerAutomationPeer" /> appropriate for this control.
		/// </summary>
		/// <returns>An <see cref="DockingWindowContainerAutomationPeer" /> for this control.</returns>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new DockingWindowContainerAutomationPeer(this);
		}
		
		/// <summary>
		/// Invoked when the items collection changes.
		/// </summary>
		/// <param name="e">Information about the change.</param>
		protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e) {
			base.OnItemsChanged(e);
			this.itemUICollection.Clear();
			this.itemModelCollection.Clear();
			
			foreach (object item in this.Items) {
				DockingWindow window = item as DockingWindow;
				if (window != null)
					this.itemUICollection.Add(window);
				else {
					DockItemEntry modelItem = item as DockItemEntry;
					if (modelItem != null)
						this.itemModelCollection.Add(modelItem);
					else
						throw new ArgumentException(SR.GetString(SRName.Argument_DockingWindowContainer_InvalidItemType, item.GetType()));
				}
			}
			
			if (this.itemUICollection.Count == 0)
				this.SelectedItem = null;
			else if (this.SelectedItem == null)
				this.SelectedItem = this.itemUICollection[0];

			this.HasSingleWindow = this.itemUICollection.Count == 1;
			this.OnContainerControlSizePropertyChanged();
			this.OnPropertyChanged("VisualItems");
			this.OnPropertyChanged("TrackItems");
			this.UpdateAllTabsVisible();
			this.HasWindows = this.itemUICollection.Count > 0;

			if (this.ItemsChanged != null)
				this.ItemsChanged(this, e);
		}

		/// <summary>
		/// Is invoked just before the KeyboardFocusWithinChanged event is fired.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e) {
			base.OnIsKeyboardFocusWithinChanged(e);
			if (this.SelectedWindow != null)
				this.SelectedWindow.UpdateIsActive();
			if ((!this.IsKeyboardFocusWithin) && (this.AddContextMenuHandlers()))
				return;
			
			TitleBarButton.SetIsActive(this, this.IsKeyboardFocusWithin);
        }

        /// <summary>
        /// Is invoked whenever unhandled <see cref="UIElement.GotKeyboardFocusEvent" /> attached event reaches an element in its route that is derived from this class. Implement this method to add class handling for this event.
        /// </summary>
        /// <param name="e">The <see cref="KeyboardFocusChangedEventArgs" /> that contains the event data.</param>
        protected override void OnPreviewGotKeyboardFocus(KeyboardFocusChangedEventArgs e) {
			if ((this.SelectedWindow != null) && (this.SelectedUIContent != null)) {
				DockingWindowContainer newContainer = VisualTreeHelperExtended.GetCurrentOrAncestor(e.NewFocus as DependencyObject, typeof(DockingWindowContainer)) as DockingWindowContainer;
				bool sameSelectedContent = (e.NewFocus is System.Windows.Media.Visual) && this.SelectedUIContent.IsAncestorOf((DependencyObject)e.NewFocus);
				if ((newContainer == this) && (sameSelectedContent) && (!(e.NewFocus is DockingWindow)) && (!(e.NewFocus is DockingWindowContainer)))
					this.SelectedWindow.FocusedElement = e.NewFocus;
			}
			base.OnPreviewGotKeyboardFocus(e);
		}

		/// <summary>
		/// Invoked when an unhandled <see cref="E:System.Windows.UIElement.PreviewMouseDown" /> routed event reaches an element in its route that is derived from this class. Implement this method to add class handling for this event.
		/// </summary>
		/// <param name="e">The <see cref="T:System.Windows.Input.MouseButtonEventArgs" /> that contains the event data.</param>
		protected override void OnPreviewMouseDown(MouseButtonEventArgs e) {
			base.OnPreviewMouseDown(e);
			if (!this.IsKeyboardFocusWithin)
				this.TryFocusSelection(true);
		}

		/// <summary>
		/// Raises the SelectionChanged event.
		/// </summary>
		/// <param name="e">Arguments associated with the SelectionChanged event.</param>
		protected override void OnSelectionChanged(SelectionChangedEventArgs e) {
			base.OnSelectionChanged(e);
			this.OnSelectedWindowChanged();
		}
		
		/// <summary>
		/// Is called when the <see cref="State" /> property changes.
		/// </summary>
		/// <param name="oldValue">The old value of the <see cref="State" /> property.</param>
		/// <param name="newValue">The new value of the <see cref="State" /> property.</param>
		protected virtual void OnStateChanged(DockingWindowState oldValue, DockingWindowState newValue) {
		}

		/// <summary>
		/// Prepares the specified element to display the specified item.
		/// </summary>
		/// <param name="element">The element that's used to display the specified item.</param>
		/// <param name="item">The item to display.</param>
		protected override void PrepareContainerForItemOverride(DependencyObject element, object item) {
			if (item is DockItemEntry)
				(element as DockingWindow).Visibility = Visibility.Collapsed;
			
			base.PrepareContainerForItemOverride(element, item);
		}

		/// <summary>
		/// Gets or sets the selected <see cref="DockingWindow"/>.
		/// </summary>
		/// <value>The selected <see cref="DockingWindow"/>.</value>
		public DockingWindow SelectedWindow {
			get { return this.SelectedItem as DockingWindow; }
			private set { this.SelectedItem = value; }
		}
		
		/// <summary>
		/// Selects the next <see cref="DockingWindow" />.
		/// </summary>
		/// <returns>The next <see cref="DockingWindow" />.</returns>
		public DockingWindow SelectNextWindow() {
			for (int index = this.SelectedIndex + 1; index < this.Items.Count; index++) {
				if (this.Items[index] is DockingWindow) {
					this.SelectedItem = this.Items[index];
					return this.SelectedWindow;
				}
			}
			return null;
		}

		/// <summary>
		/// Selects the previous <see cref="DockingWindow" />.
		/// </summary>
		/// <returns>The previous <see cref="DockingWindow" />.</returns>
		public DockingWindow SelectPreviousWindow() {
			for (int index = this.SelectedIndex - 1; index >= 0; index--) {
				if (this.Items[index] is DockingWindow) {
					this.SelectedItem = this.Items[index];
					return this.SelectedWindow;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Gets the <see cref="DockingWindowState" /> value for the <see cref="DockingWindowContainer" />.
		/// </summary>
		/// <value>
		/// The <see cref="DockingWindowState" /> value for the <see cref="DockingWindowContainer" />.
		/// </value>
		public DockingWindowState State {
			get { return (DockingWindowState)this.GetValue(StateProperty); }
			private set { 
				this.SetValue(statePropertyKey, value); 
				
			}
		}

		/// <summary>
		/// Gets the title.
		/// </summary>
		/// <value>The title.</value>
		public string Title {
			get {
				if (this.SelectedWindow == null)
					return string.Empty;
				else
					return this.SelectedWindow.Title ?? string.Empty;
			}
		}
		
		/// <summary>
		/// Returns a string representation of the object.
		/// </summary>
		/// <returns>A string representation of the object.</returns>
		public override string ToString() {
			return string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0} - {1} ({2})", this.GetType(), this.Title, this.UniqueId);
		}
		
		/// <summary>
		/// Gets the <see cref="Guid" /> uniquely identifying this <see cref="DockingWindowContainer" />.
		/// </summary>
		/// <value>
		/// The <see cref="Guid" /> uniquely identifying this <see cref="DockingWindowContainer" />.
		/// </value>
		public Guid UniqueId {
			get { return (Guid)this.GetValue(DockSite.UniqueIdProperty); }
			internal set {
				this.SetValue(DockSite.UniqueIdPropertyKey, value);
			}
		}

		#region Internal

		/// <summary>
		/// Gets the <see cref="DockingWindow" />s.
		/// </summary>
		/// <value>The <see cref="DockingWindow" />s.</value>
		internal DockingWindow[] VisualItems {
			get {
				return this.itemUICollection.ToArray();
			}
		}

		/// <summary>
		/// Gets the child <see cref="DockItemEntry" /> instances.
		/// </summary>
		/// <value>The child <see cref="DockItemEntry" /> instances.</value>
		internal DockItemEntry[] TrackItems {
			get {
				return this.itemModelCollection.ToArray();
			}
		}

		/// <summary>
		/// Gets whether the container should be removed because it is empty.
		/// </summary>
		/// <value><c>true</c> if the container has no items; otherwise, <c>false</c>.</value>
		internal bool RemoveOnEmptyContainer {
			get {
				return this.Items.IsEmpty;
			}
		}

		/// <summary>
		/// Returns the container for the specified item.
		/// </summary>
		/// <param name="uniqueId">The ID to for which to search.</param>
		/// <returns>The specified item.</returns>
		internal object FindWindowByUniqueId(Guid uniqueId) {
			foreach (object item in this.Items) {
				if (item is DockingWindowItem)
					if (DockSite.GetUniqueId(item as DependencyObject) == uniqueId)
						return item;
			}
			return null;
		}
		
		private void ContextMenu_Closed(object sender, RoutedEventArgs e) {
			ContextMenu contextMenu = (ContextMenu)sender;
			contextMenu.Closed -= new RoutedEventHandler(ContextMenu_Closed);
			this.contextMenuPrevious = null;
			if (!this.AddContextMenuHandlers()) {
				TitleBarButton.SetIsActive(this, this.IsKeyboardFocusWithin);
			}
		}

		private static void OnCloseWindowCommandCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			DockingWindowContainer container = (DockingWindowContainer)sender;
			e.CanExecute = container.CanClose;
		}
		
		private static void OnCloseWindowCommandExecuted(object sender, ExecutedRoutedEventArgs e) {
			DockingWindowContainer container = (DockingWindowContainer)sender;
			DockSite dockSite = container.DockSite;
			if (dockSite == null)
				return;
			
			if (container.ClosePerContainer) {
				container.Close();
				return;
			}

			if (container.SelectedWindow == null)
				return;

			container.SelectedWindow.Close();
		}

		private static void OnContainerControlSizePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			DockingWindowContainer container = (DockingWindowContainer)d;
			container.OnContainerControlSizePropertyChanged();
		}

		private void OnContainerControlSizePropertyChanged() {
			Size size = DockSite.GetControlSize(this);

			if (DockingWindow.GetState(this) == DockingWindowState.AutoHide) {
				if (this.SelectedWindow == null)
					return;

				DockSite.SetControlSize(this.SelectedWindow, size);
				return;
			}

			SplitContainer splitContainer = this.Parent as SplitContainer;
			foreach (object item in this.Items) {
				DockingWindow window = item as DockingWindow;
				if (window != null) {
					Size windowSize = DockSite.GetControlSize(window);
					if (splitContainer == null)
						windowSize = size;
					else if (splitContainer.Orientation == Orientation.Horizontal)
						windowSize.Width = size.Width;
					else
						windowSize.Height = size.Height;
					DockSite.SetControlSize(window, windowSize);
				}
			}
		}

		private static void OnContainerStatePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			DockingWindowContainer container = d as DockingWindowContainer;
			if (container == null)
				return;
			container.State = (DockingWindowState)e.NewValue;
		}
		
		private static void OnHasWindowsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			DockingWindowContainer container = (DockingWindowContainer)d;
			QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers.DockingWindowContainerAutomationPeer peer = UIElementAutomationPeer.FromElement(container) as QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers.DockingWindowContainerAutomationPeer;
			if (peer == null)
				return;

			peer.InvalidatePeer();
		}
		
		private static void OnOpenOptionsMenuCommandCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			DockingWindowContainer container = (DockingWindowContainer)sender;
			e.CanExecute = (container.SelectedWindow != null ? container.SelectedWindow.HasOptionsResolved : false);
		}
		
		private static void OnOpenOptionsMenuCommandExecuted(object sender, ExecutedRoutedEventArgs e) {
			DockingWindowContainer container = (DockingWindowContainer)sender;
			ContextMenu contextMenu = container.GetWindowContextMenu();
			if (contextMenu == null)
				return;
			
			UIElement uiElement = e.Parameter as UIElement;
			if (uiElement == null) {
				Point position = Mouse.GetPosition(container);
				contextMenu.PlacementTarget = container;
				contextMenu.Placement = PlacementMode.Relative;
				contextMenu.HorizontalOffset = position.X;
				contextMenu.VerticalOffset = position.Y;
			}
			else {
				contextMenu.PlacementTarget = uiElement;
				contextMenu.Placement = PlacementMode.Bottom;
				contextMenu.HorizontalOffset = 0;
				contextMenu.VerticalOffset = 0;
			}

			contextMenu.IsOpen = true;
		}
		
		private static void OnStatePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			DockingWindowContainer container = d as DockingWindowContainer;
			if (container != null)
				container.OnStateChanged((DockingWindowState)e.OldValue, (DockingWindowState)e.NewValue);
		}

		#region TryFocusSelection
		
		/// <summary>
		/// Attempts to focus the selected window.
		/// </summary>
		/// <param name="force"><c>true</c> to attempt focusing even when keyboard focus is not within the container; otherwise, <c>false</c>.</param>
		/// <returns>
		/// <see langword="true"/> if keyboard focus is within the container afterwards; otherwise, <see langword="false"/>.
		/// </returns>
		internal bool TryFocusSelection(bool force) {
			if ((this.IsKeyboardFocusWithin) || (force)) {
				bool focused = false;
				this.UpdateLayout();

				// If there is a selected window, let it focus itself
				if (this.SelectedWindow != null)
					focused = this.SelectedWindow.FocusContent();

				if (!focused)
					this.Focus();
			}
			
			return this.IsKeyboardFocusWithin;
		}
		
		#endregion
		
		#region GetWindowContextMenu
		
		internal ContextMenu GetWindowContextMenu() {
			DockingWindowContextMenuEventArgs eventArgs = new DockingWindowContextMenuEventArgs(this.SelectedWindow, DockSite.WindowContextMenuEvent, this);
			eventArgs.ContextMenu = this.SelectedWindow.OptionsMenu;
			if (this.DockSite != null)
				this.DockSite.BuildWindowContextMenu(eventArgs, this);

			if ((eventArgs.Cancel) || ((eventArgs.ContextMenu == null) || (eventArgs.ContextMenu.Items.Count == 0)))
				return null;
			
			return eventArgs.ContextMenu;
		}
		
		#endregion
		
		#region OnPropertyChanged
		
		internal void OnPropertyChanged(string propertyName) {
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
		
		#endregion
		#region OnSelectedWindowChanged
		
		/// <summary>
		/// Occurs after the selected window has changed and updates the <see cref="SelectedContent" /> property.
		/// </summary>
		internal void OnSelectedWindowChanged() {
			bool hasKeyboardFocus = this.IsKeyboardFocusWithin;

			// Always ensure that the SelectedContent matches what we want
			object newContent = (this.SelectedWindow != null ? this.SelectedWindow.Content : null);
			if (this.SelectedContent != newContent) {
				DockingUtilities.ClearKeyboardFocus(this);
				this.SelectedContent = newContent;
			}
			
			// Bring the selected window into view
			if (this.SelectedWindow != null)
				this.SelectedWindow.BringIntoView();

			this.TryFocusSelection(hasKeyboardFocus);
			this.OnPropertyChanged("Title");
		}
		
		#endregion
		#region UpdateAllTabsVisible
		
		/// <summary>
		/// Determines whether all tabs are visible in the <see cref="Panel" /> representing the shared tab bar, updating <see cref="AllTabsVisible" /> as needed.
		/// </summary>
		internal void UpdateAllTabsVisible() {
			IItemsPanel panel = this.itemsHost as IItemsPanel;
			if (panel == null) {
				this.AllTabsVisible = true;
			}
			else {
				this.itemsHost.UpdateLayout();
				this.AllTabsVisible = panel.AllChildrenVisible;
			}
		}

		#endregion
		
		#region SelectedContent
		
		/// <summary>
		/// Gets the selected content.
		/// </summary>
		/// <value>The selected content.</value>
		internal object SelectedContent {
			get {
				return this.GetValue(SelectedContentProperty);
			}
			set {
				this.SetValue(selectedContentPropertyKey, value);
			}
		}
		
		/// <summary>
		/// Gets the selected content host UI.
		/// </summary>
		/// <value>The selected content host UI.</value>
		internal ContentPresenter SelectedContentHost {
			get { return this.selectedContentHost; }
		}

		/// <summary>
		/// Gets the items host panel.
		/// </summary>
		/// <value>The items host panel.</value>
		internal Panel ItemsHost {
			get { return this.itemsHost; }
		}

		/// <summary>
		/// Gets or sets the selected UI content.
		/// </summary>
		/// <value>The selected UI content.</value>
		internal UIElement SelectedUIContent {
			get { return this.SelectedContent as UIElement; }
			set { this.SelectedContent = value; }
		}
		
		#endregion

		#region ContainerState
		/// <summary>
		/// Gets the items host layout information.
		/// </summary>
		/// <returns><see cref="Array" /> of <see cref="Rect" /> instances corresponding the items host region containing each item.</returns>
		internal Rect[] GetItemLayoutSlots() {
			IItemsPanel panel = itemsHost as IItemsPanel;
			if (panel != null)
				return panel.GetVisibleRanges();

			return GetContainerLayoutInfo(this.Items);
		}
		
		private static Rect[] GetContainerLayoutInfo(IList items) {
			Rect[] areas = new Rect[items.Count];

			for (int index = 0; index < items.Count; index++) {
				FrameworkElement control = items[index] as FrameworkElement;
				if ((control == null) || (!control.IsVisible)) {
					areas[index] = Rect.Empty;
					continue;
				}

				areas[index] = LayoutInformation.GetLayoutSlot(control);
			}
			return areas;
		}
		
		#endregion
#endregion
	}
}
