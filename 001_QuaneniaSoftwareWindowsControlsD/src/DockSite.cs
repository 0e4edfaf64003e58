using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>Represents a site to which <b>DockingWindow</b>'s can be docked, either as document or tool windows.</summary>
	[SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
	public partial class DockSite : Control, IDockTarget {
		
		internal const int DefaultAutoHideDuration = 250;
		internal const int MaximumAutoHideDuration = 500;
		internal const int DefaultAutoHideDelay = 200;
		internal const SlideAnimations DefaultAutoHideAnimations = SlideAnimations.Slide | SlideAnimations.Fade;
		internal const double DefaultDockedSize = 42;

		private DockingWindowCollection dockingWindows;
		private ReadOnlyDockingWindowCollection allDockingWindows;
		private Canvas overlayCanvas;
		private QuaneniaSoftware.Products.QuaneniaLicenseToken licenseToken;

		private void InitializeCollections() {
			this.dockingWindows = new DockingWindowCollection();
			this.dockingWindows.CollectionChanged += new NotifyCollectionChangedEventHandler(this.OnDockingWindowsChanged);
			this.allDockingWindows = new ReadOnlyDockingWindowCollection(this.dockingWindows);
		}

		internal bool ActivateWindow(DockingWindow window) {
			return this.ActivateWindow(window, true);
		}
		internal bool ActivateWindow(DockingWindow window, bool focus) {
			Window hostWindow = default(Window);
			DockingWindowState state = default(DockingWindowState);
			if (((window != null)
						&& window.IsOpen)) {
				if ((!(BrowserInteropHelper.IsBrowserHosted))) {
					hostWindow = Window.GetWindow(window);
					if (((hostWindow != null)
								&& (!(hostWindow.IsActive)))) {
						hostWindow.Activate();
					}
				}
				state = DockingWindow.GetState(window);
				switch (state) {
					case DockingWindowState.Docked:
					case DockingWindowState.Undocked:
					case DockingWindowState.Floating:
						window.IsSelected = true;
						if (focus) {
							if ((window.ParentContainer != null)) {
								return window.ParentContainer.FocusSelectedWindow();
							}
							return false;
						}
						else {
							return true;
						}
					case DockingWindowState.Document:
						if ((this.mdiContainer != null)) {
							return this.mdiContainer.Activate(window, focus);
						}
						return false;
					case DockingWindowState.AutoHide:
						return AutoHideHost.Activate(window as ToolWindow, focus);
					default:
						if (focus) {
							return window.FocusContent();
						}
						return true;
				}
			}
			return false;
		}

		private void ClearLastActiveWindows() {
			if (((this.LastActiveDocument != null)
						&& (!(this.LastActiveDocument.IsOpen)))) {
				this.LastActiveDocument = null;
			}
			if (((this.LastActiveToolWindow != null)
						&& (!(this.LastActiveToolWindow.IsOpen)))) {
				this.LastActiveToolWindow = null;
			}
			if (((this.ActiveWindow != null)
						&& ((!(this.ActiveWindow.IsOpen))
							|| (!(this.ActiveWindow.IsFocusWithin))))) {
				this.ActiveWindow = null;
			}
		}

		internal bool CloseWindow(DockingWindow window, DockingWindowCloseReason reason, bool force) {
			DockingWindowEventArgs eventArgs = default(DockingWindowEventArgs);
			DocumentWindow document = default(DocumentWindow);
			DockingWindowState state = default(DockingWindowState);
			if (((window != null)
						&& window.IsOpen)) {
					
				// Raise WindowClosing event
				eventArgs = new DockingWindowEventArgs(window, WindowClosingEvent, this);
				this.RaiseEvent(eventArgs);
				if (force
							|| (!(eventArgs.Cancel))) {
					
					state = DockingWindow.GetState(window);
					
					// Handle getting the next window to select
					switch (state) {
						case DockingWindowState.Document:
							if ((this.mdiContainer != null)) {
								this.mdiContainer.SelectNextDocument(window);
							}
							this.ApplyLayoutChange(window);
							break;
						case DockingWindowState.AutoHide:
							this.ApplyLayoutChange(window);
							this.ActivatePrimaryDocument();
							break;
						default:
							if (window.IsSelected
									&& (window.ParentContainer.SelectNextWindow() == null)
									&& (window.ParentContainer.SelectPreviousWindow() == null)) {
								this.ActivatePrimaryDocument();
							}
							this.ApplyLayoutChange(window);
							break;
					}
					
					// Raise WindowClosed event
					window.LastCloseReason = reason;
					this.RaiseEvent(new DockingWindowEventArgs(window, WindowClosedEvent, this));

					// Check to see if document windows should be destroyed when closed
					if (this.AreDocumentWindowsDestroyedOnClose) {
						document = (window as DocumentWindow);
						if ((document != null)) {
							this.RemoveWindowFromCollections(document);
						}
					}
					return true;       
				}
			}
			return false;
		}

		internal bool CloseContainerWindows(DockingWindowContainer container, DockingWindowCloseReason reason, bool force) {
			bool result = true;
			foreach (DockingWindow item in container.VisualItems) {
				result &= this.CloseWindow(item, reason, force);
			}
			return result;
		}

		private void CloseRaftingWindow(RaftingHost host) {
			IRaftingWindow current = host.RaftingWindow;
			if ((!(this.FindRaftingWindows(host, true)))
						&& (current != null)
						&& (!(current.IsClosing))) {
				current.Close(DockingWindowCloseReason.RaftingWindowClosed);
			}
		}

		private void OnDockingWindowsChanged(object sender, NotifyCollectionChangedEventArgs e) {
			this.ClearDockingWindows();
		}

		internal void OpenWindow(DockingWindow window, bool activate) {
			DockingWindow current = default(DockingWindow);
			DockingWindowEventArgs eventArgs;
			if (((window != null)
						&& (!(window.IsOpen)))) {
				eventArgs = new DockingWindowEventArgs(window, WindowOpeningEvent, this);
				this.RaiseEvent(eventArgs);
				if (eventArgs.Cancel) {
					return;
				}
				current = this.ActiveWindow;
				this.DockWindow(window);
				this.RaiseEvent(new DockingWindowEventArgs(window, WindowOpenedEvent, this));
				if (activate) {
					this.ActivateWindow(window);
				}
				else if ((current != null)) {
					this.ActivateWindow(current);
				}
			}
		}

		internal void RebuildWindowList() {
			this.dockingWindows.BeginUpdate();
			try {
				this.dockingWindows.Clear();
				if ((this.workspace != null)) {
					this.dockingWindows.AddRange(this.workspace.GetDockingWindows());
				}
			}
			finally {
				this.dockingWindows.EndUpdate();
			}
		}

		/// <summary>Gets a <see cref="ReadOnlyDockingWindowCollection"/> that represents document for the relevant <see cref="DockSite"/>.</summary>
		public ReadOnlyDockingWindowCollection Documents {
			get {
				return this.allDockingWindows;
			}
		}
		
		/// <summary>Gets whether documents open in the <see cref="DockSite"/>.</summary>
		public bool HasDocuments {
			get {
				return (allDockingWindows.Count > 0);
			}
		}

		/// <summary>Gets whether the <see cref="DockSite"/> may focus content if it is activated.</summary>
		public bool HasFocusableWorkspaceContent {
			get {
				if ((workspace != null)) {
					IInputElement element = workspace.Content as UIElement;
					if (((element != null)
								&& element.Focusable)) {
						return true;
					}
				}
				return (this.HasDocuments);
			}
		}

		/// <summary>Activates the active <b>DockingWindow</b>, or else the last active document or tool window, or else the primary document.</summary>
		/// <returns><c>true</c> if activation succeeded; otherwise, <c>false</c>.</returns>
		public bool Reactivate() {
			if ((this.ActiveWindow != null)) {
				return this.ActivateWindow(this.ActiveWindow);
			}
			else if ((this.LastActiveDocument != null)) {
				return this.ActivateWindow(this.LastActiveDocument);
			}
			else if ((this.LastActiveToolWindow != null)) {
				return this.ActivateWindow(this.LastActiveToolWindow);
			}
			return ActivatePrimaryDocument();
		}

		private void CreateOverlayCanvas() {
			this.overlayCanvas = new Canvas();
			this.AddVisualChild(this.overlayCanvas);
			this.AddLogicalChild(this.overlayCanvas);
		}

		internal void AddOverlayElement(UIElement element) {
			if (element is QuaneniaSoftware.Windows.Controls.Docking.Preview.IPreviewWindow) {
				Canvas.SetZIndex(element, int.MaxValue);
			}
			if (!(this.overlayCanvas.Children.Contains(element))) {
				this.overlayCanvas.Children.Add(element);
			}
		}
		internal void BringOverlayElementToFront(UIElement element) {
			int maxZIndex = 0;
			foreach (UIElement child in this.overlayCanvas.Children) {
				if ((child is IRaftingWindow)) {
					maxZIndex = Math.Max(maxZIndex, Canvas.GetZIndex(child));
				}
			}
			Canvas.SetZIndex(element, (maxZIndex + 1));
		}
		internal void RemoveOverlayElement(UIElement element) {
			if (this.overlayCanvas.Children.Contains(element)) {
				this.overlayCanvas.Children.Remove(element);
			}
		}

		/// <summary>When implemented in a derived class, returns class-specific arrangement overrides for a <see cref="T:System.Windows.FrameworkElement"></see> derived class.</summary>
		/// <param name="finalSize">The final area within the parent that this object should use to arrange itself and its children.</param>
		/// <returns>The actual size that is used after the element is arranged in layout.</returns>
		protected override Size ArrangeOverride(Size finalSize) {
			this.overlayCanvas.Arrange(new Rect(new Point(), finalSize));
			return base.ArrangeOverride(finalSize);
		}
		
		/// <summary>Overrides <see cref="M:System.Windows.Media.Visual.GetVisualChild(System.Int32)"/>, and returns a child at the specified index from a collection of child elements.</summary>
		/// <param name="index">The zero-based index of the requested child element in the collection.</param>
		/// <returns>The child element at the specified index value.</returns>
		protected override Visual GetVisualChild(int index) {
			if ((index < base.VisualChildrenCount)) {
				return base.GetVisualChild(index);
			}
			return this.overlayCanvas;
		}

		/// <summary>When overridden in a derived class, returns <see cref="P:System.Windows.Media.VisualCollection.Count"></see>, that represents the number of visual child elements in this <see cref="T:System.Windows.Media.Visual"></see>.</summary>
		/// <returns>The number of visual child elements for this element.</returns>
		protected override int VisualChildrenCount {
			get {
				return (base.VisualChildrenCount + 1);
			}
		}

		/// <summary>Provides the derived class an opportunity to measure and return a size for the control to use prior to arranging it during the <see cref="M:System.Windows.UIElement.Arrange(System.Windows.Rect)"></see> pass.</summary>
		/// <param name="constraint">A size to constrain the <see cref="T:System.Windows.Controls.Control"></see> to during measure.</param>
		/// <returns>The computed desired size.</returns>
		protected override Size MeasureOverride(Size constraint) {
			this.overlayCanvas.Measure(constraint);
			return base.MeasureOverride(constraint);
		}

		#region Events

		/// <summary>Occurs after a <see cref="DockingWindow"/> has been activated.</summary>
		[Description("Occurs after a DockingWindow has been activated.")]
		public event EventHandler<DockingWindowEventArgs> WindowActivated {
			add { this.AddHandler(DockSite.WindowActivatedEvent, value); }
			remove { this.RemoveHandler(DockSite.WindowActivatedEvent, value); }
		}

		/// <summary>Occurs after a <see cref="DockingWindow"/> has been closed.</summary>
		[Description("Occurs after a DockingWindow has been closed.")]
		public event EventHandler<DockingWindowEventArgs> WindowClosed {
			add { this.AddHandler(DockSite.WindowClosedEvent, value); }
			remove { this.RemoveHandler(DockSite.WindowClosedEvent, value); }
		}

		/// <summary>Occurs before a <see cref="DockingWindow"/> is closed, allowing for cancellation of the close.</summary>
		[Description("Occurs before a DockingWindow is closed, allowing for cancellation of the close.")]
		public event EventHandler<DockingWindowEventArgs> WindowClosing {
			add { this.AddHandler(DockSite.WindowClosingEvent, value); }
			remove { this.RemoveHandler(DockSite.WindowClosingEvent, value); }
		}

		/// <summary>Occurs when a <see cref="DockingWindow"/> needs a context menu displayed, allowing for customization before it is displayed.</summary>
		[Description("Occurs when a DockingWindow needs a context menu displayed, allowing for customization before it is displayed.")]
		public event EventHandler<DockingWindowContextMenuEventArgs> WindowContextMenu {
			add { this.AddHandler(DockSite.WindowContextMenuEvent, value); }
			remove { this.RemoveHandler(DockSite.WindowContextMenuEvent, value); }
		}

		/// <summary>Occurs after a <see cref="DockingWindow"/> has been deactivated.</summary>
		[Description("Occurs after a DockingWindow has been deactivated.")]
		public event EventHandler<DockingWindowEventArgs> WindowDeactivated {
			add { this.AddHandler(DockSite.WindowDeactivatedEvent, value); }
			remove { this.RemoveHandler(DockSite.WindowDeactivatedEvent, value); }
		}

		/// <summary>Occurs after a <see cref="DockingWindow"/> has been dragged by the end user.</summary>
		[Description("Occurs after a DockingWindow has been dragged by the end user.")]
		public event RoutedEventHandler WindowDragged {
			add { this.AddHandler(DockSite.WindowDraggedEvent, value); }
			remove { this.RemoveHandler(DockSite.WindowDraggedEvent, value); }
		}

		/// <summary>Occurs before a <see cref="DockingWindow"/> is dragged by the end user.</summary>
		[Description("Occurs before a DockingWindow is dragged by the end user.")]
		public event RoutedEventHandler WindowDragging {
			add { this.AddHandler(DockSite.WindowDraggingEvent, value); }
			remove { this.RemoveHandler(DockSite.WindowDraggingEvent, value); }
		}

		/// <summary>Occurs after a <see cref="DockingWindow"/> has been opened.</summary>
		[Description("Occurs after a DockingWindow has been opened.")]
		public event EventHandler<DockingWindowEventArgs> WindowOpened {
			add { this.AddHandler(DockSite.WindowOpenedEvent, value); }
			remove { this.RemoveHandler(DockSite.WindowOpenedEvent, value); }
		}

		/// <summary>
		/// Occurs before a <see cref="DockingWindow"/> is opened.
		/// </summary>
		[Description("Occurs before a DockingWindow is opened.")]
		public event EventHandler<DockingWindowEventArgs> WindowOpening {
			add { this.AddHandler(WindowOpeningEvent, value); }
			remove { this.RemoveHandler(WindowOpeningEvent, value); }
		}
		#endregion


		private UIElement activeElement;
		private Direction dockDirection;
		private DependencyObject crossTarget;
		private DockHost guidedDockHost;
		private DockingWindowCollection mruDockingWindows;
		private global::IMdiHost mdiContainer;
		private Workspace workspace;
		private DocumentWindowCollection documentWindows;
		private ToolWindowCollection toolWindows;
		private static Predicate<DependencyObject> DockHostFilter;
		private static Predicate<DependencyObject> AutoHideHostFilter;
		private static Predicate<DependencyObject> DockSiteFilter;
		private static Predicate<DependencyObject> RaftingWindowFilter;
		private static Predicate<DependencyObject> PreviewWindowFilter;
		private static Predicate<DependencyObject> DocumentWindowFilter;
		private static Predicate<DependencyObject> ToolWindowFilter;
		private static Predicate<DependencyObject> CanDockFilter;
		private static Predicate<DependencyObject> FloatingWindowFilter;
		private static Predicate<DependencyObject> AutoHidePopupFilter;
		private static Predicate<DependencyObject> MdiContainerFilter;
		private static Predicate<DependencyObject> DockingWindowFilter;
		private static Predicate<DependencyObject> DockingWindowContainerFilter;
	}
}
