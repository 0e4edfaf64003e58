using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using QuaneniaSoftware.Products.Docking;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// Represents a container that hosts multiple windows allowing one window to be selected at a time based on a tab list.
	/// </summary>
	public class TabbedMdiContainer : DockingWindowContainer, IDockTarget, IMdiContainer {

		#region Static Members

		/// <summary>Initializes the <see cref="TabbedMdiContainer"/> class.</summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static TabbedMdiContainer() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(TabbedMdiContainer), new FrameworkPropertyMetadata(typeof(TabbedMdiContainer)));

			// Popup menu
			EventManager.RegisterClassHandler(typeof(TabbedMdiContainer), PopupButton.PopupClosedEvent, new RoutedEventHandler(TabbedMdiContainer.OpenDocumentsMenu_PopupClosed));
			EventManager.RegisterClassHandler(typeof(TabbedMdiContainer), PopupButton.PopupOpeningEvent, new EventHandler<CancelRoutedEventArgs>(TabbedMdiContainer.OpenDocumentsMenu_PopupOpening));

			// Register command bindings
			CommandManager.RegisterClassCommandBinding(typeof(TabbedMdiContainer), new CommandBinding(DockingCommands.OpenDocumentsMenu, TabbedMdiContainer.OpenDocumentsMenu_Executed, TabbedMdiContainer.OpenDocumentsMenu_CanExecute));
		}


		/// <summary>Returns the context menu for the specified element.</summary>
		/// <returns>A <see cref="ContextMenu"/> or a null reference if no context menu is available.</returns>
		private ContextMenu GetContextMenu() {
			DockSite dockSite = this.DockSite;

			// Initialize the event args
			DockingWindowContextMenuEventArgs e = new DockingWindowContextMenuEventArgs((DockingWindow)null, DockSite.WindowContextMenuEvent, this);
			e.ContextMenu = new ContextMenu();

			// Copy the window array
			DockingWindow[] windows = new DockingWindow[this.VisualItems.Length];
			Array.Copy(this.VisualItems, windows, windows.Length);

			// Handle sorting of the windows
			if (titleComparison == null)
				titleComparison = Compare;
			Array.Sort(windows, titleComparison);

			// Add a menu item for each window
			foreach (DockingWindow window in windows) {
				MenuItem menuItem = new MenuItem();
				menuItem.Command = DockingCommands.ActivateWindow;
				menuItem.CommandTarget = window;
				menuItem.IsEnabled = window.IsEnabled;
				menuItem.Header = window.Title;
				if (window.ImageSource != null) {
					Image image = new Image();
					image.Source = window.ImageSource;
					menuItem.Icon = image;
				}
				e.ContextMenu.Items.Add(menuItem);
			}
			
			if (dockSite != null)
				dockSite.BuildWindowContextMenu(e, this);

			if (e.Cancel) return null;

			if ((e.ContextMenu != null) && (e.ContextMenu.Items.Count > 0)) return e.ContextMenu;
			return null;
		}

		/// <summary>Executes logic during the <see cref="CommandBinding.CanExecute"/> event.</summary>
		/// <param name="sender">The object where the attached event originated.</param>
		/// <param name="e">The event data.</param>
		private static void OpenDocumentsMenu_CanExecute(object sender, CanExecuteRoutedEventArgs e) {
			TabbedMdiContainer container = (TabbedMdiContainer)sender;
			DockSite dockSite = container.DockSite;
			e.CanExecute = (dockSite != null ) && dockSite.HasDocuments;
		}

		/// <summary>Executes logic during the <see cref="CommandBinding.Executed"/> event.</summary>
		/// <param name="sender">The object where the attached event originated.</param>
		/// <param name="e">The event data.</param>
		private static void OpenDocumentsMenu_Executed(object sender, ExecutedRoutedEventArgs e) {
			TabbedMdiContainer container = (TabbedMdiContainer)sender;
			
			ContextMenu contextMenu = container.GetContextMenu();
			if (contextMenu == null) return;
			
			UIElement button = e.Parameter as UIElement;
			if (button != null) {
				contextMenu.PlacementTarget = button;
				contextMenu.Placement = PlacementMode.Bottom;
				contextMenu.HorizontalOffset = 0;
				contextMenu.VerticalOffset = 0;
			}
			else {
				contextMenu.PlacementTarget = container;
				contextMenu.Placement = PlacementMode.Relative;
				Point eleLocation = Mouse.GetPosition(container);
				contextMenu.HorizontalOffset = eleLocation.X;
				contextMenu.VerticalOffset = eleLocation.Y;
			}
			contextMenu.IsOpen = true;
		}

		/// <summary>Handles the <see cref="PopupButton.PopupClosed"/> event.</summary>
		/// <param name="sender">The object where the attached event initially occurred.</param>
		/// <param name="e">The event data.</param>
		private static void OpenDocumentsMenu_PopupClosed(object sender, RoutedEventArgs e) {
			TitleBarButton button = e.OriginalSource as TitleBarButton;
			if ((button != null) && (button.Command == DockingCommands.OpenDocumentsMenu))
				button.PopupMenu = null;
		}

		/// <summary>Handles the <see cref="PopupButton.PopupOpening"/> event.</summary>
		/// <param name="sender">The object where the attached event initially occurred.</param>
		/// <param name="e">The event data.</param>
		private static void OpenDocumentsMenu_PopupOpening(object sender, CancelRoutedEventArgs e) {
			TabbedMdiContainer container = (TabbedMdiContainer)sender;

			TitleBarButton button = e.OriginalSource as TitleBarButton;
			if ((button != null) && (button.Command == DockingCommands.OpenDocumentsMenu)) {
				ContextMenu popupMenu = container.GetContextMenu();
				button.PopupMenu = popupMenu;
			}
		}

		/// <summary>
		/// Compares two window titles.
		/// </summary>
		/// <param name="window1">The first window.</param>
		/// <param name="window2">The second window.</param>
		/// <returns>
		/// A signed number indicating the relative values of <paramref name="window1"/> and <paramref name="window2"/>.  
		/// Value
		/// Condition
		/// -1
		/// <paramref name="window1"/> is less than <paramref name="window2"/> lexically.
		/// 0
		/// window1 is lexically equal to <paramref name="window2"/>.
		/// 1
		/// <paramref name="window1"/> is greater than <paramref name="window2"/> lexically.
		/// </returns>
		private static int Compare(DockingWindow window1, DockingWindow window2) {
			return string.Compare(window1.Title, window2.Title, StringComparison.OrdinalIgnoreCase);
		}

		#endregion

		#region Instance Fields

		private static Comparison<DockingWindow> titleComparison;

		#endregion

		#region Instance Properties/Indexers/Events

		/// <inheritdoc/>
		protected override bool ClosePerContainer {
			get {
				return false;
			}
		}

		/// <summary>
		/// Gets the windows that are visually hosted by this container.
		/// </summary>
		DockingWindow[] IMdiContainer.Windows {
			get {
				return this.VisualItems;
			}
		}

		/// <summary>
		/// Gets a value indicating if this container hosts any windows.
		/// </summary>
		bool IMdiContainer.HasWindows {
			get {
				return this.HasWindows;
			}
		}

		/// <summary>
		/// Gets if the current <see cref="TabbedMdiContainer"/> is the active one within the workspace.
		/// </summary>
		/// <value>
		/// <c>true</c> if the current <see cref="TabbedMdiContainer"/> is the active one within the workspace; otherwise, <c>false</c>.
		/// </value>
		public bool IsActive {
			get {
				return Workspace.GetIsActive(this);
			}
		}

		/// <summary>
		/// Gets the <see cref="Workspace"/> that this <see cref="TabbedMdiContainer"/> is contained within.
		/// </summary>
		/// <value>The <see cref="Workspace"/> that this <see cref="TabbedMdiContainer"/> is contained within.</value>
		public Workspace Workspace {
			get {
				return Workspace.GetWorkspace(this);
			}
		}

		#endregion

		#region Instance Methods

		/// <summary>Creates or identifies the element used to display the specified item.</summary>
		/// <returns>The element that is used to display the specified item.</returns>
		protected override DependencyObject GetContainerForItemOverride() {
			return new DocumentWindow(true);
		}

		/// <summary>Returns a value indicating if the specified item is (or is eligible to be) its own container.</summary>
		/// <param name="item">The item to check.</param>
		/// <returns>
		/// <c>true</c> if the item is (or is eligible to be) its own container; otherwise, <c>false</c>.
		/// </returns>
		protected override bool IsItemItsOwnContainerOverride(object item) {
			return (item is DockingWindow);
		}

		/// <summary>Called when the value of the <see cref="UIElement.IsKeyboardFocusWithin"/> property changes.</summary>
		/// <param name="e">The data for the event.</param>
		protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e) {
			base.OnIsKeyboardFocusWithinChanged(e);

			if (this.IsKeyboardFocusWithin) {
				Workspace workspace = this.Workspace;
				if (workspace != null) workspace.SetActiveContainer(this);
			}
		}

		/// <summary>Returns a string that represents the <see cref="TabbedMdiContainer"/>.</summary>
		/// <returns>A string that represents the <see cref="TabbedMdiContainer"/>.</returns>
		public override string ToString() {
			return string.Format(CultureInfo.CurrentCulture, "{0}: VisualItems.Length={1}, UniqueId={2}", this.GetType(), this.VisualItems.Length, this.UniqueId);
		}

		#endregion
		
	}
}
