namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {
	using QuaneniaSoftware.Windows.Controls.Docking;
	using QuaneniaSoftware.Windows.Controls.Docking.Preview;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Input;
	using System.Windows.Media;
	using QuaneniaSoftware.Windows;
	
	/// <summary>Represents the primitive window for a tool <see cref="Window"/> raft.</summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class RaftingWindowControl : WindowControl, IRaftingWindow {
		private bool isClosing;
		private DockingWindowCloseReason windowCloseReason = DockingWindowCloseReason.RaftingWindowClosed;
		private DockingWindowContainer singleContainer;
		private DragState dragState;
		private ActivationTracker raftingWindowHelper = new ActivationTracker();
	
		/// <summary>Initializes the <see cref="RaftingWindowControl"/> class.</summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static RaftingWindowControl() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(RaftingWindowControl), new FrameworkPropertyMetadata(typeof(RaftingWindowControl)));
			VisibilityProperty.OverrideMetadata(typeof(RaftingWindowControl), new FrameworkPropertyMetadata(Visibility.Collapsed));
			DropShadowColorProperty.OverrideMetadata(typeof(RaftingWindowControl), new FrameworkPropertyMetadata(Color.FromArgb(56, 0, 0, 0)));
			HasDropShadowProperty.OverrideMetadata(typeof(RaftingWindowControl), new FrameworkPropertyMetadata(true));
			WindowStyleProperty.OverrideMetadata(typeof(RaftingWindowControl), new FrameworkPropertyMetadata(WindowStyle.ToolWindow));
			CommandManager.RegisterClassCommandBinding(typeof(RaftingWindowControl), new CommandBinding(WindowCommands.Close, (sender, e) => ((RaftingWindowControl)sender).Close()));
		}
	
		/// <overloads>Initializes a new instance of the <see cref="RaftingWindowControl"/> class.</overloads>
		/// <summary>Initializes a new instance of the <see cref="RaftingWindowControl"/> class.</summary>
		/// <exception cref="ArgumentNullException"><i>container</i> is a null reference (<b>Nothing</b> in Visual Basic).</exception>
		public RaftingWindowControl(RaftingHost container) : base() {
			if (container == null) throw new ArgumentNullException("container");
	
			this.RaftingHost = container;
	
			RaftingHost.SetRaftingWindow(this, this);
	
			this.RaftingHost.LayoutChanged += new RoutedEventHandler(RaftingHost_LayoutChanged);
	
			// Size the window for the undocked state of the raft
			this.Setup(container.Location, DockSite.GetControlSizeForState(container, DockingWindowState.Undocked));
		}
	
		/// <summary>Occurs when the raft <see cref="Window"/> is activated.</summary>
		/// <remarks>This event is intended for internal framework use only.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		private event EventHandler RaftingWindowActivatedEvent;
	
		/// <summary>Occurs when the raft <see cref="Window"/> is closed.</summary>
		/// <remarks>This event is intended for internal framework use only.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		private event EventHandler RaftingWindowClosedEvent;
	
		/// <summary>Occurs when the raft <see cref="Window"/> is moved.</summary>
		/// <remarks>This event is intended for internal framework use only.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		private event EventHandler RaftingWindowLocationChangedEvent;
	
		/// <summary>Occurs when the <b>IRaftingWindow</b> is activated.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		event EventHandler IRaftingWindow.Activated {
			add => RaftingWindowActivatedEvent += value;
			remove => RaftingWindowActivatedEvent -= value;
		}
	
		/// <summary>Closes the window.</summary>
		/// <param name="reason">A <see cref="DockingWindowCloseReason"/> value that identifies the reason the window is being closed.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		void IRaftingWindow.Close(DockingWindowCloseReason reason) {
			windowCloseReason = reason;
			this.Close();
		}
	
		/// <summary>Occurs when the <b>IRaftingWindow</b> is closed.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		event EventHandler IRaftingWindow.Closed {
			add => RaftingWindowClosedEvent += value;
			remove => RaftingWindowClosedEvent -= value;
		}
	
		/// <summary>Occurs when the <b>IRaftingWindow</b> is moved.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		event EventHandler IRaftingWindow.LocationChanged {
			add => RaftingWindowLocationChangedEvent += value;
			remove => RaftingWindowLocationChangedEvent -= value;
		}
	
		private void DockingPreviewRenderer_EnterMove(object sender, DockingPreviewEventArgs e) {
			IPreviewWindow previewWindow = (IPreviewWindow)sender;
			DockSite dockSite = this.DockSite;
			if (dockSite != null) {
				dragState = new DragState();
				dragState.Origin = DockSite.CreateElementAdapter(this.RaftingHost);
				previewWindow.IsActive = false;
			}
			else e.Cancel = true;
		}
	
		private void DockingPreviewRenderer_Moving(object sender, DockingPreviewEventArgs e) {
			IPreviewWindow previewWindow = (IPreviewWindow)sender;
			DockSite dockSite = DockSite;
			if (dockSite != null)
				previewWindow.IsActive = dockSite.UpdateTarget(this.RaftingHost.Content as FrameworkElement, dragState.Origin, e.MouseEventArgs).GetDirection() == Direction.None;
			else e.Cancel = true;
		}
	
		private void DockingPreviewRenderer_ExitMove(object sender, DockingPreviewEventArgs e) {
			IPreviewWindow previewWindow = (IPreviewWindow)sender;
			DockSite dockSite = DockSite;
			DockTarget dockTarget = null;
			if (dockSite != null) {
				dockTarget = dockSite.UpdateTarget(this.RaftingHost.Content as FrameworkElement, dragState.Origin, e.MouseEventArgs);
				dockSite.ClearPreviewHosts();
			}
			else e.Cancel = true;
	
			if (!e.Cancel) {
				IDockTarget target = dockTarget.GetTarget() as IDockTarget;
				if (dockTarget.GetDirection() == Direction.None || target == null) {
					Left = previewWindow.Location.X;
					Top = previewWindow.Location.Y;
				}
				else {
					DockingWindow activeWindow = dockSite.ActiveWindow;
					dockSite.DockWindow(this.RaftingHost.Content as FrameworkElement, target, dockTarget.GetDirection());
					dockSite.ActivateWindow(activeWindow);
				}
			}
	
			dragState = null;
		}
	
		/// <overloads>Returns a <see cref="DockingWindowContainer"/> instance that hosts all children.</overloads>
		/// <summary>Returns a <see cref="DockingWindowContainer"/> instance that hosts all children.</summary>
		/// <returns>A <see cref="DockingWindowContainer"/> instance that hosts all children, or a null reference (<b>Nothing</b> in Visual Basic) if the container cannot be determined.</returns>
		private DockingWindowContainer GetSingleContainer() {
			if (this.RaftingHost != null) {
				List<DependencyObject> visualChildren = DockSite.FindVisualDescendants(this.RaftingHost, o => o is DockingWindowContainer && ((DockingWindowContainer)o).VisualItems.Length > 0, true);
				if (visualChildren.Count == 1) return visualChildren[0] as DockingWindowContainer;
			}
			return null;
		}
	
		private void RaftingHost_LayoutChanged(object sender, RoutedEventArgs e) => UpdateWindowSingleContainer();
	
		private void SingleContainer_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) => this.Title = singleContainer.Title ?? String.Empty;
	
		private void SingleContainer_PropertyChanged(object sender, PropertyChangedEventArgs e) {
			if (e.PropertyName == "Title") this.Title = singleContainer.Title ?? String.Empty;
		}
	
		internal void RefreshActivation() {
			raftingWindowHelper.RaftingWindowUnlock();
			if (IsActive) return;
			if (IsMouseOver) return;
			if (!IsVisible) return;
			raftingWindowHelper.RaftingWindowLock(this);
		}
	
		private void UpdateWindowSingleContainer() {
			if (singleContainer != null) {
				ToolWindowContainer.SetIsTitleBarAllowed(singleContainer, true);
				singleContainer.SelectionChanged -= SingleContainer_SelectionChanged;
				singleContainer.PropertyChanged -= SingleContainer_PropertyChanged;
				this.Title = String.Empty;
			}
	
			singleContainer = this.GetSingleContainer();
	
			if (singleContainer != null) {
				ToolWindowContainer.SetIsTitleBarAllowed(singleContainer, false);
				singleContainer.SelectionChanged += SingleContainer_SelectionChanged;
				singleContainer.PropertyChanged += SingleContainer_PropertyChanged;
				this.Title = singleContainer.Title ?? String.Empty;
			}
		}
	
	
		// Overrides
		
		/// <summary>Called when this window is activated.</summary>
		/// <param name="e">A <see cref="RoutedEventArgs"/> that contains event data.</param>
		protected override void OnActivated(RoutedEventArgs e) {
			base.OnActivated(e);
			RaftingWindowActivatedEvent?.Invoke(this, EventArgs.Empty);
			this.DropShadowColor = Color.FromArgb((byte)(DropShadowColor.A * 2), DropShadowColor.R, DropShadowColor.G, DropShadowColor.B);
			raftingWindowHelper.RaftingWindowUnlock();
			DockSite dockSite = this.DockSite;
			if (dockSite != null) dockSite.BringOverlayElementToFront(this);
		}
	
		/// <summary>Called when this window is closed.</summary>
		/// <param name="e">A <see cref="RoutedEventArgs"/> that contains event data.</param>
		protected override void OnClosed(RoutedEventArgs e) {
			this.Visibility = Visibility.Collapsed;
	
			DockSite dockSite = this.DockSite;
			if (dockSite != null) dockSite.RemoveOverlayElement(this);
	
			this.RaftingHost = null;
	
			this.UpdateWindowSingleContainer();
	
			base.OnClosed(e);
			RaftingWindowClosedEvent?.Invoke(this, EventArgs.Empty);
			isClosing = false;
		}
	
		/// <summary>Called when a <see cref="Window"/> is about to close.</summary>
		/// <param name="e">A <see cref="CancelRoutedEventArgs"/> object that contains event data.</param>
		protected override void OnClosing(CancelRoutedEventArgs e) {
			base.OnClosing(e);
	
			if (!e.Cancel) {
				this.isClosing = true;
				bool cancel = false;
	
				DockSite dockSite = this.DockSite;
				if (dockSite != null) {
					foreach (ToolWindow toolWindow in DockSite.FindVisualDescendants(this.RaftingHost, o => o is ToolWindow, false))
						cancel |= (!dockSite.CloseWindow(toolWindow, this.windowCloseReason, false));
				}
	
				if (cancel) {
					e.Cancel = true;
					isClosing = false;
				}
				else this.windowCloseReason = DockingWindowCloseReason.RaftingWindowClosed;
			}
			else this.windowCloseReason = DockingWindowCloseReason.RaftingWindowClosed;
		}
	
		/// <summary>Called when this <see cref="Window"/> is deactivated.</summary>
		/// <param name="e">A <see cref="RoutedEventArgs"/> that contains event data.</param>
		protected override void OnDeactivated(RoutedEventArgs e) {
			base.OnDeactivated(e);
			this.ClearValue(DropShadowColorProperty);
			if (!IsMouseOver) {
				if (IsVisible) {
					raftingWindowHelper.RaftingWindowLock(this);
				}
			}
		}
	
		/// <summary>Called when the title bar in a <see cref="WindowControl"/> is being dragged and the mouse has moved.</summary>
		/// <param name="e">A <see cref="CancelRoutedEventArgs"/> object that contains event data.</param>
		protected override void OnDragMoving(CancelRoutedEventArgs e) {
			base.OnDragMoving(e);
			DockSite.SetControlSizeForState(this, this.RenderSize, DockingWindowState.Undocked);
	
			if (this.RaftingHost != null) {
				if (DockingWindow.GetState(this.RaftingHost) == DockingWindowState.Undocked) {
					e.Cancel = true;
					IPreviewWindow previewWindow = this.DockSite.CreatePreviewWindow(this.RaftingHost);
					previewWindow.EnterMove += new EventHandler<DockingPreviewEventArgs>(this.DockingPreviewRenderer_EnterMove);
					previewWindow.Moving += new EventHandler<DockingPreviewEventArgs>(this.DockingPreviewRenderer_Moving);
					previewWindow.ExitMove += new EventHandler<DockingPreviewEventArgs>(this.DockingPreviewRenderer_ExitMove);
					previewWindow.SetupByControl(this, new ToolWindowRaftingDropTarget());
					previewWindow.StartPreview();
				}
			}
		}
	
		/// <summary>Called when both the <see cref="Window.Left"/> and <see cref="Window.Top"/> properties change.</summary>
		/// <param name="e">A <see cref="RoutedEventArgs"/> that contains event data.</param>
		protected override void OnLocationChanged(RoutedEventArgs e) {
			base.OnLocationChanged(e);
			if (RaftingWindowLocationChangedEvent != null) RaftingWindowLocationChangedEvent(this, EventArgs.Empty);
	
			Canvas.SetLeft(this, Left);
			Canvas.SetTop(this, Top);
		}
	
		/// <summary>Called when the mouse has entered this <see cref="Window"/>.</summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> object that contains event data.</param>
		protected override void OnMouseEnter(MouseEventArgs e) {
			base.OnMouseEnter(e);
			raftingWindowHelper.RaftingWindowUnlock();
		}
	
		/// <summary>Called when the mouse has left this <see cref="Window"/>.</summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> object that contains event data.</param>
		protected override void OnMouseLeave(MouseEventArgs e) {
			base.OnMouseLeave(e);
			if (!IsActive) {
				if (IsVisible) {
					raftingWindowHelper.RaftingWindowLock(this);
				}
			}
		}
	
		/// <summary>Called when this <see cref="Window"/> is opened.</summary>
		/// <param name="e">A <see cref="RoutedEventArgs"/> that contains event data.</param>
		protected override void OnOpened(RoutedEventArgs e) {
			base.OnOpened(e);
			DockSite dockSite = DockSite;
			if (dockSite != null) dockSite.AddOverlayElement(this);
			this.Visibility = Visibility.Visible;
		}
	
		/// <summary>Called when the title bar context menu is opening.</summary>
		/// <param name="e">A <see cref="ContextMenuItemRoutedEventArgs"/> that contains the event data.</param>
		protected override void OnTitleBarContextMenuOpening(ContextMenuItemRoutedEventArgs e) {
			base.OnTitleBarContextMenuOpening(e);
			e.Handled = true;
			DockSite dockSite = this.DockSite;
	
			if (dockSite != null) {
				if (IsKeyboardFocused) this.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
	
				DockingWindow dockingWindow = dockSite.ActiveWindow;
				if (dockingWindow == null && singleContainer != null && singleContainer.SelectedWindow != null)
					dockingWindow = singleContainer.SelectedWindow;
	
				// Get a list of visual children from the control
				List<DependencyObject> contextMenuTargets = DockSite.FindVisualDescendants(this.RaftingHost, o => o is ToolWindow, true);
	
				if (dockingWindow == null) return;
				if (!contextMenuTargets.Contains(dockingWindow)) return;
	
				if (dockingWindow.HasOptionsResolved)
				{
					DockingWindowContextMenuEventArgs eventArgs = new DockingWindowContextMenuEventArgs(
						dockingWindow,
						DockSite.WindowContextMenuEvent,
						this
					);
					eventArgs.ContextMenu = dockingWindow.OptionsMenu;
	
					dockSite.BuildWindowContextMenu(eventArgs, this);
	
					if (!eventArgs.Cancel && eventArgs.ContextMenu != null && eventArgs.ContextMenu.Items.Count > 0) {
						eventArgs.ContextMenu.PlacementTarget = this;
						eventArgs.ContextMenu.IsOpen = true;
					}
				}
			}
		}
	
		/// <summary>Called when the title bar is double clicked.</summary>
		/// <param name="e">A <see cref="CancelRoutedEventArgs"/> with event data.</param>
		protected override void OnTitleBarDoubleClick(CancelRoutedEventArgs e) {
			base.OnTitleBarDoubleClick(e);
			if (e.Cancel) return;
	
			DockSite dockSite = this.DockSite;
			if (dockSite != null) {
	
				if (RaftingHost != null) {
					if (this.RaftingHost.CanDock && DockingWindow.GetState(this.RaftingHost) == DockingWindowState.Undocked) {
						DockingWindow activeWindow = dockSite.ActiveWindow;
						dockSite.DockWindowInState(this.RaftingHost, DockingWindowState.Docked);
						dockSite.ActivateWindow(activeWindow);
						
						e.Cancel = true;
					}
				}
			}
		}
	
	
		// Properties
		
		/// <summary>Gets the parent <see cref="DockSite"/>.</summary>
		/// <remarks>This property is intended for internal framework use only.</remarks>
		/// <value>The parent <see cref="DockSite"/>.</value>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public DockSite DockSite => this.RaftingHost?.DockSite;
	
		/// <summary>Gets a value indicating whether the window is in the process of closing.</summary>
		/// <value><c>true</c> if the window is in the process of closing; otherwise <c>false</c>.</value>
		/// <remarks>This property is intended for internal framework use only.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool IsClosing => isClosing;
	
		/// <summary>Gets the position of the window.</summary>
		/// <value>A <see cref="Point"/> object that represents the position of the window.</value>
		/// <remarks>This property is intended for internal framework use only.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Point Location => new Point(Left, Top);
	
		/// <summary>Gets the hosted element.</summary>
		/// <remarks>This property is intended for internal framework use only.</remarks>
		/// <value>The hosted element.</value>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public RaftingHost RaftingHost
		{
			get => this.Content as RaftingHost;
			private set => this.Content = value;
		}
	
		/// <summary>Resizes the window to the specified size and updates the position of the window, if specified.</summary>
		/// <param name="position">The new position of the window.</param>
		/// <param name="size">The new size of the window.</param>
		/// <remarks>This method is intended for internal framework use only.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void Setup(Point? position, Size size) {
			if (position.HasValue) {
				Left = position.Value.X;
				Top = position.Value.Y;
			}
	
			this.Width = size.Width + 2 * SystemParameters.ResizeFrameVerticalBorderWidth;
			this.Height = size.Height + 2 * SystemParameters.ResizeFrameHorizontalBorderHeight + SystemParameters.SmallCaptionHeight;
		}

		/// <summary>Gets the container for all child items in this window.</summary>
		/// <remarks>This property is intended for internal framework use only.</remarks>
		/// <value>
		/// The <see cref="DockingWindowContainer"/> for all child items in this window, or a null reference (<b>Nothing</b> in Visual Basic) if there are multiple, or no, child items.
		/// </value>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public DockingWindowContainer SingleContainer => singleContainer;
	
		/// <summary>Moves this window so that it stays within the bounds of the parent <see cref="DockSite"/>.</summary>
		/// <remarks>This method is intended for internal framework use only.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void SnapToScreen() {
			DockSite dockSite = this.DockSite;
			if (dockSite != null) {
				
				Rect windowRect = new Rect(Left, Top, this.Width, this.Height);
				Rect layoutRect = new Rect(new Point(0, 0), dockSite.RenderSize);
	
				if (windowRect.Right > layoutRect.Right) windowRect.Offset(layoutRect.Right - windowRect.Right, 0);
				if (windowRect.Left < layoutRect.Left) windowRect.Offset(layoutRect.Left - windowRect.Left, 0);
				
				if (windowRect.Bottom > layoutRect.Bottom) windowRect.Offset(0, layoutRect.Bottom - windowRect.Bottom);
				if (windowRect.Top < layoutRect.Top) windowRect.Offset(0, layoutRect.Top - windowRect.Top);
				
				if (Left != windowRect.Left) Left = windowRect.Left;
				if (Top != windowRect.Top) Top = windowRect.Top;
			}
		}
	
		/// <summary>Returns a <see cref="String"/> that represents the current <see cref="Object"/>.</summary>
		/// <returns>A <see cref="String"/> that represents the current <see cref="Object"/>.</returns>
		public override string ToString() {
			return String.Format(
				CultureInfo.CurrentCulture,
				"{0} ({1})",
				this.GetType().Name,
				this.Title
				);
		}

		Size IRaftingWindow.DesiredSize => this.DesiredSize;
	
		bool IRaftingWindow.IsVisible => this.IsVisible;

		Visibility IRaftingWindow.Visibility {
			get => this.Visibility;
			set => this.Visibility = value;
		}

		private class DragState {
			public DockTargetBase Origin;
		}
	}
}
