using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers;
using QuaneniaSoftware.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// Represents the standard MDI host of the <see cref="Workspace"/>: each document is a child window within the host.
	/// </summary>
	public class StandardMdiHost : Selector, IMdiHost, IMdiContainer {

		private const double CascadeOffset = 24;

		/// <summary>
		/// Identifies the <c>WindowState</c> attached dependency property: whether a document of the host is shown normal, maximized over the host or minimized to its title bar.
		/// </summary>
		public static readonly DependencyProperty WindowStateProperty = DependencyProperty.RegisterAttached("WindowState", typeof(WindowState), typeof(StandardMdiHost), new FrameworkPropertyMetadata(WindowState.Normal));

		private static readonly DependencyProperty RestoreBoundsProperty = DependencyProperty.RegisterAttached("RestoreBounds", typeof(Rect), typeof(StandardMdiHost), new FrameworkPropertyMetadata(Rect.Empty));

		/// <summary>
		/// Called when the <see cref="StandardMdiHost"/> class is being initialized.
		/// </summary>
		static StandardMdiHost() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(StandardMdiHost), new FrameworkPropertyMetadata(typeof(StandardMdiHost)));
			UIElement.FocusableProperty.OverrideMetadata(typeof(StandardMdiHost), new FrameworkPropertyMetadata(false));
			CommandManager.RegisterClassCommandBinding(typeof(StandardMdiHost), new CommandBinding(WindowCommands.Close, OnCloseExecuted, OnCloseCanExecute));
			CommandManager.RegisterClassCommandBinding(typeof(StandardMdiHost), new CommandBinding(WindowCommands.Maximize, OnWindowStateExecuted, OnWindowStateCanExecute));
			CommandManager.RegisterClassCommandBinding(typeof(StandardMdiHost), new CommandBinding(WindowCommands.Minimize, OnWindowStateExecuted, OnWindowStateCanExecute));
			CommandManager.RegisterClassCommandBinding(typeof(StandardMdiHost), new CommandBinding(WindowCommands.Restore, OnWindowStateExecuted, OnWindowStateCanExecute));
			EventManager.RegisterClassHandler(typeof(StandardMdiHost), Thumb.DragStartedEvent, new DragStartedEventHandler(OnTitleBarDragStarted));
			EventManager.RegisterClassHandler(typeof(StandardMdiHost), Thumb.DragDeltaEvent, new DragDeltaEventHandler(OnTitleBarDragDelta));
			EventManager.RegisterClassHandler(typeof(StandardMdiHost), Keyboard.GotKeyboardFocusEvent, new KeyboardFocusChangedEventHandler(OnGotKeyboardFocus));
		}

		/// <summary>
		/// Brings a document to the front when the keyboard focus moves into it.
		/// </summary>
		private static void OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e) {
			((StandardMdiHost)sender).SelectedItem = GetWindow(sender, e);
		}

		/// <summary>
		/// Activates a document when its title bar is pressed.
		/// </summary>
		private static void OnTitleBarDragStarted(object sender, DragStartedEventArgs e) {
			DockingWindow window = GetTitleBarWindow(e);
			if (window != null)
				window.Activate(true);
		}

		/// <summary>
		/// Moves a document by its title bar (a <see cref="Thumb"/> in the document's template), or resizes it by the thumb named PART_ResizeGrip.
		/// </summary>
		private static void OnTitleBarDragDelta(object sender, DragDeltaEventArgs e) {
			DockingWindow window = GetTitleBarWindow(e);
			if (window == null)
				return;
			if (((Thumb)e.OriginalSource).Name == "PART_ResizeGrip") {
				window.Width = Math.Max(window.MinWidth, window.ActualWidth + e.HorizontalChange);
				window.Height = Math.Max(window.MinHeight, window.ActualHeight + e.VerticalChange);
			}
			else {
				Canvas.SetLeft(window, Canvas.GetLeft(window) + e.HorizontalChange);
				Canvas.SetTop(window, Canvas.GetTop(window) + e.VerticalChange);
			}
			e.Handled = true;
		}

		/// <summary>
		/// Gets whether a document of the host is shown normal, maximized or minimized.
		/// </summary>
		public static WindowState GetWindowState(DependencyObject obj) {
			if (obj == null)
				throw new ArgumentNullException(nameof(obj));
			return (WindowState)obj.GetValue(WindowStateProperty);
		}

		/// <summary>
		/// Maximizes a document over the host, minimizes it to its title bar or restores its bounds from before.
		/// </summary>
		private void SetWindowState(FrameworkElement window, WindowState state) {
			if (GetWindowState(window) == WindowState.Normal)
				window.SetValue(RestoreBoundsProperty, new Rect(Canvas.GetLeft(window), Canvas.GetTop(window), window.ActualWidth, window.ActualHeight));
			window.SetValue(WindowStateProperty, state);
			Rect bounds = (state == WindowState.Maximized ? new Rect(RenderSize) : (Rect)window.GetValue(RestoreBoundsProperty));
			Canvas.SetLeft(window, bounds.Left);
			Canvas.SetTop(window, bounds.Top);
			window.Width = bounds.Width;
			window.Height = (state == WindowState.Minimized ? double.NaN : bounds.Height);
		}

		/// <summary>
		/// Keeps the maximized documents as large as the host.
		/// </summary>
		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo) {
			base.OnRenderSizeChanged(sizeInfo);
			foreach (DockingWindow window in Windows) {
				if (GetWindowState(window) == WindowState.Maximized)
					SetWindowState(window, WindowState.Maximized);
			}
		}

		/// <summary>
		/// Returns a new <see cref="DocumentWindow"/> to serve as the container for an item.
		/// </summary>
		protected override DependencyObject GetContainerForItemOverride() => new DocumentWindow(true);

		/// <summary>
		/// Gets whether the item is its own container.
		/// </summary>
		protected override bool IsItemItsOwnContainerOverride(object item) => item is DockingWindow;

		/// <summary>
		/// Gives a document the look of a child window and a cascaded place.
		/// </summary>
		protected override void PrepareContainerForItemOverride(DependencyObject element, object item) {
			base.PrepareContainerForItemOverride(element, item);
			FrameworkElement window = element as FrameworkElement;
			if (window == null)
				return;
			window.SetResourceReference(StyleProperty, Themes.DockingCommonDictionary.StandardMdiDocumentStyleKey);
			if (double.IsNaN(Canvas.GetLeft(window))) {
				double offset = CascadeOffset * (ItemContainerGenerator.IndexFromContainer(window) % 8);
				Canvas.SetLeft(window, offset);
				Canvas.SetTop(window, offset);
			}
		}

		/// <summary>
		/// Undoes what <see cref="PrepareContainerForItemOverride"/> did.
		/// </summary>
		protected override void ClearContainerForItemOverride(DependencyObject element, object item) {
			base.ClearContainerForItemOverride(element, item);
			element.ClearValue(StyleProperty);
			element.ClearValue(WidthProperty);
			element.ClearValue(HeightProperty);
			element.ClearValue(WindowStateProperty);
		}

		/// <summary>
		/// Brings the selected document to the front.
		/// </summary>
		protected override void OnSelectionChanged(SelectionChangedEventArgs e) {
			base.OnSelectionChanged(e);
			int z = 0;
			foreach (object item in Items) {
				UIElement element = ItemContainerGenerator.ContainerFromItem(item) as UIElement;
				if (element != null)
					Panel.SetZIndex(element, (item == SelectedItem ? Items.Count : z++));
			}
		}

		/// <summary>
		/// Creates a <see cref="StandardMdiHostAutomationPeer"/> for the host.
		/// </summary>
		protected override AutomationPeer OnCreateAutomationPeer() => new StandardMdiHostAutomationPeer(this);

		/// <summary>
		/// Gets the documents of the host.
		/// </summary>
		public DockingWindow[] Windows {
			get {
				List<DockingWindow> windows = new List<DockingWindow>();
				foreach (object item in Items) {
					if (item is DockingWindow window)
						windows.Add(window);
				}
				return windows.ToArray();
			}
		}

		/// <summary>
		/// Gets whether the host has documents.
		/// </summary>
		public bool HasWindows => Items.Count > 0;

		bool IMdiHost.Activate(DockingWindow window, bool focus) {
			if ((window == null) || !Items.Contains(window))
				return false;
			SelectedItem = window;
			// A document whose content can't take the focus takes it itself (its style makes it focusable), so that it counts as active
			return !focus || window.FocusContent() || window.Focus();
		}

		bool IMdiHost.Remove(DockingWindow window) {
			if (!Items.Contains(window))
				return false;
			Items.Remove(window);
			RebuildWindowList();
			return true;
		}

		IMdiContainer[] IMdiHost.Containers => (HasWindows ? new IMdiContainer[] { this } : new IMdiContainer[0]);

		bool IMdiHost.HasContainers => HasWindows;

		void IMdiHost.Open(DockingWindow window) {
			if (window == null)
				return;
			if (!Items.Contains(window)) {
				// A document still held by the tabbed MDI host it was switched from leaves it first
				ItemsControl owner = ItemsControl.ItemsControlFromItemContainer(window);
				if (owner != null)
					owner.Items.Remove(window);
				Items.Add(window);
			}
			SelectedItem = window;
			RebuildWindowList();
		}

		/// <summary>
		/// Updates the document list of the <see cref="DockSite"/> after a document came or left.
		/// </summary>
		private void RebuildWindowList() {
			DockSite dockSite = DockSite.GetDockSite(this);
			if (dockSite != null)
				dockSite.RebuildWindowList();
		}

		void IMdiHost.SelectNextDocument(DockingWindow window) {
			if ((window == null) || (SelectedItem != window))
				return;
			int index = Items.IndexOf(window);
			if (index + 1 < Items.Count)
				SelectedIndex = index + 1;
			else if (index > 0)
				SelectedIndex = index - 1;
		}

		/// <summary>
		/// Returns the document whose own template holds the dragged thumb (thumbs within the content are left alone).
		/// </summary>
		private static DockingWindow GetTitleBarWindow(RoutedEventArgs e)
			=> (e.OriginalSource as Thumb)?.TemplatedParent as DockingWindow;

		private static DockingWindow GetWindow(object sender, RoutedEventArgs e) {
			DockingWindow window = VisualTreeHelperExtended.GetCurrentOrAncestor(e.OriginalSource as DependencyObject, typeof(DockingWindow)) as DockingWindow;
			return window ?? ((StandardMdiHost)sender).SelectedItem as DockingWindow;
		}

		private static void OnCloseCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			DockingWindow window = GetWindow(sender, e);
			e.CanExecute = (window != null) && window.CanCloseResolved;
		}

		private static void OnCloseExecuted(object sender, ExecutedRoutedEventArgs e) {
			DockingWindow window = GetWindow(sender, e);
			if (window != null)
				window.Close();
		}

		/// <summary>
		/// Returns the state the Maximize, Minimize or Restore command puts a document in.
		/// </summary>
		private static WindowState GetCommandWindowState(ICommand command)
			=> (command == WindowCommands.Maximize ? WindowState.Maximized : (command == WindowCommands.Minimize ? WindowState.Minimized : WindowState.Normal));

		private static void OnWindowStateCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			DockingWindow window = GetWindow(sender, e);
			e.CanExecute = (window != null) && (GetWindowState(window) != GetCommandWindowState(e.Command));
		}

		private static void OnWindowStateExecuted(object sender, ExecutedRoutedEventArgs e) {
			DockingWindow window = GetWindow(sender, e);
			if (window != null)
				((StandardMdiHost)sender).SetWindowState(window, GetCommandWindowState(e.Command));
		}
	}
}
