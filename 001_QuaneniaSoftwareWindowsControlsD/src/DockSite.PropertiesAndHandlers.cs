using QuaneniaSoftware.Products.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;
using QuaneniaSoftware.Windows.Controls.Docking.Switching;
using QuaneniaSoftware.Windows.Media.Animation;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
namespace QuaneniaSoftware.Windows.Controls.Docking
{
  public partial class DockSite : Control, IDockTarget
  {
		private Dictionary<Guid, global::DockItemEntry> dockedPlaceholders = new Dictionary<Guid, global::DockItemEntry>();
		private Dictionary<Guid, global::DockItemEntry> floatingPlaceholders = new Dictionary<Guid, global::DockItemEntry>();
    private Dictionary<DependencyObject, global::DockGuideHost> guidePreviews = new Dictionary<DependencyObject, global::DockGuideHost>();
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

      this.DockHost = CreateDockHost();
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
      private set { this.SetValue(AutoHideHostPropertyKey, value); }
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
		internal DockHost DockHost { get { return this.GetValue(DockHostProperty) as DockHost; } private set { this.SetValue(DockHostPropertyKey, value); } }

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
        menuItemCloseWindow.CommandTarget = (contentPlaceholder is DockingWindowContainer ? contentPlaceholder : e.Window);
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
          if ((contentPlaceholder != null) && (FindMdiContainerDown(contentPlaceholder) != null)) {
            MenuItem menuItemMoveToPreviousContainer = new MenuItem();
            menuItemMoveToPreviousContainer.Command = DockingCommands.MoveToPreviousContainer;
            menuItemMoveToPreviousContainer.CommandTarget = e.Window;
            e.ContextMenu.Items.Add(menuItemMoveToPreviousContainer);
          }

          if ((contentPlaceholder != null) && (FindMdiContainerUp(contentPlaceholder) != null)) {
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
			return (bool)element.GetValue(HasFloatingBorderProperty);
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
			element.SetValue(HasFloatingBorderProperty, value);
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
      return (bool)element.GetValue(IsFloatingWindowProperty);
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
      element.SetValue(IsFloatingWindowProperty, value);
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
      return FindVisualDescendants(element, DockHostFilter ?? (DockHostFilter = new Predicate<DependencyObject>(IsWorkspace)), false).Count > 0;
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
        filter = AutoHideHostFilter ?? (AutoHideHostFilter = new Predicate<DependencyObject>(DockSite.IsWorkspace));
      else
        filter = DockSiteFilter ?? (DockSiteFilter = new Predicate<DependencyObject>(DockSite.IsDockingWindowOrWorkspace));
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
		/// Occurs when the layout of a dock host changes.
		/// </summary>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		private void OnDockHostLayoutChanged(object sender, RoutedEventArgs e)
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

		this.RestoreToolWindows(false);

		RestoreWindowStates(this.DocumentWindows);
		RestoreWindowStates(this.ToolWindows);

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

            this.CloseRaftingWindows(DockingWindowCloseReason.DockSiteUnload);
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
          this.Switcher.ProcessKeyDown(this, e);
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
        this.Dispatcher.BeginInvoke(DispatcherPriority.Send, new DispatcherOperationCallback(this.RestoreToolWindowsCallback), null);
        return;
      }

			foreach (ToolWindow toolWindow in this.toolWindows) {
				if ((toolWindow.LastCloseReason == DockingWindowCloseReason.DockSiteUnload) && (!toolWindow.IsOpen)) {
					if ((toolWindow.State == DockingWindowState.Floating) || (toolWindow.State == DockingWindowState.Undocked))
						toolWindow.Open();
				}
      }
    }
  		/// <summary>
		/// Reopens the tool windows that were closed when the <see cref="DockSite"/> was unloaded; called through the dispatcher.
		/// </summary>
		/// <param name="arg">Not used.</param>
		/// <returns><c>null</c>.</returns>
		private object RestoreToolWindowsCallback(object arg) {
			this.RestoreToolWindows(true);
			return null;
		}

		/// <summary>
		/// Gets or sets the content of the <see cref="DockSite"/>: the layout of splits, tool window containers and the <see cref="Workspace"/>.  This is a dependency property.
		/// </summary>
		public object Content {
			get { return this.GetValue(ContentProperty); }
			set { this.SetValue(ContentProperty, value); }
		}

		/// <summary>
		/// Gets the tool windows registered with the <see cref="DockSite"/>.
		/// </summary>
		public ToolWindowCollection ToolWindows {
			get { return this.toolWindows; }
		}

		/// <summary>
		/// Gets the <see cref="Workspace"/> within the layout of the <see cref="DockSite"/>, if any.
		/// </summary>
		public Workspace Workspace {
			get { return this.workspace; }
		}

		/// <summary>
		/// Gets whether the <see cref="DockSite"/> has an MDI host for documents.
		/// </summary>
		internal bool HasMdi {
			get { return this.mdiContainer != null; }
		}

		/// <summary>
		/// Gets the last active document.  This is a dependency property.
		/// </summary>
		public DockingWindow LastActiveDocument {
			get { return this.GetValue(LastActiveDocumentProperty) as DockingWindow; }
			internal set { this.SetValue(LastActiveDocumentPropertyKey, value); }
		}

		/// <summary>
		/// Gets the last active tool window.  This is a dependency property.
		/// </summary>
		public ToolWindow LastActiveToolWindow {
			get { return this.GetValue(LastActiveToolWindowProperty) as ToolWindow; }
			internal set { this.SetValue(LastActiveToolWindowPropertyKey, value); }
		}

		/// <summary>
		/// Gets or sets whether only the document area is shown.  This is a dependency property.
		/// </summary>
		public bool FullScreen {
			get { return (bool)this.GetValue(FullScreenProperty); }
			set { this.SetValue(FullScreenProperty, value); }
		}

		/// <summary>
		/// Gets or sets the minimum size of a slot in a split container.  This is a dependency property.
		/// </summary>
		public double MinimumSlot {
			get { return (double)this.GetValue(MinimumSlotProperty); }
			set { this.SetValue(MinimumSlotProperty, value); }
		}

		/// <summary>
		/// Gets or sets the default size of docking windows.  This is a dependency property.
		/// </summary>
		public Size DefaultControlSize {
			get { return (Size)this.GetValue(DefaultControlSizeProperty); }
			set { this.SetValue(DefaultControlSizeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="Switching.Switcher"/> shown on Ctrl+Tab.  This is a dependency property.
		/// </summary>
		public Switcher Switcher {
			get { return this.GetValue(SwitcherProperty) as Switcher; }
			set { this.SetValue(SwitcherProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether auto-hide popups are hosted within the <see cref="DockSite"/> rather than in their own windows.  This is a dependency property.
		/// </summary>
		public bool UseHostedAutoHidePopups {
			get { return (bool)this.GetValue(UseHostedAutoHidePopupsProperty); }
			set { this.SetValue(UseHostedAutoHidePopupsProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether rafting windows are hosted within the <see cref="DockSite"/> rather than in their own windows.  This is a dependency property.
		/// </summary>
		public bool UseHostedRaftingWindows {
			get { return (bool)this.GetValue(UseHostedRaftingWindowsProperty); }
			set { this.SetValue(UseHostedRaftingWindowsProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether closing a tool window closes all the windows of its container.  This is a dependency property.
		/// </summary>
		public bool ClosePerContainer {
			get { return (bool)this.GetValue(ClosePerContainerProperty); }
			set { this.SetValue(ClosePerContainerProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether tool windows can auto-hide.  This is a dependency property.
		/// </summary>
		public bool CanToolWindowsAutoHide {
			get { return (bool)this.GetValue(CanToolWindowsAutoHideProperty); }
			set { this.SetValue(CanToolWindowsAutoHideProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether tool windows can become documents.  This is a dependency property.
		/// </summary>
		public bool CanToolWindowsBecomeDocuments {
			get { return (bool)this.GetValue(CanToolWindowsBecomeDocumentsProperty); }
			set { this.SetValue(CanToolWindowsBecomeDocumentsProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether tool windows can be rafted.  This is a dependency property.
		/// </summary>
		public bool CanToolWindowsRaft {
			get { return (bool)this.GetValue(CanToolWindowsRaftProperty); }
			set { this.SetValue(CanToolWindowsRaftProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether tool window tabs can be dragged.  This is a dependency property.
		/// </summary>
		public bool CanToolWindowTabsDrag {
			get { return (bool)this.GetValue(CanToolWindowTabsDragProperty); }
			set { this.SetValue(CanToolWindowTabsDragProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether double-clicking a tool window tab toggles its state.  This is a dependency property.
		/// </summary>
		public bool CanToolWindowTabsToggleStateOnDoubleClick {
			get { return (bool)this.GetValue(CanToolWindowTabsToggleStateOnDoubleClickProperty); }
			set { this.SetValue(CanToolWindowTabsToggleStateOnDoubleClickProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether tool windows have title bars.  This is a dependency property.
		/// </summary>
		public bool ToolWindowsHaveTitleBars {
			get { return (bool)this.GetValue(ToolWindowsHaveTitleBarsProperty); }
			set { this.SetValue(ToolWindowsHaveTitleBarsProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether tool windows can attach to other tool windows.  This is a dependency property.
		/// </summary>
		public bool CanToolWindowsAttach {
			get { return (bool)this.GetValue(CanToolWindowsAttachProperty); }
			set { this.SetValue(CanToolWindowsAttachProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether tool windows can be closed.  This is a dependency property.
		/// </summary>
		public bool CanToolWindowsClose {
			get { return (bool)this.GetValue(CanToolWindowsCloseProperty); }
			set { this.SetValue(CanToolWindowsCloseProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether tool windows can dock at the bottom of a target.  This is a dependency property.
		/// </summary>
		public bool CanToolWindowsDockBottom {
			get { return (bool)this.GetValue(CanToolWindowsDockBottomProperty); }
			set { this.SetValue(CanToolWindowsDockBottomProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether tool windows can dock at the left of a target.  This is a dependency property.
		/// </summary>
		public bool CanToolWindowsDockLeft {
			get { return (bool)this.GetValue(CanToolWindowsDockLeftProperty); }
			set { this.SetValue(CanToolWindowsDockLeftProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether tool windows can dock at the right of a target.  This is a dependency property.
		/// </summary>
		public bool CanToolWindowsDockRight {
			get { return (bool)this.GetValue(CanToolWindowsDockRightProperty); }
			set { this.SetValue(CanToolWindowsDockRightProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether tool windows can dock at the top of a target.  This is a dependency property.
		/// </summary>
		public bool CanToolWindowsDockTop {
			get { return (bool)this.GetValue(CanToolWindowsDockTopProperty); }
			set { this.SetValue(CanToolWindowsDockTopProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether tool windows can be dragged.  This is a dependency property.
		/// </summary>
		public bool CanToolWindowsDrag {
			get { return (bool)this.GetValue(CanToolWindowsDragProperty); }
			set { this.SetValue(CanToolWindowsDragProperty, value); }
		}

		/// <summary>
		/// Gets or sets the template used to display the content.  This is a dependency property.
		/// </summary>
		public DataTemplate ContentTemplate {
			get { return this.GetValue(ContentTemplateProperty) as DataTemplate; }
			set { this.SetValue(ContentTemplateProperty, value); }
		}

		/// <summary>
		/// Gets or sets the selector of the template used to display the content.  This is a dependency property.
		/// </summary>
		public DataTemplateSelector ContentTemplateSelector {
			get { return this.GetValue(ContentTemplateSelectorProperty) as DataTemplateSelector; }
			set { this.SetValue(ContentTemplateSelectorProperty, value); }
		}

		/// <summary>
		/// Gets or sets the delay before an inactive rafting window fades.  This is a dependency property.
		/// </summary>
		public Duration InactiveRaftingWindowFadeDelay {
			get { return (Duration)this.GetValue(InactiveRaftingWindowFadeDelayProperty); }
			set { this.SetValue(InactiveRaftingWindowFadeDelayProperty, value); }
		}

		/// <summary>
		/// Gets or sets the duration of the fade of an inactive rafting window.  This is a dependency property.
		/// </summary>
		public Duration InactiveRaftingWindowFadeDuration {
			get { return (Duration)this.GetValue(InactiveRaftingWindowFadeDurationProperty); }
			set { this.SetValue(InactiveRaftingWindowFadeDurationProperty, value); }
		}

		/// <summary>
		/// Gets or sets the opacity to which an inactive rafting window fades.  This is a dependency property.
		/// </summary>
		public double InactiveRaftingWindowFadeOpacity {
			get { return (double)this.GetValue(InactiveRaftingWindowFadeOpacityProperty); }
			set { this.SetValue(InactiveRaftingWindowFadeOpacityProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether inactive rafting windows fade.  This is a dependency property.
		/// </summary>
		public bool IsInactiveRaftingWindowFadeEnabled {
			get { return (bool)this.GetValue(IsInactiveRaftingWindowFadeEnabledProperty); }
			set { this.SetValue(IsInactiveRaftingWindowFadeEnabledProperty, value); }
		}

		/// <summary>
		/// Gets or sets the size of the splitters between docked elements.  This is a dependency property.
		/// </summary>
		public double SplitterSize {
			get { return (double)this.GetValue(SplitterSizeProperty); }
			set { this.SetValue(SplitterSizeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the name of the theme applied to the docking controls.  This is a dependency property.
		/// </summary>
		public string Theme {
			get { return this.GetValue(ThemeProperty) as string; }
			set { this.SetValue(ThemeProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether tool windows have an options menu.  This is a dependency property.
		/// </summary>
		public bool ToolWindowsHaveOptions {
			get { return (bool)this.GetValue(ToolWindowsHaveOptionsProperty); }
			set { this.SetValue(ToolWindowsHaveOptionsProperty, value); }
		}

		/// <summary>
		/// Gets or sets the selector of the transition shown when the selected tool window changes.  This is a dependency property.
		/// </summary>
		public TransitionSelector ToolWindowTransitionSelector {
			get { return this.GetValue(ToolWindowTransitionSelectorProperty) as TransitionSelector; }
			set { this.SetValue(ToolWindowTransitionSelectorProperty, value); }
		}

		/// <summary>
		/// Returns the <see cref="DockSite"/> that hosts the specified object.
		/// </summary>
		/// <param name="obj">The object to examine.</param>
		/// <returns>The <see cref="DockSite"/> that hosts the object, if any.</returns>
		public static DockSite GetDockSite(DependencyObject obj) {
			if (obj == null)
				throw new ArgumentNullException("obj");
			return obj.GetValue(DockSiteProperty) as DockSite;
		}

		/// <summary>
		/// Sets the <see cref="DockSite"/> that hosts the specified object.
		/// </summary>
		/// <param name="obj">The object to update.</param>
		/// <param name="value">The <see cref="DockSite"/>.</param>
		internal static void SetDockSite(DependencyObject obj, DockSite value) {
			if (obj == null)
				throw new ArgumentNullException("obj");
			obj.SetValue(DockSitePropertyKey, value);
		}

		/// <summary>
		/// Returns the size of the specified object in the layout.
		/// </summary>
		/// <param name="obj">The object to examine.</param>
		/// <returns>The size of the object in the layout.</returns>
		public static Size GetControlSize(DependencyObject obj) {
			if (obj == null)
				throw new ArgumentNullException("obj");
			return (Size)obj.GetValue(ControlSizeProperty);
		}

		/// <summary>
		/// Sets the size of the specified object in the layout.
		/// </summary>
		/// <param name="obj">The object to update.</param>
		/// <param name="value">The size.</param>
		public static void SetControlSize(DependencyObject obj, Size value) {
			if (obj == null)
				throw new ArgumentNullException("obj");
			obj.SetValue(ControlSizeProperty, value);
		}

		/// <summary>
		/// Returns the unique identifier of the specified object.
		/// </summary>
		/// <param name="obj">The object to examine.</param>
		/// <returns>The unique identifier of the object.</returns>
		internal static Guid GetUniqueId(DependencyObject obj) {
			if (obj == null)
				throw new ArgumentNullException("obj");
			return (Guid)obj.GetValue(UniqueIdProperty);
		}

		/// <summary>
		/// Sets the unique identifier of the specified object.
		/// </summary>
		/// <param name="obj">The object to update.</param>
		/// <param name="value">The unique identifier.</param>
		internal static void SetUniqueId(DependencyObject obj, Guid value) {
			if (obj == null)
				throw new ArgumentNullException("obj");
			obj.SetValue(UniqueIdPropertyKey, value);
		}

		/// <summary>
		/// Returns the attached property that keeps the size of an object for the specified state.
		/// </summary>
		/// <param name="state">The state.</param>
		/// <returns>The attached size property for the state.</returns>
		private static DependencyProperty GetControlSizeProperty(DockingWindowState state) {
			switch (state) {
				case DockingWindowState.AutoHide:
					return AutoHideDockingProperty;
				case DockingWindowState.Document:
					return DesiredControlSizeProperty;
				case DockingWindowState.Undocked:
				case DockingWindowState.Floating:
					return ToolWindowTransitionProperty;
				default:
					return DockSizeProperty;
			}
		}

		/// <summary>
		/// Returns the size of the specified object for the specified state, falling back to its current size and then to the default size.
		/// </summary>
		/// <param name="obj">The object to examine.</param>
		/// <param name="state">The state.</param>
		/// <returns>The size of the object for the state.</returns>
		internal static Size GetControlSizeForState(DependencyObject obj, DockingWindowState state) {
			if (obj == null)
				throw new ArgumentNullException("obj");
			Size size = (Size)obj.GetValue(GetControlSizeProperty(state));
			if ((size.IsEmpty) || ((size.Width == 0) && (size.Height == 0)))
				size = GetControlSize(obj);
			if ((size.IsEmpty) || ((size.Width == 0) && (size.Height == 0))) {
				DockSite dockSite = GetDockSite(obj);
				size = (dockSite != null ? dockSite.DefaultControlSize : (Size)DefaultControlSizeProperty.DefaultMetadata.DefaultValue);
			}
			return size;
		}

		/// <summary>
		/// Sets the size of the specified object for the specified state.
		/// </summary>
		/// <param name="obj">The object to update.</param>
		/// <param name="value">The size.</param>
		/// <param name="state">The state.</param>
		internal static void SetControlSizeForState(DependencyObject obj, Size value, DockingWindowState state) {
			if (obj == null)
				throw new ArgumentNullException("obj");
			obj.SetValue(GetControlSizeProperty(state), value);
		}

		/// <summary>
		/// Copies the layout sizes of one object to another.
		/// </summary>
		/// <param name="source">The object to copy from.</param>
		/// <param name="target">The object to copy to.</param>
		internal static void CopyControlSize(DependencyObject source, DependencyObject target) {
			if ((source == null) || (target == null))
				return;
			target.SetValue(ControlSizeProperty, source.GetValue(ControlSizeProperty));
			target.SetValue(AutoHideDockingProperty, source.GetValue(AutoHideDockingProperty));
			target.SetValue(DesiredControlSizeProperty, source.GetValue(DesiredControlSizeProperty));
			target.SetValue(DockSizeProperty, source.GetValue(DockSizeProperty));
			target.SetValue(ToolWindowTransitionProperty, source.GetValue(ToolWindowTransitionProperty));
		}

		/// <summary>
		/// Validates a splitter size: a finite, non-negative number.
		/// </summary>
		/// <param name="value">The value to validate.</param>
		/// <returns><c>true</c> if the value is valid; otherwise, <c>false</c>.</returns>
		private static bool ValidateSplitterSize(object value) {
			double size = (double)value;
			return (!double.IsNaN(size)) && (!double.IsInfinity(size)) && (size >= 0);
		}

		/// <summary>
		/// Returns whether the object is a <see cref="DockingWindow"/>.
		/// </summary>
		private static bool IsDockingWindow(DependencyObject obj) {
			return obj is DockingWindow;
		}

		/// <summary>
		/// Returns whether the object is a placeholder that keeps the slot of a moved window.
		/// </summary>
		private static bool IsDockItemEntry(DependencyObject obj) {
			return obj is global::DockItemEntry;
		}

		/// <summary>
		/// Returns whether the object is a container that can be a dock target.
		/// </summary>
		private static bool IsDockingWindowContainer(DependencyObject obj) {
			return (obj is DockingWindowContainer) || (obj is Workspace);
		}

		/// <summary>
		/// Returns whether the object is a <see cref="Workspace"/>.
		/// </summary>
		private static bool IsWorkspace(DependencyObject obj) {
			return obj is Workspace;
		}

		/// <summary>
		/// Returns whether the object is a <see cref="DockingWindow"/> or a <see cref="Workspace"/>: an element that keeps its host visible.
		/// </summary>
		private static bool IsDockingWindowOrWorkspace(DependencyObject obj) {
			return (obj is DockingWindow) || (obj is Workspace);
		}

		/// <summary>
		/// Resolves an item of a container that is being merged.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <returns>The item to keep in the original container, or <c>null</c>.</returns>
		private object ResolveDockingItem(object item) {
			return this.ResolveDockingElement((DependencyObject)item);
		}

		/// <summary>
		/// Finds the previous document based on the most-recently used (MRU) stack.
		/// </summary>
		/// <param name="window">The window.</param>
		/// <returns>The previous <see cref="DockingWindow"/>; or <see langword="null"/> if none exist.</returns>
		public DockingWindow FindPreviousDocument(DockingWindow window) {
			this.RefreshDockingWindows();

			int index = this.mruDockingWindows.IndexOf(window);
			if (index <= 0) return null;

			return this.mruDockingWindows[index - 1];
		}

		/// <summary>
		/// Docks an element at a target in the specified direction.
		/// </summary>
		/// <param name="element">The element to dock.</param>
		/// <param name="target">The target: a <see cref="DockingWindowContainer"/>, a <see cref="RaftingHost"/>, a <see cref="HierarchyRootContainer"/> or an element of a split.</param>
		/// <param name="direction">The direction relative to the target.</param>
		/// <returns>The element that was docked.</returns>
		internal DependencyObject DockAtTarget(DependencyObject element, DependencyObject target, Direction direction) {
			if (!CanDockTo(element, target, direction))
				return element;

			// Detach the element from its current place, leaving placeholders for moved windows
			if (LogicalTreeHelper.GetParent(element) != null)
				element = this.DetachFromLayout(element);
			if (element == null)
				return null;

			if ((direction == Direction.Content) && (target is RaftingHost))
				SetRaftingContent(element, target);
			else if ((direction == Direction.Content) && (target is DockingWindowContainer))
				InitializeContainers(element, target);
			else if (target is HierarchyRootContainer)
				this.AddToolWindowContainer(element, target, direction);
			else
				InsertIntoSplitContainer(element, target, direction);

			this.RebuildWindowList();
			return element;
		}

		/// <summary>
		/// Docks an element at a target in the specified direction, and updates the affected hosts and window states.
		/// </summary>
		/// <param name="element">The element to dock.</param>
		/// <param name="target">The target; the <see cref="DockSite"/> itself stands for its dock host, a window for its container.</param>
		/// <param name="direction">The direction relative to the target.</param>
		internal void DockWindow(DependencyObject element, IDockTarget target, Direction direction) {
			DependencyObject targetElement = (target is DockSite ? this.DockHost : (target is DockingWindow ? ((DockingWindow)target).ParentContainer : target as DependencyObject));
			DockHostRegistry registry = new DockHostRegistry();
			registry.RegisterDockHost(element);
			registry.RegisterDockHost(targetElement);
			DependencyObject dockedElement = this.DockAtTarget(element, targetElement, direction);

			// A window that now stands in its state keeps no other slot for that state
			if (dockedElement != null) {
				foreach (DependencyObject window in FindVisualDescendants(dockedElement, IsDockingWindow, true))
					this.RegisterToolWindow(window, DockingWindow.GetState(window));
			}
			this.RemoveUnrecordedPlaceholders(registry);
			registry.RegisterDockHost(dockedElement);
			registry.RaiseLayoutChanged();
			ApplyWindowStateTree(dockedElement);
		}

		/// <summary>
		/// Called when the <see cref="ActiveWindow"/> changes.
		/// </summary>
		/// <param name="oldValue">The previously active window.</param>
		/// <param name="newValue">The newly active window.</param>
		protected virtual void OnActiveWindowChanged(DockingWindow oldValue, DockingWindow newValue) {
		}

		/// <summary>
		/// Called when the <see cref="FullScreen"/> value changes: lays the split containers out again.
		/// </summary>
		private void OnFullScreenChanged() {
			foreach (DockHost host in this.dockHosts) {
				foreach (DependencyObject splitContainer in FindVisualDescendants(host, delegate(DependencyObject obj) { return obj is SplitContainer; }, false))
					((UIElement)splitContainer).InvalidateMeasure();
			}
		}

		/// <summary>
		/// Raises the <see cref="WindowActivated"/> event: the window becomes the <see cref="ActiveWindow"/> and the last active document or tool window.
		/// </summary>
		/// <param name="e">A <see cref="DockingWindowEventArgs"/> that contains the event data.</param>
		protected virtual void OnWindowActivated(DockingWindowEventArgs e) {
			if (e == null)
				throw new ArgumentNullException("e");
			DockingWindow window = e.Window;
			this.ActiveWindow = window;
			if (window != null) {
				if (window.State == DockingWindowState.Document)
					this.LastActiveDocument = window;
				else if (window is ToolWindow)
					this.LastActiveToolWindow = (ToolWindow)window;
			}
			this.ClearDockingWindows();
		}

		/// <summary>
		/// Raises the <see cref="WindowDeactivated"/> event.
		/// </summary>
		/// <param name="e">A <see cref="DockingWindowEventArgs"/> that contains the event data.</param>
		protected virtual void OnWindowDeactivated(DockingWindowEventArgs e) {
			if (e == null)
				throw new ArgumentNullException("e");
			if (this.ActiveWindow == e.Window)
				this.ActiveWindow = null;
		}

		/// <summary>
		/// Raises the <see cref="WindowClosed"/> event.
		/// </summary>
		/// <param name="e">A <see cref="DockingWindowEventArgs"/> that contains the event data.</param>
		protected virtual void OnWindowClosed(DockingWindowEventArgs e) {
		}

		/// <summary>
		/// Raises the <see cref="WindowClosing"/> event.
		/// </summary>
		/// <param name="e">A <see cref="DockingWindowEventArgs"/> that contains the event data.</param>
		protected virtual void OnWindowClosing(DockingWindowEventArgs e) {
		}

		/// <summary>
		/// Raises the <see cref="WindowContextMenu"/> event.
		/// </summary>
		/// <param name="e">A <see cref="DockingWindowContextMenuEventArgs"/> that contains the event data.</param>
		protected virtual void OnWindowContextMenu(DockingWindowContextMenuEventArgs e) {
		}

		/// <summary>
		/// Raises the <see cref="WindowDragged"/> event.
		/// </summary>
		/// <param name="e">A <see cref="RoutedEventArgs"/> that contains the event data.</param>
		protected virtual void OnWindowDragged(RoutedEventArgs e) {
		}

		/// <summary>
		/// Raises the <see cref="WindowDragging"/> event.
		/// </summary>
		/// <param name="e">A <see cref="RoutedEventArgs"/> that contains the event data.</param>
		protected virtual void OnWindowDragging(RoutedEventArgs e) {
		}

		/// <summary>
		/// Raises the <see cref="WindowOpened"/> event.
		/// </summary>
		/// <param name="e">A <see cref="DockingWindowEventArgs"/> that contains the event data.</param>
		protected virtual void OnWindowOpened(DockingWindowEventArgs e) {
		}

		/// <summary>
		/// Raises the <see cref="WindowOpening"/> event.
		/// </summary>
		/// <param name="e">A <see cref="DockingWindowEventArgs"/> that contains the event data.</param>
		protected virtual void OnWindowOpening(DockingWindowEventArgs e) {
		}

		/// <summary>
		/// Passes key presses on to the <see cref="Switcher"/>, so Ctrl+Tab opens it.
		/// </summary>
		/// <param name="e">A <see cref="KeyEventArgs"/> that contains the event data.</param>
		protected override void OnPreviewKeyDown(KeyEventArgs e) {
			base.OnPreviewKeyDown(e);
			if (!e.Handled)
				this.RouteKeyToSwitcher(e);
		}

		/// <summary>
		/// Creates the <see cref="DockSiteAutomationPeer"/> of the <see cref="DockSite"/>.
		/// </summary>
		/// <returns>A <see cref="DockSiteAutomationPeer"/>.</returns>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new DockSiteAutomationPeer(this);
		}

		#region Command handlers

		/// <summary>
		/// Registers the class command bindings of the docking commands that act on the <see cref="DockSite"/> and its windows.
		/// </summary>
		private static void RegisterCommandBindings() {
			CommandManager.RegisterClassCommandBinding(typeof(DockSite), new CommandBinding(DockingCommands.ActivateNextDocument, OnActivateNextDocumentExecuted, OnHasDocumentsCanExecute));
			CommandManager.RegisterClassCommandBinding(typeof(DockSite), new CommandBinding(DockingCommands.ActivatePreviousDocument, OnActivatePreviousDocumentExecuted, OnHasDocumentsCanExecute));
			CommandManager.RegisterClassCommandBinding(typeof(DockSite), new CommandBinding(DockingCommands.ToggleWindowAutoHideState, OnToggleWindowAutoHideStateExecuted, OnToggleWindowAutoHideStateCanExecute));
			CommandManager.RegisterClassCommandBinding(typeof(DockSite), new CommandBinding(DockingCommands.MoveToNewHorizontalContainer, OnMoveToNewHorizontalContainerExecuted, OnMoveToNewContainerCanExecute));
			CommandManager.RegisterClassCommandBinding(typeof(DockSite), new CommandBinding(DockingCommands.MoveToNewVerticalContainer, OnMoveToNewVerticalContainerExecuted, OnMoveToNewContainerCanExecute));
			CommandManager.RegisterClassCommandBinding(typeof(DockSite), new CommandBinding(DockingCommands.MoveToNextContainer, OnMoveToNextContainerExecuted, OnMoveToNextContainerCanExecute));
			CommandManager.RegisterClassCommandBinding(typeof(DockSite), new CommandBinding(DockingCommands.MoveToPreviousContainer, OnMoveToPreviousContainerExecuted, OnMoveToPreviousContainerCanExecute));
		}

		/// <summary>
		/// Returns the docking window a command acts on: the parameter, the source or its ancestor window, or the selected window of a source container.
		/// </summary>
		/// <param name="parameter">The command parameter.</param>
		/// <param name="source">The original source of the command.</param>
		/// <returns>The docking window, if any.</returns>
		private static DockingWindow GetCommandWindow(object parameter, object source) {
			DockingWindow window = parameter as DockingWindow;
			if (window != null)
				return window;
			DependencyObject element = source as DependencyObject;
			while (element != null) {
				window = element as DockingWindow;
				if ((window != null) && (!window.IsContainerForItem))
					return window;
				DockingWindowContainer container = element as DockingWindowContainer;
				if (container != null)
					return container.SelectedWindow;
				element = LogicalTreeHelper.GetParent(element) ?? (element is System.Windows.Media.Visual ? System.Windows.Media.VisualTreeHelper.GetParent(element) : null);
			}
			return null;
		}

		private static void OnHasDocumentsCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			e.CanExecute = ((DockSite)sender).HasDocuments;
		}

		private static void OnActivateNextDocumentExecuted(object sender, ExecutedRoutedEventArgs e) {
			((DockSite)sender).ActivateNextDocument();
		}

		private static void OnActivatePreviousDocumentExecuted(object sender, ExecutedRoutedEventArgs e) {
			((DockSite)sender).ActivatePreviousDocument();
		}

		private static void OnToggleWindowAutoHideStateCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			ToolWindow toolWindow = GetCommandWindow(e.Parameter, e.OriginalSource) as ToolWindow;
			e.CanExecute = (toolWindow != null) && (toolWindow.IsOpen)
				&& ((toolWindow.State == DockingWindowState.AutoHide) || ((toolWindow.State == DockingWindowState.Docked) && (toolWindow.CanAutoHideResolved)));
		}

		private static void OnToggleWindowAutoHideStateExecuted(object sender, ExecutedRoutedEventArgs e) {
			ToolWindow toolWindow = GetCommandWindow(e.Parameter, e.OriginalSource) as ToolWindow;
			if (toolWindow == null)
				return;
			if (toolWindow.State == DockingWindowState.AutoHide)
				toolWindow.Dock();
			else
				toolWindow.AutoHide();
		}

		private static void OnMoveToNewContainerCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			DockingWindow window = GetCommandWindow(e.Parameter, e.OriginalSource);
			e.CanExecute = (window != null) && (window.ParentContainer is TabbedMdiContainer) && (window.ParentContainer.VisualItems.Length > 1);
		}

		private static void OnMoveToNewHorizontalContainerExecuted(object sender, ExecutedRoutedEventArgs e) {
			DockingWindow window = GetCommandWindow(e.Parameter, e.OriginalSource);
			if ((window != null) && (window.ParentContainer != null))
				((DockSite)sender).DockWindow(window, window.ParentContainer, Direction.Right);
		}

		private static void OnMoveToNewVerticalContainerExecuted(object sender, ExecutedRoutedEventArgs e) {
			DockingWindow window = GetCommandWindow(e.Parameter, e.OriginalSource);
			if ((window != null) && (window.ParentContainer != null))
				((DockSite)sender).DockWindow(window, window.ParentContainer, Direction.Bottom);
		}

		private static void OnMoveToNextContainerCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			DockingWindow window = GetCommandWindow(e.Parameter, e.OriginalSource);
			e.CanExecute = (window != null) && (FindMdiContainerUp(window.ParentContainer) != null);
		}

		private static void OnMoveToNextContainerExecuted(object sender, ExecutedRoutedEventArgs e) {
			DockingWindow window = GetCommandWindow(e.Parameter, e.OriginalSource);
			TabbedMdiContainer container = (window != null ? FindMdiContainerUp(window.ParentContainer) : null);
			if (container != null) {
				((DockSite)sender).DockWindow(window, container, Direction.Content);
				window.Activate();
			}
		}

		private static void OnMoveToPreviousContainerCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			DockingWindow window = GetCommandWindow(e.Parameter, e.OriginalSource);
			e.CanExecute = (window != null) && (FindMdiContainerDown(window.ParentContainer) != null);
		}

		private static void OnMoveToPreviousContainerExecuted(object sender, ExecutedRoutedEventArgs e) {
			DockingWindow window = GetCommandWindow(e.Parameter, e.OriginalSource);
			TabbedMdiContainer container = (window != null ? FindMdiContainerDown(window.ParentContainer) : null);
			if (container != null) {
				((DockSite)sender).DockWindow(window, container, Direction.Content);
				window.Activate();
			}
		}

		#endregion
  }
}
