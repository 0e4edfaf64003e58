using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Docking.Preview;
using QuaneniaSoftware.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// Represents the base class for a window that lives in a <see cref="DockSite"/>: its tab in a container and the content the container shows.
	/// </summary>
	public class DockingWindow : ContentControl, IDockTarget, DockingWindowItem {

		private DragContext context;
		private WeakReference focusedElement;
		private bool isActive;
		private readonly bool isContainerForItem;
		private DockingWindowState? state;

		/// <summary>
		/// Identifies the inherited <c>State</c> attached dependency property.
		/// </summary>
		public static readonly DependencyProperty StateProperty = DependencyProperty.RegisterAttached("State", typeof(DockingWindowState), typeof(DockingWindow), new FrameworkPropertyMetadata(DockingWindowState.Docked, FrameworkPropertyMetadataOptions.Inherits, OnStatePropertyChanged));

		/// <summary>
		/// Identifies the <c>IsContained</c> attached dependency property, set on the elements whose state is the root of the state of the windows within.
		/// </summary>
		internal static readonly DependencyProperty IsContainedProperty = DependencyProperty.RegisterAttached("IsContained", typeof(bool), typeof(DockingWindow), new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Identifies the <see cref="InitialState"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty InitialStateProperty = DependencyProperty.Register("InitialState", typeof(DockingWindowState), typeof(DockingWindow), new FrameworkPropertyMetadata(DockingWindowState.Docked));

		/// <summary>
		/// Identifies the <see cref="Title"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(DockingWindow), new FrameworkPropertyMetadata(null, OnTitlePropertyChanged));

		/// <summary>
		/// Identifies the <see cref="ImageSource"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(DockingWindow), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="IsSelected"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsSelectedProperty = Selector.IsSelectedProperty.AddOwner(typeof(DockingWindow), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.AffectsParentMeasure, OnIsSelectedPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="OptionsMenu"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty OptionsMenuProperty = DependencyProperty.Register("OptionsMenu", typeof(ContextMenu), typeof(DockingWindow), new FrameworkPropertyMetadata(null));

		/// <summary>Identifies the <see cref="HasOptions"/> dependency property.</summary>
		public static readonly DependencyProperty HasOptionsProperty = RegisterSetting("HasOptions");
		private static readonly DependencyPropertyKey HasOptionsResolvedPropertyKey = RegisterResolved("HasOptionsResolved");
		/// <summary>Identifies the <see cref="HasOptionsResolved"/> dependency property.</summary>
		public static readonly DependencyProperty HasOptionsResolvedProperty = HasOptionsResolvedPropertyKey.DependencyProperty;

		/// <summary>Identifies the <see cref="CanClose"/> dependency property.</summary>
		public static readonly DependencyProperty CanCloseProperty = RegisterSetting("CanClose");
		private static readonly DependencyPropertyKey CanCloseResolvedPropertyKey = RegisterResolved("CanCloseResolved");
		/// <summary>Identifies the <see cref="CanCloseResolved"/> dependency property.</summary>
		public static readonly DependencyProperty CanCloseResolvedProperty = CanCloseResolvedPropertyKey.DependencyProperty;

		/// <summary>Identifies the <see cref="CanAttach"/> dependency property.</summary>
		public static readonly DependencyProperty CanAttachProperty = RegisterSetting("CanAttach");
		private static readonly DependencyPropertyKey CanAttachResolvedPropertyKey = RegisterResolved("CanAttachResolved");
		/// <summary>Identifies the <see cref="CanAttachResolved"/> dependency property.</summary>
		public static readonly DependencyProperty CanAttachResolvedProperty = CanAttachResolvedPropertyKey.DependencyProperty;

		/// <summary>Identifies the <see cref="CanDockLeft"/> dependency property.</summary>
		public static readonly DependencyProperty CanDockLeftProperty = RegisterSetting("CanDockLeft");
		private static readonly DependencyPropertyKey CanDockLeftResolvedPropertyKey = RegisterResolved("CanDockLeftResolved");
		/// <summary>Identifies the <see cref="CanDockLeftResolved"/> dependency property.</summary>
		public static readonly DependencyProperty CanDockLeftResolvedProperty = CanDockLeftResolvedPropertyKey.DependencyProperty;

		/// <summary>Identifies the <see cref="CanDockTop"/> dependency property.</summary>
		public static readonly DependencyProperty CanDockTopProperty = RegisterSetting("CanDockTop");
		private static readonly DependencyPropertyKey CanDockTopResolvedPropertyKey = RegisterResolved("CanDockTopResolved");
		/// <summary>Identifies the <see cref="CanDockTopResolved"/> dependency property.</summary>
		public static readonly DependencyProperty CanDockTopResolvedProperty = CanDockTopResolvedPropertyKey.DependencyProperty;

		/// <summary>Identifies the <see cref="CanDockRight"/> dependency property.</summary>
		public static readonly DependencyProperty CanDockRightProperty = RegisterSetting("CanDockRight");
		private static readonly DependencyPropertyKey CanDockRightResolvedPropertyKey = RegisterResolved("CanDockRightResolved");
		/// <summary>Identifies the <see cref="CanDockRightResolved"/> dependency property.</summary>
		public static readonly DependencyProperty CanDockRightResolvedProperty = CanDockRightResolvedPropertyKey.DependencyProperty;

		/// <summary>Identifies the <see cref="CanDockBottom"/> dependency property.</summary>
		public static readonly DependencyProperty CanDockBottomProperty = RegisterSetting("CanDockBottom");
		private static readonly DependencyPropertyKey CanDockBottomResolvedPropertyKey = RegisterResolved("CanDockBottomResolved");
		/// <summary>Identifies the <see cref="CanDockBottomResolved"/> dependency property.</summary>
		public static readonly DependencyProperty CanDockBottomResolvedProperty = CanDockBottomResolvedPropertyKey.DependencyProperty;

		/// <summary>Identifies the <see cref="CanDrag"/> dependency property.</summary>
		public static readonly DependencyProperty CanDragProperty = RegisterSetting("CanDrag");
		private static readonly DependencyPropertyKey CanDragResolvedPropertyKey = RegisterResolved("CanDragResolved");
		/// <summary>Identifies the <see cref="CanDragResolved"/> dependency property.</summary>
		public static readonly DependencyProperty CanDragResolvedProperty = CanDragResolvedPropertyKey.DependencyProperty;

		/// <summary>
		/// Called when the <see cref="DockingWindow"/> class is being initialized.
		/// </summary>
		static DockingWindow() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DockingWindow), new FrameworkPropertyMetadata(typeof(DockingWindow)));
			UIElement.FocusableProperty.OverrideMetadata(typeof(DockingWindow), new FrameworkPropertyMetadata(false));

			CommandManager.RegisterClassCommandBinding(typeof(DockingWindow), new CommandBinding(DockingCommands.ActivateWindow, OnActivateWindowExecuted, OnIsOpenCanExecute));
			CommandManager.RegisterClassCommandBinding(typeof(DockingWindow), new CommandBinding(DockingCommands.OpenWindow, OnOpenWindowExecuted, OnIsClosedCanExecute));
			CommandManager.RegisterClassCommandBinding(typeof(DockingWindow), new CommandBinding(DockingCommands.DestroyWindow, OnDestroyWindowExecuted, OnDestroyWindowCanExecute));
		}

		/// <summary>
		/// Creates a new instance of the <see cref="DockingWindow"/> class.
		/// </summary>
		/// <param name="isContainerForItem">Whether the window is only the generated container of an item of a <see cref="DockingWindowContainer"/>.</param>
		internal DockingWindow(bool isContainerForItem) {
			this.isContainerForItem = isContainerForItem;
			if (!isContainerForItem)
				UniqueId = Guid.NewGuid();
			ResolveSettings();
		}

		private static DependencyProperty RegisterSetting(string name)
			=> DependencyProperty.Register(name, typeof(bool?), typeof(DockingWindow), new FrameworkPropertyMetadata(null));

		private static DependencyPropertyKey RegisterResolved(string name)
			=> DependencyProperty.RegisterReadOnly(name, typeof(bool), typeof(DockingWindow), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Gets the state of the specified element.
		/// </summary>
		public static DockingWindowState GetState(DependencyObject obj) {
			if (obj == null)
				throw new ArgumentNullException(nameof(obj));
			return (DockingWindowState)obj.GetValue(StateProperty);
		}

		/// <summary>
		/// Sets the state of the specified element (and, by inheritance, of the windows within).
		/// </summary>
		internal static void SetState(DependencyObject obj, DockingWindowState value) {
			if (obj == null)
				throw new ArgumentNullException(nameof(obj));
			obj.SetValue(StateProperty, value);
		}

		/// <summary>
		/// Gets whether the specified element is the root of the state of the windows within.
		/// </summary>
		internal static bool GetIsContained(DependencyObject obj) => (bool)obj.GetValue(IsContainedProperty);

		/// <summary>
		/// Sets whether the specified element is the root of the state of the windows within.
		/// </summary>
		internal static void SetIsContained(DependencyObject obj, bool value) => obj.SetValue(IsContainedProperty, value);

		private static void OnStatePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			DockingWindowState newState = (DockingWindowState)e.NewValue;

			// Register the slot of the window (or of its placeholder) for the new state
			if ((d is DockItemEntry) || (d is DockingWindowItem)) {
				DockSite dockSite = (d as DockingWindow)?.DockSite ?? DockSite.GetDockSite(d);
				if (dockSite != null)
					dockSite.RegisterToolWindow(d, newState);
			}

			// Keep the stored state of an open window
			DockingWindow window = d as DockingWindow;
			if ((window != null) && (!window.isContainerForItem) && window.IsOpen)
				window.State = newState;
		}

		/// <summary>
		/// Gets the state of the <see cref="DockingWindow"/>, kept while it is closed; <see cref="InitialState"/> until it is first opened.
		/// </summary>
		public DockingWindowState State {
			get => state ?? InitialState;
			internal set {
				DockingWindowState oldValue = State;
				state = value;
				if (oldValue != value) {
					LastState = oldValue;
					OnStateChanged(oldValue, value);
				}
			}
		}

		/// <summary>
		/// Gets or sets the state the <see cref="DockingWindow"/> had before its current one.
		/// </summary>
		public DockingWindowState LastState { get; set; }

		/// <summary>
		/// Gets the reason for which the <see cref="DockingWindow"/> was last closed.
		/// </summary>
		public DockingWindowCloseReason LastCloseReason { get; internal set; }

		/// <summary>
		/// Called when the <see cref="State"/> changes.
		/// </summary>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		protected virtual void OnStateChanged(DockingWindowState oldValue, DockingWindowState newValue) {
			ResolveSettings();
		}

		/// <summary>
		/// Gets or sets the state in which the <see cref="DockingWindow"/> is first opened.  This is a dependency property.
		/// </summary>
		public DockingWindowState InitialState {
			get => (DockingWindowState)GetValue(InitialStateProperty);
			set => SetValue(InitialStateProperty, value);
		}

		/// <summary>
		/// Gets whether the window is only the generated container of an item.
		/// </summary>
		internal bool IsContainerForItem => isContainerForItem;

		/// <summary>
		/// Gets or sets the title.  This is a dependency property.
		/// </summary>
		public string Title {
			get => (string)GetValue(TitleProperty);
			set => SetValue(TitleProperty, value);
		}

		private static void OnTitlePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			DockingWindow window = (DockingWindow)d;
			DockingWindowContainer container = window.ParentContainer;
			if ((container != null) && (container.SelectedWindow == window))
				container.OnPropertyChanged("Title");
		}

		/// <summary>
		/// Gets or sets the image.  This is a dependency property.
		/// </summary>
		public ImageSource ImageSource {
			get => (ImageSource)GetValue(ImageSourceProperty);
			set => SetValue(ImageSourceProperty, value);
		}

		/// <summary>
		/// Gets the <see cref="Guid"/> that identifies the <see cref="DockingWindow"/>.
		/// </summary>
		public Guid UniqueId {
			get => (Guid)GetValue(DockSite.UniqueIdProperty);
			internal set => SetValue(DockSite.UniqueIdPropertyKey, value);
		}

		/// <summary>
		/// Gets whether the <see cref="DockingWindow"/> is open, that is contained in a host of the layout.
		/// </summary>
		public bool IsOpen => ItemsControl.ItemsControlFromItemContainer(this) != null;

		/// <summary>
		/// Gets or sets whether the <see cref="DockingWindow"/> is the selected one of its container.  This is a dependency property.
		/// </summary>
		public bool IsSelected {
			get => (bool)GetValue(IsSelectedProperty);
			set => SetValue(IsSelectedProperty, value);
		}

		private static void OnIsSelectedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			DockingWindow window = (DockingWindow)d;
			if ((bool)e.NewValue)
				window.RaiseEvent(new RoutedEventArgs(Selector.SelectedEvent, window));
			else
				window.RaiseEvent(new RoutedEventArgs(Selector.UnselectedEvent, window));
			window.UpdateIsActive();
		}

		/// <summary>
		/// Gets the <see cref="DockingWindowContainer"/> that holds the <see cref="DockingWindow"/>.
		/// </summary>
		public DockingWindowContainer ParentContainer => ItemsControl.ItemsControlFromItemContainer(this) as DockingWindowContainer;

		/// <summary>
		/// Gets the <see cref="DockSite"/> the <see cref="DockingWindow"/> belongs to.
		/// </summary>
		public DockSite DockSite => RegisteredDockSite ?? DockSite.GetDockSite(this);

		/// <summary>
		/// Gets or sets the <see cref="DockSite"/> whose window collections hold the <see cref="DockingWindow"/>.
		/// </summary>
		internal DockSite RegisteredDockSite { get; set; }

		/// <summary>
		/// Gets or sets the options menu.  This is a dependency property.
		/// </summary>
		public ContextMenu OptionsMenu {
			get => (ContextMenu)GetValue(OptionsMenuProperty);
			set => SetValue(OptionsMenuProperty, value);
		}

		/// <summary>Gets or sets whether the window has an options menu; a null reference uses the <see cref="DockSite"/> setting.  This is a dependency property.</summary>
		public bool? HasOptions { get => (bool?)GetValue(HasOptionsProperty); set => SetValue(HasOptionsProperty, value); }
		/// <summary>Gets whether the window has an options menu.</summary>
		public bool HasOptionsResolved => (bool)GetValue(HasOptionsResolvedProperty);

		/// <summary>Gets or sets whether the window may be closed; a null reference uses the <see cref="DockSite"/> setting.  This is a dependency property.</summary>
		public bool? CanClose { get => (bool?)GetValue(CanCloseProperty); set => SetValue(CanCloseProperty, value); }
		/// <summary>Gets whether the window may be closed.</summary>
		public bool CanCloseResolved => (bool)GetValue(CanCloseResolvedProperty);

		/// <summary>Gets or sets whether the window may be attached to another container; a null reference uses the <see cref="DockSite"/> setting.  This is a dependency property.</summary>
		public bool? CanAttach { get => (bool?)GetValue(CanAttachProperty); set => SetValue(CanAttachProperty, value); }
		/// <summary>Gets whether the window may be attached to another container.</summary>
		public bool CanAttachResolved => (bool)GetValue(CanAttachResolvedProperty);

		/// <summary>Gets or sets whether the window may be docked on the left; a null reference uses the <see cref="DockSite"/> setting.  This is a dependency property.</summary>
		public bool? CanDockLeft { get => (bool?)GetValue(CanDockLeftProperty); set => SetValue(CanDockLeftProperty, value); }
		/// <summary>Gets whether the window may be docked on the left.</summary>
		public bool CanDockLeftResolved => (bool)GetValue(CanDockLeftResolvedProperty);

		/// <summary>Gets or sets whether the window may be docked on the top; a null reference uses the <see cref="DockSite"/> setting.  This is a dependency property.</summary>
		public bool? CanDockTop { get => (bool?)GetValue(CanDockTopProperty); set => SetValue(CanDockTopProperty, value); }
		/// <summary>Gets whether the window may be docked on the top.</summary>
		public bool CanDockTopResolved => (bool)GetValue(CanDockTopResolvedProperty);

		/// <summary>Gets or sets whether the window may be docked on the right; a null reference uses the <see cref="DockSite"/> setting.  This is a dependency property.</summary>
		public bool? CanDockRight { get => (bool?)GetValue(CanDockRightProperty); set => SetValue(CanDockRightProperty, value); }
		/// <summary>Gets whether the window may be docked on the right.</summary>
		public bool CanDockRightResolved => (bool)GetValue(CanDockRightResolvedProperty);

		/// <summary>Gets or sets whether the window may be docked on the bottom; a null reference uses the <see cref="DockSite"/> setting.  This is a dependency property.</summary>
		public bool? CanDockBottom { get => (bool?)GetValue(CanDockBottomProperty); set => SetValue(CanDockBottomProperty, value); }
		/// <summary>Gets whether the window may be docked on the bottom.</summary>
		public bool CanDockBottomResolved => (bool)GetValue(CanDockBottomResolvedProperty);

		/// <summary>Gets or sets whether the window may be dragged; a null reference uses the <see cref="DockSite"/> setting.  This is a dependency property.</summary>
		public bool? CanDrag { get => (bool?)GetValue(CanDragProperty); set => SetValue(CanDragProperty, value); }
		/// <summary>Gets whether the window may be dragged.</summary>
		public bool CanDragResolved => (bool)GetValue(CanDragResolvedProperty);

		private bool Resolve(DependencyProperty setting, DependencyProperty toolWindowDefault, DependencyProperty documentDefault) {
			bool? value = (bool?)GetValue(setting);
			if (value.HasValue)
				return value.Value;
			DependencyProperty source = (this is ToolWindow ? toolWindowDefault : documentDefault);
			return (source == null) || (bool)GetValue(source);
		}

		/// <summary>
		/// Updates the resolved settings from the window settings and the inherited <see cref="DockSite"/> settings.
		/// </summary>
		private void ResolveSettings() {
			SetValue(HasOptionsResolvedPropertyKey, Resolve(HasOptionsProperty, DockSite.ToolWindowsHaveOptionsProperty, null));
			SetValue(CanCloseResolvedPropertyKey, Resolve(CanCloseProperty, DockSite.CanToolWindowsCloseProperty, DockSite.CanDocumentWindowsCloseProperty));
			SetValue(CanAttachResolvedPropertyKey, Resolve(CanAttachProperty, DockSite.CanToolWindowsAttachProperty, TabbedMdiHost.CanDocumentsAttachProperty));
			SetValue(CanDockLeftResolvedPropertyKey, Resolve(CanDockLeftProperty, DockSite.CanToolWindowsDockLeftProperty, TabbedMdiHost.CanDocumentsDockLeftProperty));
			SetValue(CanDockTopResolvedPropertyKey, Resolve(CanDockTopProperty, DockSite.CanToolWindowsDockTopProperty, TabbedMdiHost.CanDocumentsDockTopProperty));
			SetValue(CanDockRightResolvedPropertyKey, Resolve(CanDockRightProperty, DockSite.CanToolWindowsDockRightProperty, TabbedMdiHost.CanDocumentsDockRightProperty));
			SetValue(CanDockBottomResolvedPropertyKey, Resolve(CanDockBottomProperty, DockSite.CanToolWindowsDockBottomProperty, TabbedMdiHost.CanDocumentsDockBottomProperty));
			SetValue(CanDragResolvedPropertyKey, Resolve(CanDragProperty, DockSite.CanToolWindowsDragProperty, TabbedMdiHost.CanDocumentsDragProperty));
		}

		/// <summary>
		/// Re-resolves the settings when a window setting or an inherited <see cref="DockSite"/> setting changes.
		/// </summary>
		/// <param name="e">Event data.</param>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);

			DependencyProperty p = e.Property;
			if ((p == HasOptionsProperty) || (p == CanCloseProperty) || (p == CanAttachProperty) || (p == CanDockLeftProperty) || (p == CanDockTopProperty)
				|| (p == CanDockRightProperty) || (p == CanDockBottomProperty) || (p == CanDragProperty)
				|| (p == DockSite.ToolWindowsHaveOptionsProperty) || (p == DockSite.CanToolWindowsCloseProperty) || (p == DockSite.CanDocumentWindowsCloseProperty)
				|| (p == DockSite.CanToolWindowsAttachProperty) || (p == DockSite.CanToolWindowsDockLeftProperty) || (p == DockSite.CanToolWindowsDockTopProperty)
				|| (p == DockSite.CanToolWindowsDockRightProperty) || (p == DockSite.CanToolWindowsDockBottomProperty) || (p == DockSite.CanToolWindowsDragProperty)
				|| (p == TabbedMdiHost.CanDocumentsAttachProperty) || (p == TabbedMdiHost.CanDocumentsDockLeftProperty) || (p == TabbedMdiHost.CanDocumentsDockTopProperty)
				|| (p == TabbedMdiHost.CanDocumentsDockRightProperty) || (p == TabbedMdiHost.CanDocumentsDockBottomProperty) || (p == TabbedMdiHost.CanDocumentsDragProperty))
				ResolveSettings();
		}

		/// <summary>
		/// Gets whether styles are applied to classes derived from <see cref="ToolWindow"/> and <see cref="DocumentWindow"/> by default.
		/// </summary>
		protected static bool AutoApplyStyleToInheritedClasses { get; set; } = true;

		/// <summary>
		/// Invalidates the measure of the window when a property that changes its layout changes.
		/// </summary>
		internal static void OnPropertyChangedForceMeasure(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			UIElement element = d as UIElement;
			if (element != null)
				element.InvalidateMeasure();
		}

		/// <summary>
		/// Activates the <see cref="DockingWindow"/> and focuses it.
		/// </summary>
		/// <returns><c>true</c> if successful; otherwise, <c>false</c>.</returns>
		public bool Activate() => Activate(true);

		/// <summary>
		/// Activates the <see cref="DockingWindow"/>.
		/// </summary>
		/// <param name="focus">Whether to focus the window.</param>
		/// <returns><c>true</c> if successful; otherwise, <c>false</c>.</returns>
		public bool Activate(bool focus) {
			DockSite dockSite = DockSite;
			return (dockSite != null) && dockSite.ActivateWindow(this, focus);
		}

		/// <summary>
		/// Closes the <see cref="DockingWindow"/>.
		/// </summary>
		/// <returns><c>true</c> if the window was closed; otherwise, <c>false</c>.</returns>
		public bool Close() {
			DockSite dockSite = DockSite;
			return (dockSite != null) && dockSite.CloseWindow(this, DockingWindowCloseReason.Other, false);
		}

		/// <summary>
		/// Opens the <see cref="DockingWindow"/> in its last state and activates it.
		/// </summary>
		public void Open() {
			DockSite dockSite = DockSite;
			if (dockSite != null)
				dockSite.OpenWindow(this, true);
		}

		#region Focus memory

		/// <summary>
		/// Gets or sets the element within the content that last had the keyboard focus.
		/// </summary>
		internal IInputElement FocusedElement {
			get => focusedElement?.Target as IInputElement;
			set => focusedElement = (value == null ? null : new WeakReference(value));
		}

		/// <summary>
		/// Gets the date and time the <see cref="DockingWindow"/> last became active.
		/// </summary>
		public DateTime LastFocusedDateTime { get; private set; }

		/// <summary>
		/// Moves the keyboard focus back into the content: the element that last had it, else the first focusable one.
		/// </summary>
		/// <returns><c>true</c> if the content has the keyboard focus; otherwise, <c>false</c>.</returns>
		internal bool FocusContent() {
			UIElement content = Content as UIElement;
			if (content == null)
				return false;

			UIElement focused = FocusedElement as UIElement;
			if ((focused != null) && (focused == content || content.IsAncestorOf(focused)) && focused.Focus())
				return true;

			if (content.Focusable && content.Focus())
				return true;
			content.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
			return content.IsKeyboardFocusWithin;
		}

		/// <summary>
		/// Follows the keyboard focus within the content to activate and deactivate the window in its <see cref="DockSite"/>.
		/// </summary>
		/// <param name="oldContent">The old content.</param>
		/// <param name="newContent">The new content.</param>
		protected override void OnContentChanged(object oldContent, object newContent) {
			base.OnContentChanged(oldContent, newContent);

			if (oldContent is UIElement oldElement)
				oldElement.IsKeyboardFocusWithinChanged -= OnContentIsKeyboardFocusWithinChanged;
			if (newContent is UIElement newElement)
				newElement.IsKeyboardFocusWithinChanged += OnContentIsKeyboardFocusWithinChanged;

			// The container shows the content of its selected window, also when the content changes after the window was selected
			DockingWindowContainer container = ParentContainer;
			if ((container != null) && (container.SelectedWindow == this))
				container.OnSelectedWindowChanged();
		}

		private void OnContentIsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e) => UpdateIsActive();

		/// <summary>
		/// Follows the keyboard focus within the window to activate and deactivate it in its <see cref="DockSite"/>.
		/// </summary>
		/// <param name="e">Event data.</param>
		protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e) {
			base.OnIsKeyboardFocusWithinChanged(e);
			UpdateIsActive();
		}

		/// <summary>
		/// Gets whether the keyboard focus is within the <see cref="DockingWindow"/>, or within its container with the window selected.
		/// </summary>
		internal bool IsFocusWithin {
			get {
				DockingWindowContainer container = ParentContainer;
				return IsKeyboardFocusWithin || (IsSelected && (container != null) && container.IsKeyboardFocusWithin);
			}
		}

		/// <summary>
		/// Activates or deactivates the window in its <see cref="DockSite"/> when <see cref="IsFocusWithin"/> changes, whatever its content.
		/// </summary>
		internal void UpdateIsActive() {
			if (IsFocusWithin == isActive)
				return;
			isActive = !isActive;
			DockSite dockSite = DockSite;
			if (isActive) {
				LastFocusedDateTime = DateTime.Now;
				if (dockSite != null)
					dockSite.RaiseEvent(new DockingWindowEventArgs(this, DockSite.WindowActivatedEvent, this));
			}
			else if (dockSite != null)
				dockSite.RaiseEvent(new DockingWindowEventArgs(this, DockSite.WindowDeactivatedEvent, this));
		}

		/// <summary>
		/// Sorts windows by the date and time they last had the focus, the latest first; equal ones keep their order.
		/// </summary>
		internal class LastFocusedDateTimeComparer : IComparer<DockingWindow> {
			private readonly DockingWindow[] windows;

			public LastFocusedDateTimeComparer(DockingWindow[] windows) {
				// A copy: the callers sort the array they pass, so its positions change during the sort
				this.windows = (DockingWindow[])windows.Clone();
			}

			public int Compare(DockingWindow x, DockingWindow y) {
				if (x == y)
					return 0;
				int result = y.LastFocusedDateTime.CompareTo(x.LastFocusedDateTime);
				if (result == 0)
					result = Array.IndexOf(windows, x).CompareTo(Array.IndexOf(windows, y));
				return result;
			}
		}

		#endregion

		/// <summary>
		/// Selects and activates the window when its tab is clicked.
		/// </summary>
		/// <param name="e">Event data.</param>
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e) {
			base.OnMouseLeftButtonDown(e);

			if ((!e.Handled) && (e.Source == this) && (!isContainerForItem) && (e.ClickCount == 1))
				Activate(true);
		}

		#region Commands

		private static void OnIsOpenCanExecute(object sender, CanExecuteRoutedEventArgs e)
			=> e.CanExecute = ((DockingWindow)sender).IsOpen;

		private static void OnIsClosedCanExecute(object sender, CanExecuteRoutedEventArgs e)
			=> e.CanExecute = !((DockingWindow)sender).IsOpen && (((DockingWindow)sender).DockSite != null);

		private static void OnActivateWindowExecuted(object sender, ExecutedRoutedEventArgs e)
			=> ((DockingWindow)sender).Activate(true);

		private static void OnOpenWindowExecuted(object sender, ExecutedRoutedEventArgs e)
			=> ((DockingWindow)sender).Open();

		private static void OnDestroyWindowCanExecute(object sender, CanExecuteRoutedEventArgs e)
			=> e.CanExecute = ((DockingWindow)sender).RegisteredDockSite != null;

		private static void OnDestroyWindowExecuted(object sender, ExecutedRoutedEventArgs e) {
			DockingWindow window = (DockingWindow)sender;
			DockSite dockSite = window.RegisteredDockSite;
			if ((dockSite != null) && (!window.IsOpen || window.Close()))
				dockSite.RemoveWindowFromCollections(window);
		}

		#endregion

		#region Dragging

		/// <summary>
		/// Gets or sets what a drag of the window's tab works with.
		/// </summary>
		internal DragContext Context {
			get => context;
			set => context = value;
		}

		/// <summary>
		/// Holds what a drag of the window's tab works with.
		/// </summary>
		internal class DragContext {
			/// <summary>Gets or sets the object that decides where the window may be docked.</summary>
			public DockTargetBase ElementAdapter { get; set; }
			/// <summary>Gets or sets the tab strip of the container the window was dragged from.</summary>
			public UIElement DocumentWindow { get; set; }
			/// <summary>Gets or sets the index of the window in its container when the drag started.</summary>
			public int OriginalIndex { get; set; }
		}

		/// <summary>
		/// Starts a drag of the window's tab.
		/// </summary>
		internal void OnRaftStarting(IPreviewWindow previewWindow, DockingPreviewEventArgs e) {
			DockingWindowContainer container = ParentContainer;
			Context = new DragContext();
			if (container != null) {
				Context.DocumentWindow = container.ItemsHost;
				Context.OriginalIndex = container.Items.IndexOf(this);
			}
		}

		/// <summary>
		/// Moves the window's tab within its own tab strip to the tab under the mouse.
		/// </summary>
		internal void OnRaftMoving(IPreviewWindow previewWindow, DockingPreviewEventArgs e) {
			previewWindow.IsActive = false;
			DockSite dockSite = DockSite;
			if (dockSite != null)
				dockSite.ClearTargets();

			DockingWindowContainer container = ParentContainer;
			if ((container == null) || (Context == null) || (Context.DocumentWindow == null))
				return;

			Point position = e.MouseEventArgs.GetPosition(Context.DocumentWindow);
			Rect[] slots = container.GetItemLayoutSlots();
			for (int index = 0; index < slots.Length; index++) {
				if ((!slots[index].IsEmpty) && slots[index].Contains(position)) {
					if (container.Items.IndexOf(this) != index)
						DockSite.MoveWindowToIndex(this, index);
					break;
				}
			}
		}

		/// <summary>
		/// Ends a drag of the window's tab.
		/// </summary>
		internal void OnRaftDragFinished(IPreviewWindow previewWindow, DockingPreviewEventArgs e) {
			if (e.Cancel && (Context != null) && (ParentContainer != null) && (ParentContainer.Items.IndexOf(this) != Context.OriginalIndex))
				DockSite.MoveWindowToIndex(this, Context.OriginalIndex);

			DockSite dockSite = DockSite;
			// The guides are built anew for the next drag, as after a raft drag
			if (dockSite != null)
				dockSite.ClearPreviewHosts();
			Context = null;
		}

		/// <summary>
		/// Starts a drag of a document's tab.
		/// </summary>
		internal void OnDocumentRaftStarting(object sender, DockingPreviewEventArgs e) {
			OnRaftStarting((IPreviewWindow)sender, e);
			DockingWindowContainer container = ParentContainer;
			if (container != null)
				Context.ElementAdapter = DockSite.CreateDockTargetAdapter(container, container.VisualItems.Length > 1);
		}

		/// <summary>
		/// Follows a drag of a document's tab: reorders over its own tab strip, else shows where it would dock.
		/// </summary>
		internal void OnDocumentRaftMoving(object sender, DockingPreviewEventArgs e) {
			IPreviewWindow previewWindow = (IPreviewWindow)sender;
			DockSite dockSite = DockSite;
			if ((Context == null) || (dockSite == null) || (Context.ElementAdapter == null))
				return;

			if (VisualTreeHelperExtended.IsMouseOver(Context.DocumentWindow, e.MouseEventArgs))
				OnRaftMoving(previewWindow, e);
			else {
				DockTarget target = dockSite.UpdateTarget(this, Context.ElementAdapter, e.MouseEventArgs);
				previewWindow.IsActive = target.GetDirection() == Direction.None;
			}
		}

		/// <summary>
		/// Ends a drag of a document's tab: docks it at the target under the mouse, if any.
		/// </summary>
		internal void OnDocumentRaftDragFinished(object sender, DockingPreviewEventArgs e) {
			IPreviewWindow previewWindow = (IPreviewWindow)sender;
			DockSite dockSite = DockSite;
			if ((!e.Cancel) && (Context != null) && (dockSite != null) && (Context.ElementAdapter != null) && !VisualTreeHelperExtended.IsMouseOver(Context.DocumentWindow, e.MouseEventArgs)) {
				DockTarget target = dockSite.UpdateTarget(this, Context.ElementAdapter, e.MouseEventArgs);
				IDockTarget dockTarget = target.GetTarget() as IDockTarget;
				if ((target.GetDirection() != Direction.None) && (dockTarget != null))
					dockSite.DockWindow(this, dockTarget, target.GetDirection());
			}

			OnRaftDragFinished(previewWindow, e);
		}

		#endregion
	}
}
