using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers;

namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {
	/// <summary>
	/// Represents the tabs of the auto-hidden tool windows on one side of the <see cref="AutoHideHost"/>.
	/// </summary>
	public class AutoHideTabStrip : ItemsControl {

		private DispatcherTimer hoverTimer;
		private AutoHideTabItem hoverItem;

		/// <summary>
		/// Identifies the inherited <c>Dock</c> attached dependency property: the side of the tabs.
		/// </summary>
		public static readonly DependencyProperty DockProperty = DependencyProperty.RegisterAttached("Dock", typeof(Dock), typeof(AutoHideTabStrip), new FrameworkPropertyMetadata(Dock.Left, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Identifies the routed event raised when a tab asks to show its window.
		/// </summary>
		public static readonly RoutedEvent ActivateTabItemEvent = EventManager.RegisterRoutedEvent("ActivateTabItem", RoutingStrategy.Bubble, typeof(EventHandler<ActivateTabItemEventArgs>), typeof(AutoHideTabStrip));

		/// <summary>
		/// Identifies the <see cref="Containers"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ContainersProperty = DependencyProperty.Register("Containers", typeof(ToolWindowContainerCollection), typeof(AutoHideTabStrip), new FrameworkPropertyMetadata(null, OnContainersPropertyChanged));

		private readonly ObservableCollection<DockingWindow> windows = new ObservableCollection<DockingWindow>();

		/// <summary>
		/// Creates a new instance of the <see cref="AutoHideTabStrip"/> class.
		/// </summary>
		public AutoHideTabStrip() {
			// The windows stay in their containers: the strip lists them without becoming their parent
			ItemsSource = windows;
		}

		/// <summary>
		/// Gets or sets the containers of the side whose windows the strip shows as tabs.  This is a dependency property.
		/// </summary>
		public ToolWindowContainerCollection Containers {
			get => (ToolWindowContainerCollection)GetValue(ContainersProperty);
			set => SetValue(ContainersProperty, value);
		}

		private static void OnContainersPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			AutoHideTabStrip strip = (AutoHideTabStrip)d;
			if (e.OldValue is ToolWindowContainerCollection oldContainers) {
				oldContainers.CollectionChanged -= strip.OnContainersChanged;
				foreach (ToolWindowContainer container in oldContainers)
					container.ItemsChanged -= strip.OnContainersChanged;
			}
			if (e.NewValue is ToolWindowContainerCollection newContainers) {
				newContainers.CollectionChanged += strip.OnContainersChanged;
				foreach (ToolWindowContainer container in newContainers)
					container.ItemsChanged += strip.OnContainersChanged;
			}
			strip.UpdateWindows();
		}

		private void OnContainersChanged(object sender, NotifyCollectionChangedEventArgs e) {
			if (sender == Containers) {
				if (e.OldItems != null)
					foreach (ToolWindowContainer container in e.OldItems)
						container.ItemsChanged -= OnContainersChanged;
				if (e.NewItems != null)
					foreach (ToolWindowContainer container in e.NewItems)
						container.ItemsChanged += OnContainersChanged;
			}
			UpdateWindows();
		}

		private void UpdateWindows() {
			windows.Clear();
			if (Containers == null)
				return;
			foreach (ToolWindowContainer container in Containers)
				foreach (DockingWindow window in container.VisualItems)
					windows.Add(window);
		}

		/// <summary>
		/// Called when the <see cref="AutoHideTabStrip"/> class is being initialized.
		/// </summary>
		static AutoHideTabStrip() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(AutoHideTabStrip), new FrameworkPropertyMetadata(typeof(AutoHideTabStrip)));
			UIElement.FocusableProperty.OverrideMetadata(typeof(AutoHideTabStrip), new FrameworkPropertyMetadata(false));
			EventManager.RegisterClassHandler(typeof(AutoHideTabStrip), ButtonBase.ClickEvent, new RoutedEventHandler(OnTabItemClick));
			EventManager.RegisterClassHandler(typeof(AutoHideTabStrip), AutoHideTabItem.TabItemMouseEnterEvent, new EventHandler<AutoHideTabItemEventArgs>(OnTabItemMouseEnter));
			EventManager.RegisterClassHandler(typeof(AutoHideTabStrip), AutoHideTabItem.TabItemMouseLeaveEvent, new EventHandler<AutoHideTabItemEventArgs>(OnTabItemMouseLeave));
		}

		/// <summary>
		/// Gets the side of the tabs of the specified element.
		/// </summary>
		public static Dock GetDock(DependencyObject obj) {
			if (obj == null)
				throw new ArgumentNullException(nameof(obj));
			return (Dock)obj.GetValue(DockProperty);
		}

		/// <summary>
		/// Sets the side of the tabs of the specified element.
		/// </summary>
		public static void SetDock(DependencyObject obj, Dock value) {
			if (obj == null)
				throw new ArgumentNullException(nameof(obj));
			obj.SetValue(DockProperty, value);
		}

		/// <summary>
		/// Returns a new <see cref="AutoHideTabItem"/> for a window.
		/// </summary>
		protected override DependencyObject GetContainerForItemOverride() => new AutoHideTabItem();

		/// <summary>
		/// Gets whether the item is its own container.
		/// </summary>
		protected override bool IsItemItsOwnContainerOverride(object item) => item is AutoHideTabItem;

		/// <summary>
		/// Prepares a tab for its window: the window (already in its container) is the data context, not the content, of the tab.
		/// </summary>
		protected override void PrepareContainerForItemOverride(DependencyObject element, object item) {
			if (element is AutoHideTabItem tabItem)
				tabItem.DataContext = item;
			else
				base.PrepareContainerForItemOverride(element, item);
		}

		private DockingWindow WindowFromTabItem(AutoHideTabItem tabItem)
			=> ItemContainerGenerator.ItemFromContainer(tabItem) as DockingWindow;

		private static void OnTabItemClick(object sender, RoutedEventArgs e) {
			AutoHideTabStrip strip = (AutoHideTabStrip)sender;
			AutoHideTabItem tabItem = e.OriginalSource as AutoHideTabItem;
			DockingWindow window = (tabItem == null ? null : strip.WindowFromTabItem(tabItem));
			if (window == null)
				return;
			strip.StopHoverTimer();
			strip.RaiseEvent(new ActivateTabItemEventArgs(ActivateTabItemEvent, window, true));
			e.Handled = true;
		}

		private static void OnTabItemMouseEnter(object sender, AutoHideTabItemEventArgs e) {
			AutoHideTabStrip strip = (AutoHideTabStrip)sender;
			DockSite dockSite = DockSite.GetDockSite(strip);
			if ((dockSite == null) || !dockSite.AutoHidePopupOpensOnMouseHover)
				return;

			// Show the window when the mouse stays over the tab for the delay
			strip.StopHoverTimer();
			strip.hoverItem = e.Item;
			strip.hoverTimer = new DispatcherTimer();
			strip.hoverTimer.Interval = (dockSite.AutoHidePopupOpenDelay.HasTimeSpan ? dockSite.AutoHidePopupOpenDelay.TimeSpan : TimeSpan.Zero);
			strip.hoverTimer.Tick += strip.OnHoverTimerTick;
			strip.hoverTimer.Start();
		}

		private static void OnTabItemMouseLeave(object sender, AutoHideTabItemEventArgs e)
			=> ((AutoHideTabStrip)sender).StopHoverTimer();

		private void OnHoverTimerTick(object sender, EventArgs e) {
			AutoHideTabItem tabItem = hoverItem;
			StopHoverTimer();
			DockingWindow window = (tabItem == null ? null : WindowFromTabItem(tabItem));
			if ((window != null) && tabItem.IsMouseOver)
				RaiseEvent(new ActivateTabItemEventArgs(ActivateTabItemEvent, window, false));
		}

		private void StopHoverTimer() {
			if (hoverTimer != null) {
				hoverTimer.Stop();
				hoverTimer.Tick -= OnHoverTimerTick;
				hoverTimer = null;
			}
			hoverItem = null;
		}

		/// <summary>
		/// Creates an <see cref="AutoHideTabStripAutomationPeer"/> for the strip.
		/// </summary>
		protected override AutomationPeer OnCreateAutomationPeer() => new AutoHideTabStripAutomationPeer(this);
	}
}
