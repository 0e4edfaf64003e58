#define CODE_ANALYSIS

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using QuaneniaSoftware.Products.Docking;


namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {
	/// <summary>
	/// Represents a container for <see cref="AutoHideTabItem"/> objects that are automatically shown and hidden depending on user interaction.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class AutoHideHost : ContentControl {

		internal static readonly RoutedEvent LayoutChangedEvent;

		private static readonly DependencyPropertyKey ActiveTabItemPropertyKey;
		internal static readonly DependencyPropertyKey AutoHideHostPropertyKey;
		private static readonly DependencyPropertyKey PopupPropertyKey;

		/// <summary>Identifies the <c>ActiveTabItem</c> dependency property.</summary>
		public static readonly DependencyProperty ActiveTabItemProperty;

		/// <summary>Identifies the <see cref="AutoHideHost"/> dependency property.</summary>
		public static readonly DependencyProperty AutoHideHostProperty;

		/// <summary>Identifies the <see cref="Popup"/> dependency property.</summary>
		public static readonly DependencyProperty PopupProperty;

		/// <summary>
		/// Occurs when the layout of the items have changed.
		/// </summary>
		[Description("Occurs when the layout of the items have changed.")]
		internal event RoutedEventHandler LayoutChanged {
			add { AddHandler(LayoutChangedEvent, value); }
			remove {RemoveHandler(LayoutChangedEvent, value); }
		}

		/// <summary>
		/// Static constructor.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static AutoHideHost() {
			LayoutChangedEvent = EventManager.RegisterRoutedEvent("LayoutChanged", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(AutoHideHost));
			ActiveTabItemPropertyKey = DependencyProperty.RegisterReadOnly("ActiveTabItem", typeof(AutoHideTabItem), typeof(AutoHideHost), new FrameworkPropertyMetadata(null));
			AutoHideHostPropertyKey = DependencyProperty.RegisterAttachedReadOnly("AutoHideHost", typeof(AutoHideHost), typeof(AutoHideHost), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
			PopupPropertyKey = DependencyProperty.RegisterReadOnly("Popup", typeof(AutoHidePopup), typeof(AutoHideHost), new FrameworkPropertyMetadata(null));

			ActiveTabItemProperty = ActiveTabItemPropertyKey.DependencyProperty;
			AutoHideHostProperty = AutoHideHostPropertyKey.DependencyProperty;
			PopupProperty = PopupPropertyKey.DependencyProperty;

            DefaultStyleKeyProperty.OverrideMetadata(typeof(AutoHideHost), new FrameworkPropertyMetadata(typeof(AutoHideHost)));
            FocusableProperty.OverrideMetadata(typeof(AutoHideHost), new FrameworkPropertyMetadata(false));

			EventManager.RegisterClassHandler(typeof(AutoHideHost), AutoHideTabStrip.ActivateTabItemEvent, new EventHandler<ActivateTabItemEventArgs>(OnActivateTabItemEvent));
			EventManager.RegisterClassHandler(typeof(AutoHideHost), AutoHideTabItem.TabItemMouseEnterEvent, new EventHandler<AutoHideTabItemEventArgs>(OnAutoHideTabItemMouseEnterEvent));
			EventManager.RegisterClassHandler(typeof(AutoHideHost), AutoHideTabItem.TabItemMouseLeaveEvent, new EventHandler<AutoHideTabItemEventArgs>(OnAutoHideTabItemMouseLeaveEvent));
			CommandManager.RegisterClassCommandBinding(typeof(AutoHideHost), new CommandBinding(DockingCommands.ActivatePrimaryDocument, OnActivateDocumentExecuted, OnActivateDocumentCanExecute));
			CommandManager.RegisterClassCommandBinding(typeof(AutoHideHost), new CommandBinding(DockingCommands.ClosePrimaryDocument, OnClosePrimaryDocumentExecuted, OnClosePrimaryDocumentCanExecute));

			CommandManager.RegisterClassInputBinding(typeof(AutoHideHost), new InputBinding(DockingCommands.ActivatePrimaryDocument, new KeyGesture(Key.Escape)));
			CommandManager.RegisterClassInputBinding(typeof(AutoHideHost), new InputBinding(DockingCommands.ClosePrimaryDocument, new KeyGesture(Key.F4, ModifierKeys.Control)));
		}

		private DispatcherTimer closeTimer;
		private ToolWindow activeTab = null;
		private ToolWindowContainerCollection bottomContainers = new ToolWindowContainerCollection();
		private ToolWindowContainerCollection leftContainers = new ToolWindowContainerCollection();
		private ToolWindowContainerCollection rightContainers = new ToolWindowContainerCollection();
		private ToolWindowContainerCollection topContainers = new ToolWindowContainerCollection();

		/// <summary>
		/// Initializes a new instance of the <see cref="AutoHideHost"/> class.
		/// </summary>
		public AutoHideHost() {
			this.Popup = new AutoHidePopup();
			this.Popup.PopupMouseEnter += new EventHandler<RoutedEventArgs>(OnPopupMouseEnter);
			this.Popup.PopupMouseLeave += new EventHandler<RoutedEventArgs>(OnPopupMouseLeave);

			((ObservableCollection<ToolWindowContainer>)this.bottomContainers).CollectionChanged += new NotifyCollectionChangedEventHandler(this.OnItemsChanged);
			((ObservableCollection<ToolWindowContainer>)this.leftContainers).CollectionChanged += new NotifyCollectionChangedEventHandler(this.OnItemsChanged);
			((ObservableCollection<ToolWindowContainer>)this.rightContainers).CollectionChanged += new NotifyCollectionChangedEventHandler(this.OnItemsChanged);
			((ObservableCollection<ToolWindowContainer>)this.topContainers).CollectionChanged += new NotifyCollectionChangedEventHandler(this.OnItemsChanged);

			// Setup the timer
			this.closeTimer = new DispatcherTimer();
			this.closeTimer.Tick += new EventHandler(this.OnCloseTimerTick);

			DockingWindow.SetIsContained(this, true);
			DockingWindow.SetState(this, DockingWindowState.AutoHide);
		}

		/// <summary>
		/// Activates the specified tab.
		/// </summary>
		/// <param name="toolWindow">The <see cref="ToolWindow"/> to activate.</param>
		/// <param name="focus">Whether to immediately focus the tab.</param>
		/// <param name="animation">The animation to use when opening the tab.</param>
		/// <returns>
		/// <c>true</c> if the tab was successfully activated; otherwise false.
		/// </returns>
		private bool ActivateInternal(ToolWindow toolWindow, bool focus, SlideAnimations animation) {
			this.closeTimer.Stop();

			if (this.activeTab != toolWindow) {
				if (this.activeTab != null) {
					var oldContainer = this.ActiveToolWindowContainer;
					if ((oldContainer != null) && (oldContainer.IsKeyboardFocusWithin)) {
						this.Popup.CloseImmediately();
						focus = true;
					}
				}

				this.activeTab = toolWindow;

				if (this.activeTab != null) {
					var newContainer = this.ActiveToolWindowContainer;
					if (newContainer != null) {
						var dock = this.GetDock(this.activeTab);
						var controlSize = DockSite.GetControlSize(this.activeTab);
						var size = (dock == Dock.Left) || (dock == Dock.Right) ? controlSize.Width : controlSize.Height;

						// Setup the tab
						this.activeTab.IsSelected = true;
						DockSite.SetControlSize(this.activeTab, controlSize);

						this.Popup.Show(newContainer, dock, size, animation);
					}
				}
			}

			if (focus) {
				var container = this.ActiveToolWindowContainer;
				if (container != null) {
					container.TryFocusSelection(true);
				}
			}

			return true;
		}

		private ToolWindowContainer ActiveToolWindowContainer {
			get {
				var container = this.activeTab;
				if (container != null) return container.ParentContainer as ToolWindowContainer;
				return null;
			}
		}

		private static void AddVisibleItemsInContainer(IList<ToolWindow> visibleItems, ToolWindowContainerCollection containers) {
			foreach (var container in containers) {
				foreach (var item in container.VisualItems) {
					visibleItems.Add((ToolWindow)item);
				}
			}
		}

		/// <summary>
		/// Gets the actual bounds of the content area.
		/// </summary>
		/// <value>The bounds of the content area.</value>
		internal Rect ContentAreaBounds {
			get {
				var contentAreaControl = this.GetTemplateChild("PART_ContentArea") as UIElement;
				if (contentAreaControl != null) {
					return contentAreaControl.TransformToAncestor(this).TransformBounds(new Rect(new Point(), contentAreaControl.RenderSize));
                }
                return new Rect();
            }
		}

		/// <summary>
		/// Gets the default close animation.
		/// </summary>
		/// <value>The default close animation.</value>
		private SlideAnimations DefaultCloseAnimation {
			get {
				var dockSite = this.DockSite;
				if (dockSite != null) return dockSite.AutoHidePopupCloseAnimation;
				return SlideAnimations.Slide | SlideAnimations.Fade;
			}
		}

		/// <summary>
		/// Gets the default open animation.
		/// </summary>
		/// <value>The default open animation.</value>
		private SlideAnimations DefaultOpenAnimation {
			get {
				var dockSite = this.DockSite;
				if (dockSite != null) return dockSite.AutoHidePopupOpenAnimation;
				return SlideAnimations.Slide | SlideAnimations.Fade;
			}
		}

		/// <summary>
		/// Gets the container holding the item having the specified ID.
		/// </summary>
		/// <param name="id">The ID of the item to retrieve.</param>
		/// <param name="dock">The relevant <see cref="Dock"/>.</param>
		/// <returns>
		/// A <see cref="ToolWindowContainer"/> or <c>null</c> if an item having the specified ID does not exist.
		/// </returns>
		internal ToolWindowContainer FindContainer(Guid id, Dock dock) {
			var containers = this.GetContainers(dock);

			ToolWindowContainer foundContainer = null;
			foreach (ToolWindowContainer container in containers) {
				if (container.FindWindowByUniqueId(id) != null) {
					foundContainer = container;
					break;
				}
			}

			return foundContainer;
		}

		/// <summary>
		/// Gets the collection of tab item container associated with the specified element.
		/// </summary>
		/// <value>A <see cref="ToolWindowContainerCollection"/>.</value>
		internal ToolWindowContainerCollection GetContainers(DependencyObject control) {
			return this.GetContainers(this.GetDock(control));
		}

		/// <summary>
		/// Gets the collection of tab item container for the specified <see cref="Dock"/>.
		/// </summary>
		/// <value>A <see cref="ToolWindowContainerCollection"/>.</value>
		internal ToolWindowContainerCollection GetContainers(Dock dock) {
			switch (dock) {
				case Dock.Left:
					return this.LeftContainers;
				case Dock.Top:
					return this.TopContainers;
				case Dock.Right:
					return this.RightContainers;
				default:
					return this.BottomContainers;
			}
		}

		/// <summary>
		/// Determines whether the activate primary document command can execute.
		/// </summary>
		/// <param name="sender">The command source.</param>
		/// <param name="e">The event arguments.</param>
		private static void OnActivateDocumentCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			var host = sender as AutoHideHost;
			var dockSite = host.DockSite;
			if (dockSite != null) {
				e.CanExecute = dockSite.HasFocusableWorkspaceContent;
				e.Handled = true;
			}
		}

		/// <summary>
		/// Executes the activate primary document command.
		/// </summary>
		/// <param name="sender">The command source.</param>
		/// <param name="e">The event arguments.</param>
		private static void OnActivateDocumentExecuted(object sender, ExecutedRoutedEventArgs e) {
			var host = sender as AutoHideHost;
			var dockSite = host.DockSite;
			if (dockSite != null) {
				e.Handled = true;
				if (dockSite.ActivatePrimaryDocument()) host.Deactivate();
			}
		}

		/// <summary>
		/// Called when items in the collection have changed.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">A <see cref="NotifyCollectionChangedEventArgs"/> that contains the event data.</param>
		private void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e) {
			if ((e.Action == NotifyCollectionChangedAction.Reset) && (!DesignerProperties.GetIsInDesignMode(this))) {
				throw new InvalidOperationException(SR.GetString(SRName.ExDockSiteAutoHideItemCollectionReset));
			}

			if ((e.Action == NotifyCollectionChangedAction.Add) || (e.Action == NotifyCollectionChangedAction.Remove) || (e.Action == NotifyCollectionChangedAction.Replace)) {
				if (e.OldItems != null) {
					foreach (DockingWindowContainer container in e.OldItems) {
						this.RemoveLogicalChild(container);
						container.ClearValue(AutoHideHost.AutoHideHostPropertyKey);
						container.ItemsChanged -= new NotifyCollectionChangedEventHandler(this.OnItemContainerItemsChanged);
					}
				}
				if (e.NewItems != null) {
					foreach (DockingWindowContainer container in e.NewItems) {
						this.AddLogicalChild(container);
						AutoHideHost.SetAutoHideHost(container, this);
						container.ItemsChanged += new NotifyCollectionChangedEventHandler(this.OnItemContainerItemsChanged);
					}
				}
			}

			this.CloseStalePopup();
		}

		/// <summary>
		/// Called when items in the collection have changed.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">A <see cref="NotifyCollectionChangedEventArgs"/> that contains the event data.</param>
		private void OnItemContainerItemsChanged(object sender, NotifyCollectionChangedEventArgs e) {
			this.CloseStalePopup();
		}

		/// <summary>
		/// Called when the mouse enters a tab item.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">A <see cref="AutoHideTabItemEventArgs"/> that contains the event data.</param>
		private static void OnAutoHideTabItemMouseEnterEvent(object sender, AutoHideTabItemEventArgs e) {
			var host = (AutoHideHost)sender;
			host.closeTimer.Stop();
			e.Handled = true;
		}

		/// <summary>
		/// Called when the mouse leaves a tab item.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">A <see cref="AutoHideTabItemEventArgs"/> that contains the event data.</param>
		private static void OnAutoHideTabItemMouseLeaveEvent(object sender, AutoHideTabItemEventArgs e) {
			var host = (AutoHideHost)sender;
			host.OnSelectionLost();
			e.Handled = true;
		}

		/// <summary>
		/// Called when the mouse enters the popup.
		/// </summary>
		/// <param name="sender">The sender of this event.</param>
		/// <param name="e">Event arguments.</param>
		private void OnPopupMouseEnter(object sender, RoutedEventArgs e) {
			this.closeTimer.Stop();
			e.Handled = true;
		}

		/// <summary>
		/// Called when the mouse leaves the popup.
		/// </summary>
		/// <param name="sender">The sender of this event.</param>
		/// <param name="e">Event arguments.</param>
		private void OnPopupMouseLeave(object sender, RoutedEventArgs e) {
			this.OnSelectionLost();
			e.Handled = true;
		}

		/// <summary>
		/// Determines whether the close primary document command can execute.
		/// </summary>
		/// <param name="sender">The command source.</param>
		/// <param name="e">The event arguments.</param>
		private static void OnClosePrimaryDocumentCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			var host = sender as AutoHideHost;
			var dockSite = host.DockSite;
			if (dockSite != null) {
				e.CanExecute = dockSite.HasDocuments;
				e.Handled = true;
			}
		}

		/// <summary>
		/// Executes the close primary document command.
		/// </summary>
		/// <param name="sender">The command source.</param>
		/// <param name="e">The event arguments.</param>
		private static void OnClosePrimaryDocumentExecuted(object sender, ExecutedRoutedEventArgs e) {
			var host = sender as AutoHideHost;
			var dockSite = host.DockSite;
			if (dockSite != null) dockSite.ClosePrimaryDocument();
			e.Handled = true;
		}

		/// <summary>
		/// Called when the timer ticks.
		/// </summary>
		/// <param name="sender">The sender of this event.</param>
		/// <param name="e">A <see cref="EventArgs"/> that contains the event data.</param>
		private void OnCloseTimerTick(object sender, EventArgs e) {
			var activeTabItem = this.ActiveToolWindowContainer;

			// If the title bar is showing the close button, don't collapse yet
			if ((activeTabItem != null) && (TitleBarButton.GetIsActive(activeTabItem))) return;

			this.Deactivate();
		}

		/// <summary>
		/// Called when a tab item is activated.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">A <see cref="ActivateTabItemEventArgs"/> that contains the event data.</param>
		private static void OnActivateTabItemEvent(object sender, ActivateTabItemEventArgs e) {
			var host = (AutoHideHost)sender;
			var toolWindow = e.Window as ToolWindow;
			if (toolWindow != null) {
				host.Activate(toolWindow, e.Focus, host.DefaultOpenAnimation);
			}
			e.Handled = true;
		}

		/// <summary>
		/// Gets the period of time that the popup is open before it closes.
		/// </summary>
		/// <value>The period of time that the popup is open before it closes.</value>
		private Duration PopupCloseDelay {
			get {
                var ownerDockSite = this.DockSite;
                if (ownerDockSite != null) {
                    return ownerDockSite.AutoHidePopupCloseDelay;
                }
                return new Duration(TimeSpan.FromMilliseconds(500));
			}
		}

		/// <summary>
		/// Called when selection loss is determined.
		/// </summary>
		private void OnSelectionLost() {
			// Start a timer to close
			this.closeTimer.Interval = this.PopupCloseDelay.TimeSpan;
			this.closeTimer.Start();
		}

		/// <summary>
		/// Immediately closes the popup if it no longer displays the active container.
		/// </summary>
		private void CloseStalePopup() {
            if (this.Popup.ChildDockingWindowContainer != this.ActiveToolWindowContainer) {
                this.Popup.CloseImmediately();
                // The active tab has left its container: a later click on it opens the popup again
                this.activeTab = null;
            }
		}

		/// <summary>
		/// Activates the specified tab.
		/// </summary>
		/// <param name="toolWindow">The <see cref="ToolWindow"/> to activate.</param>
		/// <param name="focus">Whether to immediately focus the tab.</param>
		/// <returns>
		/// <c>true</c> if the tab was successfully activated; otherwise false.
		/// </returns>
		public bool Activate(ToolWindow toolWindow, bool focus) {
			return this.Activate(toolWindow, focus, this.DefaultOpenAnimation);
		}

		/// <summary>
		/// Activates the specified tab using the specified animation.
		/// </summary>
		/// <param name="toolWindow">The <see cref="ToolWindow"/> to activate.</param>
		/// <param name="focus">Whether to immediately focus the tab.</param>
		/// <param name="animation">The animation to use when opening the tab.</param>
		/// <returns>
		/// <c>true</c> if the tab was successfully activated; otherwise false.
		/// </returns>
		public bool Activate(ToolWindow toolWindow, bool focus, SlideAnimations animation) {
			return this.ActivateInternal(toolWindow, focus, animation);
		}

		/// <summary>
		/// Gets the <see cref="AutoHideHost"/> hosting the specified element.
		/// </summary>
		/// <param name="obj">A <see cref="DependencyObject"/>.</param>
		/// <returns>The <see cref="AutoHideHost"/> in the object tree of the specified <see cref="DependencyObject"/>.</returns>
		public static AutoHideHost GetAutoHideHost(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (AutoHideHost)obj.GetValue(AutoHideHost.AutoHideHostProperty);
		}

		/// <summary>
		/// Sets the <see cref="AutoHideHost"/> hosting the specified element.
		/// </summary>
		/// <param name="element">A <see cref="DependencyObject"/>.</param>
		/// <param name="autoHideHost">A <see cref="AutoHideHost"/>.</param>
		private static void SetAutoHideHost(DependencyObject element, AutoHideHost autoHideHost) {
			if (element == null) throw new ArgumentNullException("element");
			element.SetValue(AutoHideHost.AutoHideHostPropertyKey, autoHideHost);
		}

		/// <summary>
		/// Gets a <see cref="ToolWindowContainerCollection"/> containing the containers on the bottom of the host.
		/// </summary>
		/// <value>A <see cref="ToolWindowContainerCollection"/>.</value>
		public ToolWindowContainerCollection BottomContainers {
			get { return this.bottomContainers; }
		}

        /// <summary>
        /// Clears the active tab and quickly hides the popup within the host.
        /// </summary>
        /// <returns><c>true</c> if the popup was successfully closed; otherwise <c>false</c>.</returns>
        public bool Deactivate() {
            var container = this.ActiveToolWindowContainer;
            if (container != null) {
                if (container.IsKeyboardFocusWithin) return false;
                if (!DockingUtilities.IsWindowActive(this)) return false;
            }

            this.closeTimer.Stop();

            container = this.ActiveToolWindowContainer;
            if (container != null) {
                if (container.IsKeyboardFocusWithin) return false;
                this.Popup.Close(this.DefaultCloseAnimation);
                this.activeTab = null;
            }
            return true;
		}

		/// <summary>
		/// Gets the <see cref="DockSite"/> to which this <see cref="AutoHideHost"/> is associated.
		/// </summary>
		/// <value>A <see cref="DockSite"/>.</value>
		public DockSite DockSite {
			get { return DockSite.GetDockSite(this); }
			internal set { DockSite.SetDockSite(this, value); }
		}

		/// <summary>
		/// Gets the dock for the specified control in this host.
		/// </summary>
		/// <param name="control">The control.</param>
		/// <returns>A <see cref="Dock"/> value.</returns>
		public Dock GetDock(DependencyObject control) {
			Dock dock = Dock.Left;
			if (this.TryGetDock(control, out dock)) return dock;
			throw new ArgumentException(SR.GetString(SRName.ExAutoHideHostControlNotFound));
		}

		/// <summary>
		/// Gets an <see cref="IEnumerator"/> that can iterate the logical children.
		/// </summary>
		/// <value>An <see cref="IEnumerator"/>.</value>
		/// <remarks>
		/// The content and the <see cref="ToolWindowContainer"/> objects are logical children.
		/// </remarks>
		protected override IEnumerator LogicalChildren {
			get {
				var items = new ArrayList();
				if (this.Content != null) items.Add(this.Content);
				items.AddRange(this.bottomContainers);
				items.AddRange(this.leftContainers);
				items.AddRange(this.rightContainers);
				items.AddRange(this.topContainers);
				return items.GetEnumerator();
            }
        }

        /// <summary>
        /// Gets a <see cref="ToolWindowContainerCollection"/> containing the containers on the left of the host.
        /// </summary>
        /// <value>A <see cref="ToolWindowContainerCollection"/>.</value>
        public ToolWindowContainerCollection LeftContainers {
            get { return this.leftContainers; }
        }

        /// <summary>
        /// Gets the <see cref="AutoHidePopup"/> used to display tab item controls.
        /// </summary>
        /// <value>The <see cref="AutoHidePopup"/> used to display tab item controls.</value>
        public AutoHidePopup Popup {
            get { return this.GetValue(AutoHideHost.PopupProperty) as AutoHidePopup; }
            private set { this.SetValue(AutoHideHost.PopupPropertyKey, value); }
        }

        /// <summary>
        /// Gets a <see cref="ToolWindowContainerCollection"/> containing the containers on the right of the host.
        /// </summary>
        /// <value>A <see cref="ToolWindowContainerCollection"/>.</value>
        public ToolWindowContainerCollection RightContainers {
            get { return this.rightContainers; }
        }

        /// <summary>
        /// Gets a <see cref="ToolWindowContainerCollection"/> containing the containers on the top of the host.
        /// </summary>
        /// <value>A <see cref="ToolWindowContainerCollection"/>.</value>
        public ToolWindowContainerCollection TopContainers {
            get { return this.topContainers; }
        }

        /// <summary>
        /// Determines the dock for the specified element in this <see cref="AutoHideHost"/>.
        /// </summary>
        /// <param name="control">The element.</param>
        /// <param name="dock">The dock.</param>
        /// <returns>
        /// <c>true</c> if the operation succeeds; otherwise <c>false</c>.
        /// </returns>
        public bool TryGetDock(DependencyObject control, out Dock dock) {
            var container = control as ToolWindowContainer;
            if (container == null) {
                var item = control as ToolWindow;
                if (item != null) container = item.ParentContainer as ToolWindowContainer;
            }
            dock = Dock.Left;
            if (container == null) {
                return false;
            }
            if (this.LeftContainers.Contains(container)) {
                dock = Dock.Left;
                return true;
            }
            if (this.RightContainers.Contains(container)) {
                dock = Dock.Right;
                return true;
            }
            if (this.TopContainers.Contains(container)) {
                dock = Dock.Top;
                return true;
            }
            if (this.BottomContainers.Contains(container)) {
                dock = Dock.Bottom;
                return true;
            }
            return false;
        }
	}
}
