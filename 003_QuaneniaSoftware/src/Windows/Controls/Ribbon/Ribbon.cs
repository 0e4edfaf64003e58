using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using QuaneniaSoftware.Products;
using QuaneniaSoftware.Products.Ribbon;
using QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
using QuaneniaSoftware.Windows.Controls.Ribbon.Input;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;
using QuaneniaSoftware.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Ribbon {

	/// <summary>
	/// Represents a ribbon: tabs of groups of controls, contextual tab groups, an application menu, a Quick Access ToolBar and a minimized mode.
	/// </summary>
	[ContentProperty("Tabs")]
	[TemplatePart(Name = TabStripPartName, Type = typeof(TabStrip))]
	[TemplatePart(Name = GroupPresenterPartName, Type = typeof(GroupPresenter))]
	[TemplatePart(Name = MinimizedGroupPresenterPartName, Type = typeof(GroupPresenter))]
	[TemplatePart(Name = MinimizedPopupPartName, Type = typeof(Popup))]
	public class Ribbon : Control, IPopupControl {

		private const string
			GroupPresenterPartName = "PART_GroupPresenter",
			MinimizedGroupPresenterPartName = "PART_MinimizedGroupPresenter",
			MinimizedPopupPartName = "PART_MinimizedPopup",
			TabStripPartName = "PART_TabStrip";

		private readonly ObservableCollection<Tab> activeTabs = new ObservableCollection<Tab>();
		private readonly ReadOnlyObservableCollection<Tab> readOnlyActiveTabs;
		private readonly ObservableCollection<ContextualTabGroup> contextualTabGroups = new ObservableCollection<ContextualTabGroup>();
		private readonly DeferrableObservableCollection<UIElement> quickAccessToolBarItems = new DeferrableObservableCollection<UIElement>();
		private readonly ObservableCollection<Tab> tabs = new ObservableCollection<Tab>();
		private readonly List<object> logicalChildren = new List<object>();
		private IInputElement focusedElementBeforeRibbon;
		private QuaneniaLicenseToken licenseToken;
		private bool isPopupClosing;
		private bool isHookingMouseDown;
		private bool isResizeMode;
		private PopupCloseReason popupCloseReason;

		/// <summary>Identifies the <see cref="ApplicationMenu"/> dependency property.</summary>
		public static readonly DependencyProperty ApplicationMenuProperty = DependencyProperty.Register("ApplicationMenu", typeof(ApplicationMenu), typeof(Ribbon), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(Ribbon.OnApplicationMenuPropertyChanged)));

		/// <summary>Identifies the IsBackstageOpen attached dependency property (the application menu is open).</summary>
		public static readonly DependencyProperty IsBackstageOpenProperty = DependencyProperty.RegisterAttached("IsBackstageOpen", typeof(bool), typeof(Ribbon), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>Identifies the <see cref="IsMinimized"/> dependency property.</summary>
		public static readonly DependencyProperty IsMinimizedProperty = DependencyProperty.Register("IsMinimized", typeof(bool), typeof(Ribbon), new FrameworkPropertyMetadata(false, new PropertyChangedCallback(Ribbon.OnIsMinimizedPropertyChanged)));

		/// <summary>Identifies the <see cref="IsMinimizedPopupOpen"/> dependency property.</summary>
		public static readonly DependencyProperty IsMinimizedPopupOpenProperty = PopupControlService.IsPopupOpenProperty.AddOwner(typeof(Ribbon), new FrameworkPropertyMetadata(false));

		/// <summary>Identifies the <see cref="IsQuickAccessToolBarBelowRibbon"/> dependency property.</summary>
		public static readonly DependencyProperty IsQuickAccessToolBarBelowRibbonProperty = DependencyProperty.Register("IsQuickAccessToolBarBelowRibbon", typeof(bool), typeof(Ribbon), new FrameworkPropertyMetadata(false));

		/// <summary>Identifies the <see cref="SelectedTab"/> dependency property.</summary>
		public static readonly DependencyProperty SelectedTabProperty = DependencyProperty.Register("SelectedTab", typeof(Tab), typeof(Ribbon), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(Ribbon.OnSelectedTabPropertyChanged), new CoerceValueCallback(Ribbon.CoerceSelectedTab)));

		static Ribbon() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(Ribbon), new FrameworkPropertyMetadata(typeof(Ribbon)));
			KeyboardNavigation.TabNavigationProperty.OverrideMetadata(typeof(Ribbon), new FrameworkPropertyMetadata(KeyboardNavigationMode.Local));

			// The standard commands owned by the ribbon
			CommandManager.RegisterClassCommandBinding(typeof(Ribbon), new CommandBinding(RibbonCommands.ToggleMinimization, Ribbon.OnToggleMinimizationExecuted));
			CommandManager.RegisterClassCommandBinding(typeof(Ribbon), new CommandBinding(RibbonCommands.AddToQuickAccessToolBar, Ribbon.OnAddToQuickAccessToolBarExecuted, Ribbon.OnAddToQuickAccessToolBarCanExecute));
			CommandManager.RegisterClassCommandBinding(typeof(Ribbon), new CommandBinding(RibbonCommands.RemoveFromQuickAccessToolBar, Ribbon.OnRemoveFromQuickAccessToolBarExecuted, Ribbon.OnRemoveFromQuickAccessToolBarCanExecute));
			CommandManager.RegisterClassCommandBinding(typeof(Ribbon), new CommandBinding(RibbonCommands.ToggleQuickAccessToolBarLocation, Ribbon.OnToggleQuickAccessToolBarLocationExecuted));
			CommandManager.RegisterClassCommandBinding(typeof(Ribbon), new CommandBinding(RibbonCommands.CloseWindow, Ribbon.OnWindowCommandExecuted));
			CommandManager.RegisterClassCommandBinding(typeof(Ribbon), new CommandBinding(RibbonCommands.MaximizeWindow, Ribbon.OnWindowCommandExecuted));
			CommandManager.RegisterClassCommandBinding(typeof(Ribbon), new CommandBinding(RibbonCommands.MinimizeWindow, Ribbon.OnWindowCommandExecuted));
			CommandManager.RegisterClassCommandBinding(typeof(Ribbon), new CommandBinding(RibbonCommands.RestoreWindow, Ribbon.OnWindowCommandExecuted));

			// The popups, screen tips and mini tool bars follow the application's input
			PopupControlService.Initialize();

			// A tab click on a minimized ribbon opens its popup
			EventManager.RegisterClassHandler(typeof(Ribbon), ControlBase.ClickEvent, new EventHandler<ExecuteRoutedEventArgs>(Ribbon.OnClickHandler));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Ribbon"/> class.
		/// </summary>
		public Ribbon() {
			this.readOnlyActiveTabs = new ReadOnlyObservableCollection<Tab>(this.activeTabs);
			this.tabs.CollectionChanged += new NotifyCollectionChangedEventHandler(this.OnTabsChanged);
			this.contextualTabGroups.CollectionChanged += new NotifyCollectionChangedEventHandler(this.OnContextualTabGroupsChanged);
			this.Loaded += new RoutedEventHandler(this.OnLoaded);
			this.Unloaded += new RoutedEventHandler(this.OnUnloaded);
		}

		#region Properties

		/// <summary>
		/// Gets the tabs that are shown in the tab strip: the tabs, then the tabs of the visible contextual tab groups.
		/// </summary>
		public ReadOnlyObservableCollection<Tab> ActiveTabs {
			get { return this.readOnlyActiveTabs; }
		}

		/// <summary>
		/// Gets or sets the application menu.
		/// </summary>
		public ApplicationMenu ApplicationMenu {
			get { return (ApplicationMenu)this.GetValue(ApplicationMenuProperty); }
			set { this.SetValue(ApplicationMenuProperty, value); }
		}

		/// <summary>
		/// Gets the contextual tab groups.
		/// </summary>
		public ObservableCollection<ContextualTabGroup> ContextualTabGroups {
			get { return this.contextualTabGroups; }
		}

		/// <summary>
		/// Gets whether the ribbon is rebuilding its active tabs.
		/// </summary>
		internal bool IsBindingTabs { get; private set; }

		/// <summary>
		/// Gets or sets whether the ribbon is minimized: only the tab strip shows, and a tab opens its groups in a popup.
		/// </summary>
		public bool IsMinimized {
			get { return (bool)this.GetValue(IsMinimizedProperty); }
			set { this.SetValue(IsMinimizedProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the popup of a minimized ribbon is open.
		/// </summary>
		public bool IsMinimizedPopupOpen {
			get { return (bool)this.GetValue(IsMinimizedPopupOpenProperty); }
			set { this.SetValue(IsMinimizedPopupOpenProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the Quick Access ToolBar is shown below the ribbon.
		/// </summary>
		public bool IsQuickAccessToolBarBelowRibbon {
			get { return (bool)this.GetValue(IsQuickAccessToolBarBelowRibbonProperty); }
			set { this.SetValue(IsQuickAccessToolBarBelowRibbonProperty, value); }
		}

		/// <summary>
		/// Gets whether the ribbon is changing its selected tab.
		/// </summary>
		internal bool IsSelectingTab { get; private set; }

		/// <summary>
		/// Gets the items of the Quick Access ToolBar.
		/// </summary>
		public DeferrableObservableCollection<UIElement> QuickAccessToolBarItems {
			get { return this.quickAccessToolBarItems; }
		}

		/// <summary>
		/// Gets or sets the selected tab.
		/// </summary>
		public Tab SelectedTab {
			get { return (Tab)this.GetValue(SelectedTabProperty); }
			set { this.SetValue(SelectedTabProperty, value); }
		}

		/// <summary>
		/// Gets the tabs.
		/// </summary>
		public ObservableCollection<Tab> Tabs {
			get { return this.tabs; }
		}

		/// <summary>
		/// Gets an enumerator of the logical child elements.
		/// </summary>
		protected override IEnumerator LogicalChildren {
			get { return this.logicalChildren.GetEnumerator(); }
		}

		private GroupPresenter GroupPresenter {
			get { return this.GetTemplateChild(GroupPresenterPartName) as GroupPresenter; }
		}

		private GroupPresenter MinimizedGroupPresenter {
			get { return this.GetTemplateChild(MinimizedGroupPresenterPartName) as GroupPresenter; }
		}

		private TabStrip TabStrip {
			get { return this.GetTemplateChild(TabStripPartName) as TabStrip; }
		}

		#endregion

		#region IPopupControl

		bool IPopupControl.IsHookingMouseDown {
			get { return this.isHookingMouseDown; }
			set { this.isHookingMouseDown = value; }
		}

		bool IPopupControl.IsPopupClosing {
			get { return this.isPopupClosing; }
			set { this.isPopupClosing = value; }
		}

		Popup IPopupControl.Popup {
			get { return this.GetTemplateChild(MinimizedPopupPartName) as Popup; }
		}

		PopupCloseReason IPopupControl.PopupCloseReason {
			get { return this.popupCloseReason; }
			set { this.popupCloseReason = value; }
		}

		bool IPopupControl.ResizeMode {
			get { return this.isResizeMode; }
			set { this.isResizeMode = value; }
		}

		Thumb IPopupControl.ResizeThumb {
			get { return null; }
		}

		void IPopupControl.OnPopupClosed() {
			this.RaiseEvent(new RoutedEventArgs(PopupControlService.PopupClosedEvent, this));
		}

		void IPopupControl.OnPopupOpened() {
			this.RaiseEvent(new RoutedEventArgs(PopupControlService.PopupOpenedEvent, this));
		}

		bool IPopupControl.OnPopupOpening() {
			// Only a minimized ribbon with a selected tab has a popup
			if ((!this.IsMinimized) || (this.SelectedTab == null))
				return false;
			CancelRoutedEventArgs e = new CancelRoutedEventArgs(PopupControlService.PopupOpeningEvent, this);
			this.RaiseEvent(e);
			return !e.Cancel;
		}

		#endregion

		#region Static methods

		/// <summary>
		/// Returns the keyboard focus to the element that had it before the ribbon took it.
		/// </summary>
		/// <param name="element">An element in the ribbon.</param>
		/// <param name="keepRibbonFocus">Whether the ribbon keeps the keyboard focus.</param>
		internal static void backupTabHostFocusedElement(DependencyObject element, bool keepRibbonFocus) {
			Ribbon ribbon = Ribbon.FindRibbon(element);
			if (ribbon == null)
				return;
			IInputElement focusedElement = ribbon.focusedElementBeforeRibbon;
			ribbon.focusedElementBeforeRibbon = null;
			if ((!keepRibbonFocus) && (focusedElement != null))
				Keyboard.Focus(focusedElement);
		}

		/// <summary>
		/// Ends a commit made with the keyboard in the ribbon: closes the ribbon's popups unless kept open, and returns the keyboard focus.
		/// </summary>
		/// <param name="element">The element that committed a value.</param>
		/// <param name="keepPopupsOpen">Whether the popups stay open.</param>
		public static void CommitPreview(DependencyObject element, bool keepPopupsOpen) {
			Ribbon ribbon = Ribbon.FindRibbon(element);
			if (ribbon == null)
				return;
			if (!keepPopupsOpen) {
				ribbon.IsMinimizedPopupOpen = false;
				ribbon.SetValue(IsBackstageOpenProperty, false);
			}
			Ribbon.backupTabHostFocusedElement(ribbon, false);
		}

		private static Ribbon FindRibbon(DependencyObject element) {
			while (element != null) {
				Ribbon ribbon = element as Ribbon;
				if (ribbon != null)
					return ribbon;
				DependencyObject parent = LogicalTreeHelper.GetParent(element);
				if ((parent == null) && VisualTreeHelperExtended.IsVisual(element))
					parent = VisualTreeHelper.GetParent(element);
				if ((parent == null) && (element is FrameworkElement))
					parent = ((FrameworkElement)element).TemplatedParent;
				element = parent;
			}
			return null;
		}

		/// <summary>
		/// Gets whether the application menu (backstage) of the ribbon that holds the specified element is open.
		/// </summary>
		/// <param name="obj">The element.</param>
		/// <returns><c>true</c> if the application menu is open; otherwise, <c>false</c>.</returns>
		public static bool GetIsBackstageOpen(DependencyObject obj) {
			Ribbon ribbon = Ribbon.FindRibbon(obj);
			return (ribbon != null) && (bool)ribbon.GetValue(IsBackstageOpenProperty);
		}

		/// <summary>
		/// Opens or closes the application menu (backstage) of the ribbon that holds the specified element.
		/// </summary>
		/// <param name="obj">The element.</param>
		/// <param name="value">Whether the application menu is open.</param>
		public static void SetIsBackstageOpen(DependencyObject obj, bool value) {
			Ribbon ribbon = Ribbon.FindRibbon(obj);
			if (ribbon != null)
				ribbon.SetValue(IsBackstageOpenProperty, value);
		}

		#endregion

		#region Tabs

		private void AddLogical(object child) {
			if (child == null)
				return;
			this.logicalChildren.Add(child);
			this.AddLogicalChild(child);
		}

		private void RemoveLogical(object child) {
			if (child == null)
				return;
			this.logicalChildren.Remove(child);
			this.RemoveLogicalChild(child);
		}

		private void OnTabsChanged(object sender, NotifyCollectionChangedEventArgs e) {
			this.OnLogicalCollectionChanged(e);
			this.UpdateActiveTabs();
		}

		private void OnContextualTabGroupsChanged(object sender, NotifyCollectionChangedEventArgs e) {
			this.OnLogicalCollectionChanged(e);
			this.UpdateActiveTabs();
		}

		private void OnLogicalCollectionChanged(NotifyCollectionChangedEventArgs e) {
			if (e.Action == NotifyCollectionChangedAction.Reset) {
				foreach (object child in this.logicalChildren.ToArray())
					if ((child is Tab) || (child is ContextualTabGroup))
						this.RemoveLogical(child);
				foreach (Tab tab in this.tabs)
					this.AddLogical(tab);
				foreach (ContextualTabGroup group in this.contextualTabGroups)
					this.AddLogical(group);
				return;
			}
			if (e.OldItems != null)
				foreach (object child in e.OldItems)
					this.RemoveLogical(child);
			if (e.NewItems != null)
				foreach (object child in e.NewItems)
					this.AddLogical(child);
		}

		/// <summary>
		/// Rebuilds the tabs shown in the tab strip and keeps the selected tab among them.
		/// </summary>
		internal void UpdateActiveTabs() {
			this.IsBindingTabs = true;
			try {
				this.activeTabs.Clear();
				foreach (Tab tab in this.tabs) {
					tab.IsContextualTab = false;
					this.activeTabs.Add(tab);
				}
				foreach (ContextualTabGroup group in this.contextualTabGroups) {
					if (group.Visibility != Visibility.Visible)
						continue;
					List<Tab> groupTabs = new List<Tab>();
					foreach (object item in group.Items) {
						Tab tab = item as Tab;
						if (tab != null)
							groupTabs.Add(tab);
					}
					for (int index = 0; index < groupTabs.Count; index++) {
						Tab tab = groupTabs[index];
						tab.IsContextualTab = true;
						tab.IsFirstTabInContextualTabGroup = (index == 0);
						tab.IsLastTabInContextualTabGroup = (index == groupTabs.Count - 1);
						this.activeTabs.Add(tab);
					}
				}
			}
			finally {
				this.IsBindingTabs = false;
			}

			TabStrip tabStrip = this.TabStrip;
			if (tabStrip != null)
				tabStrip.ItemsSource = this.activeTabs;

			this.CoerceValue(SelectedTabProperty);
			this.UpdateTabSizes(false);
		}

		private static object CoerceSelectedTab(DependencyObject d, object value) {
			Ribbon ribbon = (Ribbon)d;
			Tab tab = value as Tab;
			if ((tab != null) && ribbon.activeTabs.Contains(tab) && (tab.Visibility == Visibility.Visible))
				return tab;
			// Fall back on a visible tab marked selected before it joined the ribbon, else on the first visible tab
			foreach (Tab activeTab in ribbon.activeTabs)
				if ((activeTab.Visibility == Visibility.Visible) && activeTab.IsSelected)
					return activeTab;
			foreach (Tab activeTab in ribbon.activeTabs)
				if (activeTab.Visibility == Visibility.Visible)
					return activeTab;
			return null;
		}

		private static void OnSelectedTabPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			Ribbon ribbon = (Ribbon)d;
			Tab oldTab = (Tab)e.OldValue;
			Tab newTab = (Tab)e.NewValue;
			ribbon.IsSelectingTab = true;
			try {
				if (oldTab != null)
					oldTab.IsSelected = false;
				if (newTab != null)
					newTab.IsSelected = true;
			}
			finally {
				ribbon.IsSelectingTab = false;
			}
			ribbon.UpdateGroupPresenters();
			if (newTab == null)
				ribbon.IsMinimizedPopupOpen = false;
		}

		/// <summary>
		/// Updates the tab strip after the visibility of a tab changed.
		/// </summary>
		internal void InvalidateMinimizedTabStrip() {
			this.CoerceValue(SelectedTabProperty);
			TabStrip tabStrip = this.TabStrip;
			if (tabStrip != null)
				tabStrip.InvalidateMeasure();
		}

		/// <summary>
		/// Updates the layout of the ribbon after its tab strip changed size.
		/// </summary>
		/// <param name="updateLayout">Whether the layout is updated at once.</param>
		internal void UpdateRibbon(bool updateLayout) {
			this.UpdateTabSizes(updateLayout);
			GroupPresenter groupPresenter = this.GroupPresenter;
			if (groupPresenter != null)
				groupPresenter.InvalidateMeasure();
		}

		/// <summary>
		/// Spreads the label width of each contextual tab group over its tabs, so that the label fits over them.
		/// </summary>
		/// <param name="updateLayout">Whether the layout is updated at once.</param>
		internal void UpdateTabSizes(bool updateLayout) {
			foreach (ContextualTabGroup group in this.contextualTabGroups) {
				double tabsWidth = 0;
				int tabCount = 0;
				foreach (object item in group.Items) {
					Tab tab = item as Tab;
					if ((tab == null) || (tab.Visibility == Visibility.Collapsed))
						continue;
					tabsWidth += tab.IdealMaxWidth;
					tabCount++;
				}
				double labelWidth = 0;
				if (!string.IsNullOrEmpty(group.Label)) {
					Typeface typeface = new Typeface(this.FontFamily, this.FontStyle, this.FontWeight, this.FontStretch);
					labelWidth = new FormattedText(group.Label, CultureInfo.CurrentCulture, this.FlowDirection, typeface, this.FontSize, Brushes.Black).Width + Tab.BigPadding * 2;
				}
				group.TabAdditionalPadding = (tabCount > 0) ? Math.Max(0, (labelWidth - tabsWidth) / tabCount) : 0;
			}

			TabStrip tabStrip = this.TabStrip;
			if (tabStrip != null) {
				tabStrip.InvalidateMeasure();
				if (updateLayout)
					tabStrip.UpdateLayout();
			}
		}

		private void UpdateGroupPresenters() {
			Tab selectedTab = this.SelectedTab;
			GroupPresenter groupPresenter = this.GroupPresenter;
			GroupPresenter minimizedGroupPresenter = this.MinimizedGroupPresenter;

			// The groups can only show in one presenter at a time: detach them first
			if (groupPresenter != null)
				groupPresenter.ItemsSource = null;
			if (minimizedGroupPresenter != null)
				minimizedGroupPresenter.ItemsSource = null;

			IEnumerable groups = (selectedTab != null) ? selectedTab.Items : null;
			if (this.IsMinimized) {
				if (minimizedGroupPresenter != null)
					minimizedGroupPresenter.ItemsSource = groups;
			}
			else if (groupPresenter != null)
				groupPresenter.ItemsSource = groups;
		}

		#endregion

		#region Overrides and handlers

		/// <summary>
		/// Applies the template: binds the tab strip and the group presenters.
		/// </summary>
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			TabStrip tabStrip = this.TabStrip;
			if (tabStrip != null)
				tabStrip.ItemsSource = this.activeTabs;
			this.UpdateGroupPresenters();
		}

		/// <summary>
		/// Creates the automation peer of the ribbon.
		/// </summary>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new RibbonAutomationPeer(this);
		}

		/// <summary>
		/// Remembers the element that had the keyboard focus before the ribbon took it.
		/// </summary>
		protected override void OnPreviewGotKeyboardFocus(KeyboardFocusChangedEventArgs e) {
			base.OnPreviewGotKeyboardFocus(e);
			DependencyObject oldFocus = e.OldFocus as DependencyObject;
			if ((oldFocus != null) && (!this.IsInRibbon(oldFocus)) && (oldFocus != this))
				this.focusedElementBeforeRibbon = e.OldFocus;
		}

		private bool IsInRibbon(DependencyObject element) {
			return (Ribbon.FindRibbon(element) == this);
		}

		private static void OnApplicationMenuPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			Ribbon ribbon = (Ribbon)d;
			ribbon.RemoveLogical(e.OldValue);
			ribbon.AddLogical(e.NewValue);
		}

		private static void OnClickHandler(object sender, ExecuteRoutedEventArgs e) {
			Ribbon ribbon = (Ribbon)sender;
			Tab tab = e.OriginalSource as Tab;
			if ((tab == null) || (!ribbon.IsMinimized))
				return;
			ribbon.IsMinimizedPopupOpen = true;
		}

		private static void OnIsMinimizedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			Ribbon ribbon = (Ribbon)d;
			if (!ribbon.IsMinimized)
				ribbon.IsMinimizedPopupOpen = false;
			ribbon.UpdateGroupPresenters();
		}

		private void OnLoaded(object sender, RoutedEventArgs e) {
			if (this.licenseToken != null)
				this.licenseToken.Dispose();
			this.licenseToken = new RibbonLicenseToken(this);
		}

		private void OnUnloaded(object sender, RoutedEventArgs e) {
			if (this.licenseToken != null) {
				this.licenseToken.Dispose();
				this.licenseToken = null;
			}
		}

		#endregion

		#region Commands

		private static UIElement GetCommandElement(ExecutedRoutedEventArgs e) {
			return (e.Parameter as UIElement) ?? (e.OriginalSource as UIElement);
		}

		private static void OnAddToQuickAccessToolBarCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			Ribbon ribbon = (Ribbon)sender;
			UIElement element = (e.Parameter as UIElement) ?? (e.OriginalSource as UIElement);
			e.CanExecute = (element != null) && CloneService.CanCloneToQuickAccessToolBar(element) && (CloneService.FindClone(ribbon, element) == null);
			e.Handled = true;
		}

		private static void OnAddToQuickAccessToolBarExecuted(object sender, ExecutedRoutedEventArgs e) {
			Ribbon ribbon = (Ribbon)sender;
			UIElement element = Ribbon.GetCommandElement(e);
			if ((element == null) || (!CloneService.CanCloneToQuickAccessToolBar(element)) || (CloneService.FindClone(ribbon, element) != null))
				return;
			UIElement clone = CloneService.CreateClone(element) as UIElement;
			if (clone != null)
				ribbon.QuickAccessToolBarItems.Add(clone);
			e.Handled = true;
		}

		private static void OnRemoveFromQuickAccessToolBarCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			Ribbon ribbon = (Ribbon)sender;
			UIElement element = (e.Parameter as UIElement) ?? (e.OriginalSource as UIElement);
			e.CanExecute = (element != null) && (ribbon.QuickAccessToolBarItems.Contains(element) || (CloneService.FindClone(ribbon, element) != null));
			e.Handled = true;
		}

		private static void OnRemoveFromQuickAccessToolBarExecuted(object sender, ExecutedRoutedEventArgs e) {
			Ribbon ribbon = (Ribbon)sender;
			UIElement element = Ribbon.GetCommandElement(e);
			if (element == null)
				return;
			UIElement clone = ribbon.QuickAccessToolBarItems.Contains(element) ? element : CloneService.FindClone(ribbon, element);
			if (clone == null)
				return;
			ribbon.QuickAccessToolBarItems.Remove(clone);
			CloneService.DisposeClone(clone);
			e.Handled = true;
		}

		private static void OnToggleMinimizationExecuted(object sender, ExecutedRoutedEventArgs e) {
			Ribbon ribbon = (Ribbon)sender;
			ribbon.IsMinimized = !ribbon.IsMinimized;
			e.Handled = true;
		}

		private static void OnToggleQuickAccessToolBarLocationExecuted(object sender, ExecutedRoutedEventArgs e) {
			Ribbon ribbon = (Ribbon)sender;
			ribbon.IsQuickAccessToolBarBelowRibbon = !ribbon.IsQuickAccessToolBarBelowRibbon;
			e.Handled = true;
		}

		private static void OnWindowCommandExecuted(object sender, ExecutedRoutedEventArgs e) {
			Window window = Window.GetWindow((Ribbon)sender);
			if (window == null)
				return;
			if (e.Command == RibbonCommands.CloseWindow)
				window.Close();
			else if (e.Command == RibbonCommands.MaximizeWindow)
				window.WindowState = WindowState.Maximized;
			else if (e.Command == RibbonCommands.MinimizeWindow)
				window.WindowState = WindowState.Minimized;
			else if (e.Command == RibbonCommands.RestoreWindow)
				window.WindowState = WindowState.Normal;
			e.Handled = true;
		}

		#endregion

	}

}
