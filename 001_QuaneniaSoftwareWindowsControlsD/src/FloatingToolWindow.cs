/*
 * Hosts a RaftingHost as the content of an owned, floating WPF tool window and lets the user move,
 * dock, close and open menus on it through its caption bar. The constructor attaches the host,
 * sets the owner and size, and subscribes to LayoutChanged, which keeps singleContainer and the
 * window Title in sync. After the HWND exists, WndProc intercepts caption mouse messages and
 * WM_CLOSE. A left press on the caption starts a DockSite preview whose EnterMove, Moving and
 * ExitMove events share dragState and end in either a move or a dock. Closing asks the DockSite to
 * close every contained ToolWindow using closeReason.
 */
#define CODE_ANALYSIS

using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Preview;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;

internal partial class FloatingToolWindow : Window, IRaftingWindow
{
	/// <summary>
	/// Carries the dock target adapter made when a preview drag starts, so each Moving and ExitMove
	/// call passes the same Target to UpdateTarget.
	/// </summary>
	private class DragState
	{
		public DockTargetBase Target;

		public DragState()
		{
		}
	}

	/// <summary>
	/// Passed to DockSite.CloseWindow for each ToolWindow in OnClosing. It is reset to
	/// RaftingWindowClosed after every closing attempt, so a reason given to Close(reason) applies
	/// to that one close only.
	/// </summary>
	private DockingWindowCloseReason closeReason;

	private DragState dragState;

	/// <summary>
	/// Set only by Close(reason). WndProc clears it and lets the next WM_CLOSE through without
	/// checking CanCloseResolved.
	/// </summary>
	private bool isClosingFromCode = false;

	/// <summary>
	/// The lone DockingWindowContainer that has visual items, if there is exactly one. Its title
	/// bar is hidden and its Title is shown as the window title.
	/// </summary>
	private DockingWindowContainer singleContainer;

	/// <summary>
	/// Read-only key, so only SetIsClosing can change IsClosing from within this class.
	/// </summary>
	private static readonly DependencyPropertyKey IsClosingPropertyKey;

	public static readonly DependencyProperty IsClosingProperty;

	DockSite QuaneniaSoftware.Windows.Controls.Docking.Primitives.IRaftingWindow.DockSite
	{
		get
		{
			return this.GetRaftingHost().DockSite;
		}
	}

	bool QuaneniaSoftware.Windows.Controls.Docking.Primitives.IRaftingWindow.IsClosing
	{
		get
		{
			return (bool)base.GetValue(FloatingToolWindow.IsClosingProperty);
		}
	}

	/// <summary>
	/// Set true while OnClosing runs the ToolWindow closes. Set false again if the close is
	/// cancelled or once OnClosed finishes.
	/// </summary>
	private void SetIsClosing(bool value)
	{
		base.SetValue(FloatingToolWindow.IsClosingPropertyKey, value);
	}

	Point QuaneniaSoftware.Windows.Controls.Docking.Primitives.IRaftingWindow.Location
	{
		get
		{
			return new Point(this.Left, this.Top);
		}
	}

	RaftingHost QuaneniaSoftware.Windows.Controls.Docking.Primitives.IRaftingWindow.RaftingHost
	{
		get
		{
			return base.Content as RaftingHost;
		}
	}

	private void SetRaftingHost(RaftingHost value)
	{
		base.Content = value;
	}

	private RaftingHost GetRaftingHost()
	{
		return base.Content as RaftingHost;
	}

	private DockSite GetDockSite()
	{
		RaftingHost raftingHost = this.GetRaftingHost();
		return (raftingHost != null ? raftingHost.DockSite : null);
	}

	DockingWindowContainer QuaneniaSoftware.Windows.Controls.Docking.Primitives.IRaftingWindow.SingleContainer
	{
		get
		{
			return this.singleContainer;
		}
	}

	bool QuaneniaSoftware.Windows.Controls.Docking.Primitives.IRaftingWindow.Activate()
	{
		return base.Activate();
	}

	event EventHandler QuaneniaSoftware.Windows.Controls.Docking.Primitives.IRaftingWindow.Activated
	{
		add
		{
			base.Activated += value;
		}
		remove
		{
			base.Activated -= value;
		}
	}

	event System.EventHandler QuaneniaSoftware.Windows.Controls.Docking.Primitives.IRaftingWindow.Closed
	{
		add
		{
			base.Closed += value;
		}
		remove
		{
			base.Closed -= value;
		}
	}

	Size QuaneniaSoftware.Windows.Controls.Docking.Primitives.IRaftingWindow.DesiredSize
	{
		get
		{
			return base.DesiredSize;
		}
	}

	bool QuaneniaSoftware.Windows.Controls.Docking.Primitives.IRaftingWindow.IsVisible
	{
		get
		{
			return base.IsVisible;
		}
	}

	event EventHandler QuaneniaSoftware.Windows.Controls.Docking.Primitives.IRaftingWindow.LocationChanged
	{
		add
		{
			base.LocationChanged += value;
		}
		remove
		{
			base.LocationChanged -= value;
		}
	}

	void QuaneniaSoftware.Windows.Controls.Docking.Primitives.IRaftingWindow.Show()
	{
		base.Show();
	}

	Visibility QuaneniaSoftware.Windows.Controls.Docking.Primitives.IRaftingWindow.Visibility
	{
		get
		{
			return base.Visibility;
		}
		set
		{
			base.Visibility = value;
		}
	}

	[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
	static FloatingToolWindow()
	{
		FloatingToolWindow.IsClosingPropertyKey = DependencyProperty.RegisterReadOnly(global::Module.DecodeString("_d~g~dC/1u!x$c(i%e{o'd~", 7), typeof(bool), typeof(FloatingToolWindow), new FrameworkPropertyMetadata(false));
		FloatingToolWindow.IsClosingProperty = FloatingToolWindow.IsClosingPropertyKey.DependencyProperty;
		Window.ShowInTaskbarProperty.OverrideMetadata(typeof(FloatingToolWindow), new FrameworkPropertyMetadata(false));
		Window.WindowStyleProperty.OverrideMetadata(typeof(FloatingToolWindow), new FrameworkPropertyMetadata(WindowStyle.ToolWindow));
	}

	/// <summary>
	/// Order matters here: the host must be the Content before GetDockSite can find the owner
	/// window. A null location leaves the default position to Setup, while the size is still
	/// applied.
	/// </summary>
	public FloatingToolWindow(RaftingHost raftingHost) : base()
	{
		this.closeReason = DockingWindowCloseReason.RaftingWindowClosed;
		if (raftingHost == null)
		{
			throw new ArgumentNullException(global::Module.DecodeString("/{1z1$1`/w6g=c'f!~(dCgc", 15));
		}
		RaftingHost.SetRaftingWindow(this, this);
		this.SetRaftingHost(raftingHost);
		this.Owner = Window.GetWindow(this.GetDockSite());
		this.GetRaftingHost().LayoutChanged += new RoutedEventHandler(this.OnRaftingHostLayoutChanged);
		this.Setup(raftingHost.Location, DockSite.GetControlSizeForState(raftingHost, DockingWindowState.Undocked));
	}

	/// <summary>
	/// Creates dragState, which Moving and ExitMove read. If the host is not under a DockSite, the
	/// preview is cancelled and dragState stays null.
	/// </summary>
	private void OnPreviewEnterMove(object sender, DockingPreviewEventArgs e)
	{
		IPreviewWindow previewWindow = (IPreviewWindow)sender;
		DockSite dockSite = this.GetDockSite();
		if (dockSite != null)
		{
			this.dragState = new DragState();
			this.dragState.Target = DockSite.CreateElementAdapter(this.GetRaftingHost());
			previewWindow.IsActive = false;
			return;
		}
		e.Cancel = true;
	}

	/// <summary>
	/// The preview window is shown as active only when UpdateTarget finds no dock direction, which
	/// means the drop would leave the window floating.
	/// </summary>
	private void OnPreviewMoving(object sender, DockingPreviewEventArgs e)
	{
		IPreviewWindow previewWindow = (IPreviewWindow)sender;
		DockSite dockSite = this.GetDockSite();
		if (dockSite != null)
		{
			DockTarget dockTarget = dockSite.UpdateTarget(this.GetRaftingHost().Content as FrameworkElement, this.dragState.Target, e.MouseEventArgs);
			previewWindow.IsActive = dockTarget.GetDirection() == Direction.None;
			return;
		}
		e.Cancel = true;
	}

	/// <summary>
	/// On drop, a None direction or a target that is not an IDockTarget moves this window to the
	/// preview's location. Otherwise the host's content is docked at the target. dragState is
	/// cleared either way.
	/// </summary>
	private void OnPreviewExitMove(object sender, DockingPreviewEventArgs e)
	{
		IPreviewWindow previewWindow = (IPreviewWindow)sender;
		DockSite dockSite = this.GetDockSite();
		DockTarget target = null;
		if (dockSite == null)
		{
			e.Cancel = true;
		}
		else
		{
			target = dockSite.UpdateTarget(this.GetRaftingHost().Content as FrameworkElement, this.dragState.Target, e.MouseEventArgs);
			dockSite.ClearPreviewHosts();
		}
		if (!e.Cancel)
		{
			IDockTarget dockTarget = target.GetTarget() as IDockTarget;
			if (target.GetDirection() == Direction.None || dockTarget == null)
			{
				HostHelpers.SetRaisesLocationChanged(this, false);
				this.Left = previewWindow.Location.X;
				HostHelpers.SetRaisesLocationChanged(this, true);
				this.Top = previewWindow.Location.Y;
			}
			else
			{
				// The active window is captured before DockWindow and restored afterwards, so
				// docking does not change which window is active.
				DockingWindow dockingWindow = dockSite.ActiveWindow;
				dockSite.DockWindow(this.GetRaftingHost().Content as FrameworkElement, dockTarget, target.GetDirection());
				dockSite.ActivateWindow(dockingWindow);
			}
		}
		this.dragState = null;
	}

	/// <summary>
	/// Returns a container only when exactly one DockingWindowContainer with visual items exists.
	/// For example, two containers that each hold a tab give a list of two and a result of null.
	/// </summary>
	private DockingWindowContainer FindSingleContainer()
	{
		RaftingHost raftingHost = this.GetRaftingHost();
		if (raftingHost == null)
		{
			return null;
		}
		List<DependencyObject> list = DockSite.FindVisualDescendants(raftingHost, obj =>
		{
			DockingWindowContainer container = obj as DockingWindowContainer;
			return container != null && container.VisualItems.Length > 0;
		}, true);
		if (list.Count == 1)
		{
			return list[0] as DockingWindowContainer;
		}
		return null;
	}

	private void OnRaftingHostLayoutChanged(object sender, RoutedEventArgs e)
	{
		this.UpdateSingleContainer();
	}

	private void OnSingleContainerSelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		// A null container title becomes an empty window title.
		this.Title = this.singleContainer.Title ?? string.Empty;
	}

	private void OnSingleContainerPropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		if (global::Module.DecodeString("(k~dD/C~i9d=j~j!x$c(i{o'd~", 16) == e.PropertyName)
		{
			this.Title = this.singleContainer.Title ?? string.Empty;
		}
	}

	/// <summary>
	/// Detaches the old container first: it gets its title bar back, its handlers are removed and
	/// the Title is cleared, so two containers are never hooked at once. Called from OnClosed after
	/// Content is null, the lookup then finds nothing and this only detaches.
	/// </summary>
	private void UpdateSingleContainer()
	{
		if (this.singleContainer != null)
		{
			ToolWindowContainer.SetIsTitleBarAllowed(this.singleContainer, true);
			this.singleContainer.SelectionChanged -= new SelectionChangedEventHandler(this.OnSingleContainerSelectionChanged);
			this.singleContainer.PropertyChanged -= new PropertyChangedEventHandler(this.OnSingleContainerPropertyChanged);
			this.Title = string.Empty;
		}
		this.singleContainer = this.FindSingleContainer();
		if (this.singleContainer != null)
		{
			ToolWindowContainer.SetIsTitleBarAllowed(this.singleContainer, false);
			this.singleContainer.SelectionChanged += new SelectionChangedEventHandler(this.OnSingleContainerSelectionChanged);
			this.singleContainer.PropertyChanged += new PropertyChangedEventHandler(this.OnSingleContainerPropertyChanged);
			this.Title = this.singleContainer.Title ?? string.Empty;
		}
	}

	/// <summary>
	/// Always returns IntPtr.Zero. Setting handled to true stops WPF's default processing of that
	/// message.
	/// </summary>
	private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
	{
		if (msg == 16) // WM_CLOSE
		{
			if (this.isClosingFromCode)
			{
				this.isClosingFromCode = false;
				return IntPtr.Zero;
			}
			// Any ToolWindow whose CanCloseResolved is false blocks a user close: marking WM_CLOSE
			// handled swallows it before OnClosing runs.
			List<DependencyObject> closingToolWindows = DockSite.FindVisualDescendants(this.GetRaftingHost(), obj => obj is ToolWindow, true);
			foreach (ToolWindow toolWindow in closingToolWindows)
			{
				if (!toolWindow.CanCloseResolved)
				{
					handled = true;
					return IntPtr.Zero;
				}
			}
			return IntPtr.Zero;
		}

		switch (msg)
		{
			case 161: // WM_NCLBUTTONDOWN
			{
				// Only presses on the caption area (hit-test value HTCAPTION, 2) are taken over.
				// Presses elsewhere, such as on borders, keep default handling.
				if (wParam.ToInt32() != 2)
				{
					return IntPtr.Zero;
				}
				this.Activate();
				DockSite dockSite = this.GetDockSite();
				// A host that is already docked or detached gets the normal system move instead of
				// the preview drag.
				if (dockSite == null || this.GetRaftingHost() == null || DockingWindow.GetState(this.GetRaftingHost()) != DockingWindowState.Undocked)
				{
					return IntPtr.Zero;
				}
				// Builds a snapshot of this window at 40% opacity, aligned to the bottom centre,
				// as the drop target's content.
				ToolWindowRaftingDropTarget toolWindowRaftingDropTarget = new ToolWindowRaftingDropTarget();
				Image image = DockingUtilities.CaptureVisual(this);
				image.HorizontalAlignment = HorizontalAlignment.Center;
				image.Opacity = 0.4;
				image.Margin = new Thickness(0.0, 0.0, 0.0, SystemParameters.ResizeFrameHorizontalBorderHeight);
				image.VerticalAlignment = VerticalAlignment.Bottom;
				toolWindowRaftingDropTarget.Content = image;
				IPreviewWindow previewWindow = dockSite.CreatePreviewWindow(this.GetRaftingHost());
				previewWindow.EnterMove += new EventHandler<DockingPreviewEventArgs>(this.OnPreviewEnterMove);
				previewWindow.Moving += new EventHandler<DockingPreviewEventArgs>(this.OnPreviewMoving);
				previewWindow.ExitMove += new EventHandler<DockingPreviewEventArgs>(this.OnPreviewExitMove);
				previewWindow.SetupByWindow(this, toolWindowRaftingDropTarget);
				previewWindow.StartPreview();
				// Handling the press replaces the system move loop with the DockSite preview,
				// whose ExitMove either moves or docks this window.
				handled = true;
				return IntPtr.Zero;
			}
			case 163: // WM_NCLBUTTONDBLCLK
			{
				if (wParam.ToInt32() != 2)
				{
					return IntPtr.Zero;
				}
				DockSite dockSite = this.GetDockSite();
				// Double-clicking the caption docks the host only when CanDock is set and it is
				// still undocked. The message is swallowed in every case, so the window never
				// maximizes.
				if (dockSite != null && this.GetRaftingHost() != null && this.GetRaftingHost().CanDock && DockingWindow.GetState(this.GetRaftingHost()) == DockingWindowState.Undocked)
				{
					DockingWindow activeWindow = dockSite.ActiveWindow;
					dockSite.DockWindowInState(this.GetRaftingHost(), DockingWindowState.Docked);
					dockSite.ActivateWindow(activeWindow);
				}
				handled = true;
				return IntPtr.Zero;
			}
			case 164: // WM_NCRBUTTONDOWN
			{
				// A right press on the caption is swallowed, and the menu is shown on the
				// button-up message instead.
				if (wParam.ToInt32() == 2)
				{
					handled = true;
				}
				return IntPtr.Zero;
			}
			case 165: // WM_NCRBUTTONUP
			{
				if (wParam.ToInt32() != 2)
				{
					return IntPtr.Zero;
				}
				DockSite dockSite = this.GetDockSite();
				if (dockSite == null)
				{
					return IntPtr.Zero;
				}
				if (!this.IsActive)
				{
					this.Activate();
				}
				if (this.IsKeyboardFocused)
				{
					this.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
				}
				// Prefers the DockSite's active window and falls back to the single container's
				// selected tab. The menu opens only if that window is one of this window's
				// ToolWindows and has options.
				DockingWindow dockingWindow = dockSite.ActiveWindow;
				if (dockingWindow == null && this.singleContainer != null && this.singleContainer.SelectedWindow != null)
				{
					dockingWindow = this.singleContainer.SelectedWindow;
				}
				List<DependencyObject> toolWindows = DockSite.FindVisualDescendants(this.GetRaftingHost(), obj => obj is ToolWindow, true);
				if (dockingWindow != null && toolWindows.Contains(dockingWindow) && dockingWindow.HasOptionsResolved)
				{
					DockingWindowContextMenuEventArgs contextMenuEventArgs = new DockingWindowContextMenuEventArgs(dockingWindow, DockSite.WindowContextMenuEvent, this);
					contextMenuEventArgs.ContextMenu = dockingWindow.OptionsMenu;
					dockSite.BuildWindowContextMenu(contextMenuEventArgs, this);
					// The menu opens only if no handler cancelled it and the final menu has at
					// least one item.
					if (!contextMenuEventArgs.Cancel && contextMenuEventArgs.ContextMenu != null && contextMenuEventArgs.ContextMenu.Items.Count > 0)
					{
						contextMenuEventArgs.ContextMenu.PlacementTarget = this;
						contextMenuEventArgs.ContextMenu.IsOpen = true;
					}
				}
				handled = true;
				return IntPtr.Zero;
			}
			default:
				return IntPtr.Zero;
		}
	}

	/// <summary>
	/// Records the reason for OnClosing and marks the close as coming from code, so WndProc skips
	/// the CanCloseResolved veto.
	/// </summary>
	public void Close(DockingWindowCloseReason closeReason)
	{
		this.closeReason = closeReason;
		this.isClosingFromCode = true;
		base.Close();
	}

	/// <summary>
	/// Gives focus back to the DockSite's window before the content is detached. The single
	/// container is then released and bindings cleared after the base Closed event has been raised.
	/// </summary>
	protected override void OnClosed(EventArgs e)
	{
		DockSite dockSite = this.GetDockSite();
		if (dockSite != null)
		{
			Window window = Window.GetWindow(dockSite);
			if (window != null)
			{
				window.Activate();
			}
		}
		this.SetRaftingHost(null);
		this.UpdateSingleContainer();
		base.OnClosed(e);
		BindingOperations.ClearAllBindings(this);
		this.SetIsClosing(false);
	}

	/// <summary>
	/// Any ToolWindow that refuses CloseWindow cancels the whole window close, while the
	/// ToolWindows that did close stay closed. LayoutChanged is unhooked only when the close goes
	/// ahead.
	/// </summary>
	protected override void OnClosing(CancelEventArgs e)
	{
		base.OnClosing(e);
		if (e.Cancel)
		{
			this.closeReason = DockingWindowCloseReason.RaftingWindowClosed;
			return;
		}
		this.SetIsClosing(true);
		bool cancel = false;
		DockSite dockSite = this.GetDockSite();
		if (dockSite != null)
		{
			List<DependencyObject> toolWindows = DockSite.FindVisualDescendants(this.GetRaftingHost(), obj => obj is ToolWindow, false);
			foreach (ToolWindow toolWindow in toolWindows)
			{
				cancel |= !dockSite.CloseWindow(toolWindow, this.closeReason, false);
			}
		}
		this.closeReason = DockingWindowCloseReason.RaftingWindowClosed;
		if (cancel)
		{
			e.Cancel = true;
			this.SetIsClosing(false);
			return;
		}
		this.GetRaftingHost().LayoutChanged -= new RoutedEventHandler(this.OnRaftingHostLayoutChanged);
	}

	/// <summary>
	/// The DockSite's switcher sees keys first. If it marks the event handled, base handling is
	/// skipped.
	/// </summary>
	protected override void OnPreviewKeyDown(KeyEventArgs e)
	{
		DockSite dockSite = this.GetDockSite();
		if (dockSite != null)
		{
			dockSite.RouteKeyToSwitcher(e);
		}
		if (e.Handled)
		{
			return;
		}
		base.OnPreviewKeyDown(e);
	}

	/// <summary>
	/// The hook needs the HWND, which exists only once the source has been initialized.
	/// </summary>
	protected override void OnSourceInitialized(EventArgs e)
	{
		base.OnSourceInitialized(e);
		IntPtr handle = new WindowInteropHelper(this).Handle;
		HwndSource.FromHwnd(handle).AddHook(new HwndSourceHook(this.WndProc));
	}

	/// <summary>
	/// size is the content size. For example, 200×100 content with 4-pixel frame borders and a
	/// 17-pixel small caption gives a window of 208×125.
	/// </summary>
	public void Setup(Point? location, Size size)
	{
		this.Width = size.Width + SystemParameters.ResizeFrameVerticalBorderWidth * 2.0;
		this.Height = size.Height + SystemParameters.ResizeFrameHorizontalBorderHeight * 2.0 + SystemParameters.SmallCaptionHeight;
		if (location.HasValue)
		{
			this.Left = location.Value.X;
			this.Top = location.Value.Y;
		}
	}

	/// <summary>
	/// Moves the window to the bounds returned by GetBoundsOnScreen, writing Left or Top only when
	/// that coordinate changes.
	/// </summary>
	public void SnapToScreen()
	{
		Rect bounds = HostHelpers.GetBoundsOnScreen(new Rect(this.Left, this.Top, this.Width, this.Height));
		if (this.Left != bounds.Left)
		{
			this.Left = bounds.Left;
		}
		if (this.Top != bounds.Top)
		{
			this.Top = bounds.Top;
		}
	}
}
