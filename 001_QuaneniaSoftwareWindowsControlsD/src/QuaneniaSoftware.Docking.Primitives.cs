using QuaneniaSoftware.Products.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;
using QuaneniaSoftware.Windows.Controls.Docking.Switching;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
namespace QuaneniaSoftware.Windows.Controls.Docking
{
  public partial class DockSite : Control, IDockTarget
  {
		private Dictionary<Guid, global::DockItemEntry> dockedToolWindows = new Dictionary<Guid, global::DockItemEntry>();
		private Dictionary<Guid, global::DockItemEntry> floatingRecords = new Dictionary<Guid, global::DockItemEntry>();
    private Dictionary<DependencyObject, global::DependencyHandler> guidePreviews = new Dictionary<DependencyObject, global::DependencyHandler>();
    private List<DockHost> dockHosts = new List<DockHost>();
    /// <summary>
    /// Initializes a new instance of the DockSite class.
    /// </summary>
    public DockSite()
    {
      this.Switcher = new StandardSwitcher();
      this.CreateOverlayCanvas();
      this.InitializeCollections();
      this.InitializeWindowCollections();

      this.DockHost = this.CreateDockHost();
      this.DockHost.DockSite = this;
      this.DockHost.SetBinding(ContentControl.ContentProperty, DockingUtilities.CreateBinding(this, ContentProperty, BindingMode.TwoWay));
      this.DockHost.SetBinding(ContentControl.ContentTemplateProperty, DockingUtilities.CreateBinding(this, ContentTemplateProperty, BindingMode.TwoWay));
      this.DockHost.SetBinding(ContentControl.ContentTemplateSelectorProperty, DockingUtilities.CreateBinding(this, ContentTemplateSelectorProperty, BindingMode.TwoWay));

      this.AutoHideHost = new QuaneniaSoftware.Windows.Controls.Docking.Primitives.AutoHideHost();
      this.AddLogicalChild(this.AutoHideHost);
      this.AutoHideHost.DockSite = this;
      this.AutoHideHost.Content = this.DockHost;
      this.AutoHideHost.LayoutChanged += new RoutedEventHandler(this.OnAutoHideLayoutChanged);

      this.AddHandler(LoadedEvent, new RoutedEventHandler(this.OnDockSiteLoaded));
      this.AddHandler(UnloadedEvent, new RoutedEventHandler(this.OnDockSiteUnloaded));

			if (System.Windows.Interop.BrowserInteropHelper.IsBrowserHosted)
				new QuaneniaSoftware.Windows.Controls.Docking.Themes.DockingAssemblyThemedResourceDictionaryRegistrar().Register();
    }

		/// <summary>
		/// For internal use only.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		DockSite IDockTarget.DockSite
		{
			get { return this; }
		}

    /// <summary>
    /// Gets whether auto-hide popups are hosted within the <see cref="DockSite"/>.
    /// </summary>
    internal bool UseHostedAutoHidePopupsResolved
    {
      get
      {
        if (!this.UseHostedAutoHidePopups)
          return System.Windows.Interop.BrowserInteropHelper.IsBrowserHosted;
        return true;
      }
    }

    /// <summary>
    /// Gets whether previews are hosted within the <see cref="DockSite"/>.
    /// </summary>
    internal static bool UseHostedPreviewsResolved
    {
      get { return System.Windows.Interop.BrowserInteropHelper.IsBrowserHosted; }
    }

    /// <summary>
    /// Gets whether rafting windows are hosted within the <see cref="DockSite"/>.
    /// </summary>
    internal bool UseHostedRaftingWindowsResolved
    {
      get
      {
        if (!this.UseHostedRaftingWindows)
          return System.Windows.Interop.BrowserInteropHelper.IsBrowserHosted;
        return true;
      }
    }

    /// <summary>
    /// Gets or sets the active window.  This is a dependency property.
    /// </summary>
    public DockingWindow ActiveWindow
    {
      get { return this.GetValue(ActiveWindowProperty) as DockingWindow; }
      internal set { this.SetValue(ActiveWindowPropertyKey, value); }
    }

    /// <summary>
    /// Gets or sets whether document <see cref="DockingWindow">windows</see> are destroyed when closed, rather than simply removed from the layout.  This is a dependency property.
    /// </summary>
    public bool AreDocumentWindowsDestroyedOnClose
    {
      get { return (bool)this.GetValue(AreDocumentWindowsDestroyedOnCloseProperty); }
      set { this.SetValue(AreDocumentWindowsDestroyedOnCloseProperty, value); }
    }

    /// <summary>
    /// Gets the <see cref="DependencyObject">elements</see> in the auto-hide host that hide at the bottom side of the <see cref="DockSite"/>.
    /// </summary>
    public ToolWindowContainerCollection AutoHideBottomContainers
    {
      get { return this.AutoHideHost.BottomContainers; }
    }

    /// <summary>
    /// Gets the <see cref="QuaneniaSoftware.Windows.Controls.Docking.Primitives.AutoHideHost"/> contained within the <see cref="DockSite"/>.
    /// </summary>
    public QuaneniaSoftware.Windows.Controls.Docking.Primitives.AutoHideHost AutoHideHost
    {
      get { return this.GetValue(AutoHideHostProperty) as QuaneniaSoftware.Windows.Controls.Docking.Primitives.AutoHideHost; }
      private set { this.SetValue(LastActiveDocumentPropertyKey, value); }
    }

    /// <summary>
    /// Gets the <see cref="DependencyObject">elements</see> in the auto-hide host that hide at the left side of the <see cref="DockSite"/>.
    /// </summary>
    public ToolWindowContainerCollection AutoHideLeftContainers
    {
      get { return this.AutoHideHost.LeftContainers; }
    }

    /// <summary>
    /// Gets or sets whether all auto-hidden <see cref="ToolWindow"/> instances are treated as individual containers when positioned in the <see cref="DockSite"/>.  This is a dependency property.
    /// </summary>
    public bool AutoHidePerContainer
    {
      get { return (bool)this.GetValue(AutoHidePerContainerProperty); }
      set { this.SetValue(AutoHidePerContainerProperty, value); }
    }

    /// <summary>
    /// Gets or sets the <see cref="SlideAnimations">animation</see> performed when closing an auto-hidden <see cref="ToolWindow"/> popup window.  This is a dependency property.
    /// </summary>
    public SlideAnimations AutoHidePopupCloseAnimation
    {
      get { return (SlideAnimations)this.GetValue(AutoHidePopupCloseAnimationProperty); }
      set { this.SetValue(AutoHidePopupCloseAnimationProperty, value); }
    }

    /// <summary>
    /// Gets or sets the <see cref="Duration"/> of the <see cref="SlideAnimations">animation</see> performed when closing an auto-hidden <see cref="ToolWindow"/> popup window.  This is a dependency property.
    /// </summary>
    public Duration AutoHidePopupCloseAnimationDuration
    {
      get { return (Duration)this.GetValue(AutoHidePopupCloseAnimationDurationProperty); }
      set { this.SetValue(AutoHidePopupCloseAnimationDurationProperty, value); }
    }

    /// <summary>
    /// Gets or sets the <see cref="Duration"/> before an auto-hidden <see cref="ToolWindow"/> popup window is automatically closed once the mouse is no longer over it.  This is a dependency property.
    /// </summary>
    public Duration AutoHidePopupCloseDelay
    {
      get { return (Duration)this.GetValue(AutoHidePopupCloseDelayProperty); }
      set { this.SetValue(AutoHidePopupCloseDelayProperty, value); }
    }

    /// <summary>
    /// Gets or sets the <see cref="SlideAnimations">animation</see> performed when opening an auto-hidden <see cref="ToolWindow"/> popup window.  This is a dependency property.
    /// </summary>
    public SlideAnimations AutoHidePopupOpenAnimation
    {
      get { return (SlideAnimations)this.GetValue(AutoHidePopupOpenAnimationProperty); }
      set { this.SetValue(AutoHidePopupOpenAnimationProperty, value); }
    }

    /// <summary>
    /// Gets or sets the <see cref="Duration"/> of the <see cref="SlideAnimations">animation</see> performed when opening an auto-hidden <see cref="ToolWindow"/> popup window.  This is a dependency property.
    /// </summary>
    public Duration AutoHidePopupOpenAnimationDuration
    {
      get { return (Duration)this.GetValue(AutoHidePopupOpenAnimationDurationProperty); }
      set { this.SetValue(AutoHidePopupOpenAnimationDurationProperty, value); }
    }

    /// <summary>
    /// Gets or sets the <see cref="Duration"/> delay before opening an auto-hidden <see cref="ToolWindow"/> popup window.  This is a dependency property.
    /// </summary>
    public Duration AutoHidePopupOpenDelay
    {
      get { return (Duration)this.GetValue(AutoHidePopupOpenDelayProperty); }
      set { this.SetValue(AutoHidePopupOpenDelayProperty, value); }
    }

    /// <summary>
    /// Gets or sets whether an auto-hidden <see cref="ToolWindow"/> popup window should open when the mouse cursor hovers over its title.  This is a dependency property.
    /// </summary>
    public bool AutoHidePopupOpensOnMouseHover
    {
      get { return (bool)this.GetValue(AutoHidePopupOpensOnMouseHoverProperty); }
      set { this.SetValue(AutoHidePopupOpensOnMouseHoverProperty, value); }
    }

    /// <summary>
    /// Gets the <see cref="DependencyObject">elements</see> in the auto-hide host that hide at the right side of the <see cref="DockSite"/>.
    /// </summary>
    public ToolWindowContainerCollection AutoHideRightContainers
    {
      get { return this.AutoHideHost.RightContainers; }
    }

    /// <summary>
    /// Gets the <see cref="DependencyObject">elements</see> in the auto-hide host that hide at the top side of the <see cref="DockSite"/>.
    /// </summary>
    public ToolWindowContainerCollection AutoHideTopContainers
    {
      get { return this.AutoHideHost.TopContainers; }
    }

    /// <summary>
    /// Gets or sets whether document <see cref="DockingWindow">windows</see> are allowed to be closed.  This is a dependency property.
    /// </summary>
    public bool CanDocumentWindowsClose
    {
      get { return (bool)this.GetValue(CanDocumentWindowsCloseProperty); }
      set { this.SetValue(CanDocumentWindowsCloseProperty, value); }
    }

    /// <summary>
    /// Gets or sets whether document <see cref="DockingWindow">window</see> titles can be edited by the user by pressing F2 key.  This is a dependency property.
    /// </summary>
    public bool CanDocumentWindowsEditTitles
    {
      get { return (bool)this.GetValue(CanDocumentWindowsEditTitlesProperty); }
      set { this.SetValue(CanDocumentWindowsEditTitlesProperty, value); }
    }

    /// <summary>
		/// Gets the internal <see cref="DockHost"/>.
		/// </summary>
		internal DockHost DockHost { get { return this.GetValue(DockHostProperty) as DockHost; } private set { this.SetValue(LastActiveToolWindowPropertyKey, value); } }

    #region Methods

    /// <summary>
    /// Called before a context menu with docking commands is shown.
    /// </summary>
    /// <param name="e">A <see cref="DockingWindowContextMenuEventArgs"/> containing event data.</param>
    /// <param name="contentPlaceholder">The content placeholder that causes the context menu to show.</param>
    internal void BuildWindowContextMenu(DockingWindowContextMenuEventArgs e, FrameworkElement contentPlaceholder)
    {
      if ((e.ContextMenu == null) && (e.Window != null)) {
        // Determine whether the window is a document in a tabbed MDI layout
        bool isTabbedDocument = false;
        if (e.Window.State == DockingWindowState.Document)
          isTabbedDocument = (this.mdiContainer is TabbedMdiHost);

        if ((isTabbedDocument) && (e.ContextMenu == null)) {
          // Automatically create a context menu
          e.ContextMenu = new ContextMenu();
        }

        // Get the tool window (if there is one)
        ToolWindow toolWindow = e.Window as ToolWindow;

        // Tool window states
        if (toolWindow != null) {
          if (e.ContextMenu == null)
            e.ContextMenu = new ContextMenu();

          MenuItem menuItemMakeFloating = new MenuItem();
          menuItemMakeFloating.Command = DockingCommands.MakeFloating;
          menuItemMakeFloating.CommandTarget = toolWindow;
          menuItemMakeFloating.IsCheckable = true;
          menuItemMakeFloating.IsChecked = (toolWindow.State == DockingWindowState.Floating);
          e.ContextMenu.Items.Add(menuItemMakeFloating);

          MenuItem menuItemMakeDockable = new MenuItem();
          menuItemMakeDockable.Command = DockingCommands.MakeDockable;
          menuItemMakeDockable.CommandTarget = toolWindow;
          menuItemMakeDockable.IsCheckable = true;
          bool isDockableChecked = true;
          if (toolWindow.State != DockingWindowState.Docked)
            isDockableChecked = (toolWindow.State == DockingWindowState.Undocked);
          menuItemMakeDockable.IsChecked = isDockableChecked;
          e.ContextMenu.Items.Add(menuItemMakeDockable);

          if (HasMdi) {
            MenuItem menuItemMakeDocument = new MenuItem();
            menuItemMakeDocument.Command = DockingCommands.MakeDocument;
            menuItemMakeDocument.CommandTarget = toolWindow;
            menuItemMakeDocument.IsCheckable = true;
            menuItemMakeDocument.IsChecked = (toolWindow.State == DockingWindowState.Document);
            e.ContextMenu.Items.Add(menuItemMakeDocument);
          }

          // Auto hide
          MenuItem menuItemAutoHide = new MenuItem();
          menuItemAutoHide.Command = DockingCommands.ToggleWindowAutoHideState;
          menuItemAutoHide.CommandTarget = (contentPlaceholder != null ? contentPlaceholder : toolWindow);
          menuItemAutoHide.IsCheckable = true;
          menuItemAutoHide.IsChecked = (toolWindow.State == DockingWindowState.AutoHide);
          e.ContextMenu.Items.Add(menuItemAutoHide);
        }

        // Close
        MenuItem menuItemCloseWindow = new MenuItem();
        menuItemCloseWindow.Command = DockingCommands.CloseWindow;
        menuItemCloseWindow.CommandTarget = (contentPlaceholder != null ? contentPlaceholder : toolWindow);
        e.ContextMenu.Items.Add(menuItemCloseWindow);

        // Add move commands
        if (isTabbedDocument) {
          int separatorIndex = e.ContextMenu.Items.Count;

          // Move lines
          if ((e.Window.ParentContainer != null) && (e.Window.ParentContainer.VisualItems.Length > 1)) {
            MenuItem menuItemMoveToNewHorizontalContainer = new MenuItem();
            menuItemMoveToNewHorizontalContainer.Command = DockingCommands.MoveToNewHorizontalContainer;
            menuItemMoveToNewHorizontalContainer.CommandTarget = e.Window;
            e.ContextMenu.Items.Add(menuItemMoveToNewHorizontalContainer);

            MenuItem menuItemMoveToNewVerticalContainer = new MenuItem();
            menuItemMoveToNewVerticalContainer.Command = DockingCommands.MoveToNewVerticalContainer;
            menuItemMoveToNewVerticalContainer.CommandTarget = e.Window;
            e.ContextMenu.Items.Add(menuItemMoveToNewVerticalContainer);
          }

          // Move between containers
          if ((contentPlaceholder != null) && (this.FindMdiContainerDown(contentPlaceholder) != null)) {
            MenuItem menuItemMoveToPreviousContainer = new MenuItem();
            menuItemMoveToPreviousContainer.Command = DockingCommands.MoveToPreviousContainer;
            menuItemMoveToPreviousContainer.CommandTarget = e.Window;
            e.ContextMenu.Items.Add(menuItemMoveToPreviousContainer);
          }

          if ((contentPlaceholder != null) && (this.FindMdiContainerUp(contentPlaceholder) != null)) {
            MenuItem menuItemMoveToNextContainer = new MenuItem();
            menuItemMoveToNextContainer.Command = DockingCommands.MoveToNextContainer;
            menuItemMoveToNextContainer.CommandTarget = e.Window;
            e.ContextMenu.Items.Add(menuItemMoveToNextContainer);
          }

          // Separate the move commands from the rest
          if ((separatorIndex > 0) && (e.ContextMenu.Items.Count != separatorIndex))
            e.ContextMenu.Items.Insert(separatorIndex, new Separator());
        }
      }

      // Notify event
      this.RaiseEvent(e);
    }

    /// <summary>
		/// Returns the attached flag that indicates whether the element is a hosted window.
		/// </summary>
		/// <param name="element">The <see cref="DependencyObject"/> to check.</param>
		/// <returns>
		/// The value of the flag for the element.
		/// </returns>
		internal static bool GetIsHostedWindow(DependencyObject element)
		{
			if (element == null)
				throw new ArgumentNullException("element");
			return (bool)element.GetValue(SplitterDockProperty);
		}

		/// <summary>
		/// Sets the attached flag that indicates whether the element is a hosted window.
		/// </summary>
		/// <param name="element">The <see cref="DependencyObject"/> to set the value on.</param>
		/// <param name="value">The value of the flag.</param>
		internal static void SetIsHostedWindow(DependencyObject element, bool value)
		{
			if (element == null)
				throw new ArgumentNullException("element");
			element.SetValue(SplitterDockProperty, value);
		}

    /// <summary>
    /// Returns the attached flag that indicates whether the element is secondary hosted.
    /// </summary>
		/// <param name="element">The <see cref="DependencyObject"/> to check.</param>
		/// <returns>
		/// The value of the flag for the element.
		/// </returns>
    internal static bool GetIsSecondaryHosted(DependencyObject element)
    {
      if (element == null)
        throw new ArgumentNullException("element");
      return (bool)element.GetValue(RaftingHostProperty);
    }

    /// <summary>
    /// Sets the attached flag that indicates whether the element is secondary hosted.
    /// </summary>
    /// <param name="element">The <see cref="DependencyObject"/> to set the value on.</param>
    /// <param name="value">The value of the flag.</param>
    internal static void SetIsSecondaryHosted(DependencyObject element, bool value)
    {
      if (element == null)
        throw new ArgumentNullException("element");
      element.SetValue(RaftingHostProperty, value);
    }

    /// <summary>
    /// Determines whether any descendant of the element matches the dock host filter.
    /// </summary>
    /// <param name="element">The element to inspect for its descendants.</param>
    /// <returns>
    /// <c>True</c> if any descendant element matches; otherwise, <c>False</c>.
    /// </returns>
    internal static bool HasRaftingWindowDescendant(DependencyObject element)
    {
      return FindVisualDescendants(element, DockHostFilter ?? (DockHostFilter = new Predicate<DependencyObject>(m)), false).Count > 0;
    }

    /// <summary>
    /// Determines whether any descendant of the element matches the rafting window filter.
    /// </summary>
    /// <param name="element">The <see cref="DependencyObject"/> to check.</param>
    /// <returns>
    /// <c>True</c> if any descendant element matches; Otherwise, <c>False</c>.
    /// </returns>
    internal bool HasRaftingWindow(DependencyObject element)
    {
      return this.FindRaftingWindows(element, false);
    }

    /// <summary>
    /// Determines whether any descendant of the element matches the rafting window filter.
    /// </summary>
    /// <param name="element">The <see cref="DependencyObject"/> to check.</param>
    /// <param name="onlyConsiderWindowHosts">Whether the default filter is used when in full screen mode.</param>
    /// <returns>
    /// <c>True</c> if any descendant element matches; Otherwise, <c>False</c>.
    /// </returns>
    internal bool FindRaftingWindows(DependencyObject element, bool onlyConsiderWindowHosts)
    {
      Predicate<DependencyObject> filter;
      if ((this.FullScreen) && (!onlyConsiderWindowHosts))
        filter = AutoHideHostFilter ?? (AutoHideHostFilter = new Predicate<DependencyObject>(DockSite.l));
      else
        filter = DockSiteFilter ?? (DockSiteFilter = new Predicate<DependencyObject>(DockSite.k));
      return FindVisualDescendants(element, filter, false).Count > 0;
    }

    #endregion

    /// <summary>
    /// Occurs when the <see cref="DockSite"/> <see cref="ActiveWindow"/> property value changes.
    /// </summary>
    /// <param name="d">The <see cref="DependencyObject"/> on which the <see cref="DependencyPropertyChangedEventArgs"/> are raised.</param>
    /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
		private static void OnActiveWindowPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			DockSite dockSite = (DockSite)d;

			dockSite.OnActiveWindowChanged(e.OldValue as DockingWindow, e.NewValue as DockingWindow);
		}

    /// <summary>
    /// Occurs when the layout of the auto-hide host changes.
    /// </summary>
    /// <param name="sender">The event sender.</param>
    /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
    private void OnAutoHideLayoutChanged(object sender, RoutedEventArgs e)
    {
      this.ClearLastActiveWindows();
    }

		/// <summary>
		/// Occurs when a rafting host is detached.
		/// </summary>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		private void DetachRaftingHost(object sender, RoutedEventArgs e)
		{
			RaftingHost raftingHost = sender as RaftingHost;
			if (raftingHost != null) {
				// Close floating rafts
				this.CloseRaftingWindow(raftingHost);

				// Detach from floating raft if necessary
				if (raftingHost.Content == null)
					raftingHost.DockSite = null;
			}

			this.ClearLastActiveWindows();
		}

    /// <summary>
    /// Occurs when the value of the DockSite property changes.
    /// </summary>
    /// <param name="o">The <see cref="DependencyObject"/> instance on which the property value has changed.</param>
    /// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
    private static void OnDockSitePropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
    {
      DockSite oldDockSite = e.OldValue as DockSite;
      DockSite newDockSite = e.NewValue as DockSite;
      if (oldDockSite != null) {
        oldDockSite.DetachElement(o);
      }
      if (newDockSite != null) {
        newDockSite.AttachElement(o);
      }
    }

		/// <summary>
		/// Occurs when the value of the FullScreenProperty property changes.
		/// </summary>
		/// <param name="o">The <see cref="DependencyObject"/> instance on which the property value has changed.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
		private static void OnFullScreenPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			DockSite dockSite = (DockSite)o;
			dockSite.OnFullScreenChanged();
		}

    /// <summary>
    /// Occurs when the value of the UseHostedRaftingWindows property changes.
    /// </summary>
    /// <param name="o">The <see cref="DependencyObject"/> instance on which the property value has changed.</param>
    /// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
    private static void RefreshRaftingWindowControls(DependencyObject o, DependencyPropertyChangedEventArgs e)
    {
      DockSite dockSite = (DockSite)o;
      if (dockSite.UseHostedRaftingWindowsResolved) {
        IRaftingWindow[] raftingWindows = dockSite.GetRaftingWindows();
        for (int nIndex = 0; nIndex < raftingWindows.Length; nIndex++) {
          RaftingWindowControl raftWindowControl = raftingWindows[nIndex] as RaftingWindowControl;
          if (raftWindowControl != null)
            raftWindowControl.RefreshActivation();
        }
      }
    }

    /// <summary>
		/// Occurs when the dock site is loaded.
		/// </summary>
		/// <param name="sender">The event sender.</param>
    /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
    private void OnDockSiteLoaded(object sender, RoutedEventArgs e)
    {
            licenseToken = new DockingLicenseToken(this);

		this.RestoreWindowStates(this.DocumentWindows);
		this.RestoreWindowStates(this.ToolWindows);

		this.RebuildWindowList();

		this.ApplyAutoHideDocks();
    }

    /// <summary>
    /// Occurs when the value of the Switcher property changes.
    /// </summary>
    /// <param name="o">The <see cref="DependencyObject"/> instance on which the property value has changed.</param>
    /// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
    private static void OnSwitcherPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
    {
      Switcher switcher = e.OldValue as Switcher;
      if (switcher != null) {
        // Close pop-up
        if (switcher.IsOpen)
          switcher.Close();
      }
    }

    /// <summary>
    /// Occurs when the control is unloaded.
    /// </summary>
    /// <param name="sender">The event sender.</param>
    /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
    private void OnDockSiteUnloaded(object sender, RoutedEventArgs e)
    {
            if (licenseToken != null)
            {
                licenseToken.Dispose();
                licenseToken = null;
            }
    }
    /// <summary>
    /// Occurs when a property that affects the rafting windows changes.
    /// </summary>
    /// <param name="o">The <see cref="DependencyObject"/> instance on which the property value has changed.</param>
    /// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
    private static void OnRaftingWindowPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
    {
      DockSite dockSite = (DockSite)o;
      dockSite.CloseRaftingWindows(DockingWindowCloseReason.RaftingWindowClosed);
    }

    private static void HandleWindowActivated(object sender, DockingWindowEventArgs e)
    {
      DockSite dockSite = (DockSite)sender;
      dockSite.OnWindowActivated(e);
    }
    private static void HandleWindowClosed(object sender, DockingWindowEventArgs e)
    {
      DockSite dockSite = (DockSite)sender;
      dockSite.OnWindowClosed(e);
    }
    private static void HandleWindowClosing(object sender, DockingWindowEventArgs e)
    {
      DockSite dockSite = (DockSite)sender;
      dockSite.OnWindowClosing(e);
    }
    private static void HandleWindowContextMenu(object sender, DockingWindowContextMenuEventArgs e)
    {
      DockSite dockSite = (DockSite)sender;
      dockSite.OnWindowContextMenu(e);
    }
    private static void HandleWindowDeactivated(object sender, DockingWindowEventArgs e)
    {
      DockSite dockSite = (DockSite)sender;
      dockSite.OnWindowDeactivated(e);
    }
    private static void HandleWindowDragged(object sender, RoutedEventArgs e)
    {
      DockSite dockSite = (DockSite)sender;
      dockSite.OnWindowDragged(e);
    }
    private static void HandleWindowDragging(object sender, RoutedEventArgs e)
    {
      DockSite dockSite = (DockSite)sender;
      dockSite.OnWindowDragging(e);
    }
    private static void HandleWindowOpened(object sender, DockingWindowEventArgs e)
    {
      DockSite dockSite = (DockSite)sender;
      dockSite.OnWindowOpened(e);
    }
    private static void HandleWindowOpening(object sender, DockingWindowEventArgs e)
    {
      DockSite dockSite = (DockSite)sender;
      dockSite.OnWindowOpening(e);
    }

    /// <summary>
    /// Passes a key event on to the <see cref="Switcher"/> of the hosting <see cref="DockSite"/>.
    /// </summary>
    /// <param name="e">A <see cref="KeyEventArgs"/> containing event data.</param>
    internal void RouteKeyToSwitcher(KeyEventArgs e)
    {
      // Only handle when the keyboard focus is on an element that has no other DockSite as the parent
      DependencyObject focusedElement = System.Windows.Input.Keyboard.FocusedElement as DependencyObject;
      if (focusedElement != null) {
        DockSite focusedDockSite = DockSite.GetDockSite(focusedElement);
        if ((this.Switcher != null) && ((focusedDockSite == null) || (focusedDockSite == this))) {
          this.Switcher.a(this, e);
        }
      }
    }

    /// <summary>
    /// Reopens floating and undocked tool windows that were closed when the <see cref="DockSite"/> was unloaded.
    /// </summary>
    /// <param name="immediately">Whether to reopen the windows now rather than through the dispatcher.</param>
    private void RestoreToolWindows(bool immediately)
    {
      if (!immediately) {
        this.Dispatcher.BeginInvoke(DispatcherPriority.Send, new DispatcherOperationCallback(this.b), null);
        return;
      }

			foreach (ToolWindow toolWindow in this.toolWindows) {
				if ((toolWindow.LastCloseReason == DockingWindowCloseReason.DockSiteUnload) && (!toolWindow.IsOpen)) {
					if ((toolWindow.State == DockingWindowState.Floating) || (toolWindow.State == DockingWindowState.Undocked))
						toolWindow.Open();
				}
      }
    }
  }
}
