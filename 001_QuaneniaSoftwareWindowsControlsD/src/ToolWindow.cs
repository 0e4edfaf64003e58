#nullable enable annotations
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// Represents a tool window that may be docked, auto-hidden, floated or shown as a document.
	/// </summary>
	public class ToolWindow : DockingWindow, IDockTarget {

		private static readonly DependencyPropertyKey CanAutoHideResolvedPropertyKey = DependencyProperty.RegisterReadOnly("CanAutoHideResolved", typeof(bool), typeof(ToolWindow), new FrameworkPropertyMetadata(true));
		private static readonly DependencyPropertyKey CanBecomeDocumentResolvedPropertyKey = DependencyProperty.RegisterReadOnly("CanBecomeDocumentResolved", typeof(bool), typeof(ToolWindow), new FrameworkPropertyMetadata(true));
		private static readonly DependencyPropertyKey CanRaftResolvedPropertyKey = DependencyProperty.RegisterReadOnly("CanRaftResolved", typeof(bool), typeof(ToolWindow), new FrameworkPropertyMetadata(true));

		internal static readonly DependencyProperty DefaultDockProperty;
		private static readonly DependencyPropertyKey HasTitleBarResolvedPropertyKey = DependencyProperty.RegisterReadOnly("HasTitleBarResolved", typeof(bool), typeof(ToolWindow), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Identifies the <see cref="CanAutoHide"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CanAutoHideProperty = DependencyProperty.Register("CanAutoHide", typeof(bool?), typeof(ToolWindow), new FrameworkPropertyMetadata((object)null, OnCanAutoHideChanged));

		/// <summary>
		/// Identifies the <see cref="CanAutoHideResolved"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CanAutoHideResolvedProperty;

		/// <summary>
		/// Identifies the <see cref="CanBecomeDocument"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CanBecomeDocumentProperty = DependencyProperty.Register("CanBecomeDocument", typeof(bool?), typeof(ToolWindow), new FrameworkPropertyMetadata((object)null, OnCanBecomeDocumentChanged));

		/// <summary>
		/// Identifies the <see cref="CanBecomeDocumentResolved"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CanBecomeDocumentResolvedProperty;

		/// <summary>
		/// Identifies the <see cref="CanRaft"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CanRaftProperty = DependencyProperty.Register("CanRaft", typeof(bool?), typeof(ToolWindow), new FrameworkPropertyMetadata((object)null, OnCanRaftChanged));

		/// <summary>
		/// Identifies the <see cref="CanRaftResolved"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CanRaftResolvedProperty;

		/// <summary>
		/// Identifies the <see cref="HasTitleBar"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HasTitleBarProperty;

		/// <summary>
		/// Identifies the <see cref="HasTitleBarResolved"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HasTitleBarResolvedProperty;

		/// <summary>
		/// Identifies the <see cref="IsTitleTruncated"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsTitleTruncatedProperty;

		/// <summary>
		/// Identifies the <see cref="RaftingLocation"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty RaftingLocationProperty;

		/// <summary>
		/// Called when the <see cref="ToolWindow"/> class is being initialized.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static ToolWindow() {

			// Register properties
			CanAutoHideResolvedProperty = CanAutoHideResolvedPropertyKey.DependencyProperty;
			CanBecomeDocumentResolvedProperty = CanBecomeDocumentResolvedPropertyKey.DependencyProperty;
			CanRaftResolvedProperty = CanRaftResolvedPropertyKey.DependencyProperty;
			DefaultDockProperty = DependencyProperty.Register("DefaultDock", typeof(Dock), typeof(ToolWindow), new FrameworkPropertyMetadata(System.Windows.Controls.Dock.Right));
			HasTitleBarProperty = DependencyProperty.Register("HasTitleBar", typeof(bool?), typeof(ToolWindow), new FrameworkPropertyMetadata((object)null, OnHasTitleBarChanged));
			HasTitleBarResolvedProperty = HasTitleBarResolvedPropertyKey.DependencyProperty;
			IsTitleTruncatedProperty = DependencyProperty.Register("IsTitleTruncated", typeof(bool), typeof(ToolWindow), new FrameworkPropertyMetadata(false));
			RaftingLocationProperty = DependencyProperty.Register("RaftingLocation", typeof(Point?), typeof(ToolWindow), new FrameworkPropertyMetadata((PropertyChangedCallback)null));

			// Override default properties
			DockSite.CanToolWindowsAutoHideProperty.OverrideMetadata(typeof(ToolWindow), new FrameworkPropertyMetadata((object)true, OnCanAutoHideChanged));
			DockSite.CanToolWindowsBecomeDocumentsProperty.OverrideMetadata(typeof(ToolWindow), new FrameworkPropertyMetadata((object)true, OnCanBecomeDocumentChanged));
			DockSite.CanToolWindowsRaftProperty.OverrideMetadata(typeof(ToolWindow), new FrameworkPropertyMetadata((object)true, OnCanRaftChanged));
			DockSite.ToolWindowsHaveOptionsProperty.OverrideMetadata(typeof(ToolWindow), new FrameworkPropertyMetadata((object)true, OnPropertyChangedForceMeasure));
			DockSite.ToolWindowsHaveTitleBarsProperty.OverrideMetadata(typeof(ToolWindow), new FrameworkPropertyMetadata((object)true, OnHasTitleBarChanged));
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolWindow), new FrameworkPropertyMetadata(typeof(ToolWindow)));
			ToolWindowContainer.IsTitleBarAllowedProperty.OverrideMetadata(typeof(ToolWindow), new FrameworkPropertyMetadata((object)true, OnHasTitleBarChanged));

			// Register events
			CommandManager.RegisterClassCommandBinding(typeof(ToolWindow), new CommandBinding(DockingCommands.MakeDockable, MakeDockable_Executed, MakeDockable_CanExecute));
			CommandManager.RegisterClassCommandBinding(typeof(ToolWindow), new CommandBinding(DockingCommands.MakeDocument, MakeDocument_Executed, MakeDocument_CanExecute));
			CommandManager.RegisterClassCommandBinding(typeof(ToolWindow), new CommandBinding(DockingCommands.MakeFloating, MakeFloating_Executed, MakeFloating_CanExecute));

		}

		/// <summary>
		/// Creates a new instance of the <see cref="ToolWindow"/> class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ToolWindow()
			: this(null) {
		}

		/// <summary>
		/// Creates a new instance of the <see cref="ToolWindow"/> class.
		/// </summary>
		/// <param name="dockSite">The <see cref="DockSite"/> instance that owns the <see cref="DockingWindow"/>.</param>
		public ToolWindow(DockSite? dockSite)
			: this(dockSite, null, null, null, null) {
		}

		/// <summary>
		/// Creates a new instance of the <see cref="ToolWindow"/> class.
		/// </summary>
		/// <param name="dockSite">The <see cref="DockSite"/> instance that owns the <see cref="DockingWindow"/>.</param>
		/// <param name="name">The string that uniquely identifies the <see cref="DockingWindow"/> within the <see cref="DockSite"/> instance.</param>
		/// <param name="title">The string that identifies the <see cref="DockingWindow"/> to the end-user.</param>
		/// <param name="imageSource">The <see cref="ImageSource"/> associated with the <see cref="DockingWindow"/> instance.</param>
		/// <param name="content">The object associated with the focusable element.</param>
		public ToolWindow(DockSite? dockSite, string? name, string? title, ImageSource? imageSource, object? content)
			: this(false) {
			Name = name;
			Title = title;
			ImageSource = imageSource;
			Content = content;

			// Register the tool window
			if (dockSite is not null)
				dockSite.ToolWindows.Add(this);
		}

		/// <summary>
		/// Called by a derived class when the <see cref="DockingWindow"/> is initially created and all other creation operations should be ignored.
		/// </summary>
		internal ToolWindow(bool ignore)
			: base(ignore) {
		}

		/// <summary>
		/// Can execute the MakeDockable command.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event data.</param>
		private static void MakeDockable_CanExecute(object sender, CanExecuteRoutedEventArgs e) {
			ToolWindow toolWindow = (ToolWindow)sender;
			switch (toolWindow.State) {
				case DockingWindowState.Floating:
					e.CanExecute = toolWindow.CanRaftResolved;
					break;
				case DockingWindowState.Document:
				case DockingWindowState.AutoHide:
					e.CanExecute = toolWindow.CanDockLeftResolved || toolWindow.CanDockTopResolved || toolWindow.CanDockRightResolved || toolWindow.CanDockBottomResolved;
					break;
				default:
					e.CanExecute = true;
					break;
			}
		}

		/// <summary>
		/// Executes the MakeDockable command.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event data.</param>
		private static void MakeDockable_Executed(object sender, ExecutedRoutedEventArgs e) {
			ToolWindow toolWindow = (ToolWindow)sender;
			switch (toolWindow.State) {
				case DockingWindowState.Document:
				case DockingWindowState.AutoHide:
					toolWindow.Dock();
					toolWindow.Activate(true);
					break;
				case DockingWindowState.Floating:
					toolWindow.Undock();
					toolWindow.Activate(true);
					break;
			}
		}

		/// <summary>
		/// Can execute the MakeDocument command.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event data.</param>
		private static void MakeDocument_CanExecute(object sender, CanExecuteRoutedEventArgs e) {
			ToolWindow toolWindow = (ToolWindow)sender;
			e.CanExecute = toolWindow.CanBecomeDocumentResolved;
		}

		/// <summary>
		/// Executes the MakeDocument command.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event data.</param>
		private static void MakeDocument_Executed(object sender, ExecutedRoutedEventArgs e) {
			ToolWindow toolWindow = (ToolWindow)sender;
			switch (toolWindow.State) {
				case DockingWindowState.Docked:
				case DockingWindowState.Undocked:
				case DockingWindowState.Floating:
				case DockingWindowState.AutoHide:
					toolWindow.MoveToMdi();
					toolWindow.Activate(true);
					break;
			}
		}

		/// <summary>
		/// Can execute the MakeFloating command.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event data.</param>
		private static void MakeFloating_CanExecute(object sender, CanExecuteRoutedEventArgs e) {
			ToolWindow toolWindow = (ToolWindow)sender;
			e.CanExecute = toolWindow.CanRaftResolved;
		}

		/// <summary>
		/// Executes the MakeFloating command.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event data.</param>
		private static void MakeFloating_Executed(object sender, ExecutedRoutedEventArgs e) {
			ToolWindow toolWindow = (ToolWindow)sender;
			switch (toolWindow.State) {
				case DockingWindowState.Docked:
				case DockingWindowState.Undocked:
				case DockingWindowState.Document:
				case DockingWindowState.AutoHide:
					toolWindow.Float();
					toolWindow.Activate(true);
					break;
			}
		}

		/// <summary>
		/// Called when raft mode is being started during header dragging.
		/// </summary>
		/// <param name="sender">The object invoking the event.</param>
		/// <param name="e">A <see cref="Preview.DockingPreviewEventArgs"/> that contains the event data.</param>
		private void OnHeaderRaftStarting(object? sender, Preview.DockingPreviewEventArgs e) {
			Preview.IPreviewWindow previewWindow = (Preview.IPreviewWindow)sender!;
			OnRaftStarting(previewWindow, e);
			Context.ElementAdapter = DockSite.CreateElementAdapter(this);
		}

		/// <summary>
		/// Called when rafting is being done during header dragging.
		/// </summary>
		/// <param name="sender">The object invoking the event.</param>
		/// <param name="e">A <see cref="Preview.DockingPreviewEventArgs"/> that contains the event data.</param>
		private void OnHeaderRaftMoving(object? sender, Preview.DockingPreviewEventArgs e) {
			Preview.IPreviewWindow previewWindow = (Preview.IPreviewWindow)sender!;

			if (!DockingUtilities.IsCtrlPressed() && VisualTreeHelperExtended.IsMouseOver(Context.DocumentWindow, e.MouseEventArgs))
				OnRaftMoving(previewWindow, e);
			else {
				DockTarget target = DockSite!.UpdateTarget(this, Context.ElementAdapter, e.MouseEventArgs);
				previewWindow.IsActive = target.GetDirection() == Direction.None;
			}
		}

		/// <summary>
		/// Called when rafting finishes during header dragging.
		/// </summary>
		/// <param name="sender">The object invoking the event.</param>
		/// <param name="e">A <see cref="Preview.DockingPreviewEventArgs"/> that contains the event data.</param>
		private void OnHeaderRaftDragFinished(object? sender, Preview.DockingPreviewEventArgs e) {
			Preview.IPreviewWindow previewWindow = (Preview.IPreviewWindow)sender!;

			// Only move the window when the movement was not cancelled and the mouse left the original window
			if (!e.Cancel && !VisualTreeHelperExtended.IsMouseOver(Context.DocumentWindow, e.MouseEventArgs)) {
				DockSite.MoveWindowToIndex(this, Context.OriginalIndex);
				DockTarget target = DockSite!.UpdateTarget(this, Context.ElementAdapter, e.MouseEventArgs);
				IDockTarget? dockTarget = target.GetTarget() as IDockTarget;
				if ((target.GetDirection() != Direction.None) && (dockTarget is not null))
					DockSite.DockWindow(this, dockTarget, target.GetDirection());
				else if (CanRaftResolved) {
					// Dock this tool window as a standard floating window
					DockSite.ProcessDropTarget(this, true, previewWindow.Location, true);
				}
			}

			OnRaftDragFinished(previewWindow, e);
		}

		/// <summary>
		/// Sets the value of the <see cref="CanAutoHideResolved"/> dependency property.
		/// </summary>
		private void SetCanAutoHide() {
			DockSite? dockSite;
			bool? value;

			// Update CanAutoHideResolved if necessary
			switch (State) {
				case DockingWindowState.Docked:
				case DockingWindowState.AutoHide:
					value = CanAutoHide;
					dockSite = DockSite;
					CanAutoHideResolved = value ?? (dockSite is null ? true : dockSite.CanToolWindowsAutoHide);
					break;
				default:
					CanAutoHideResolved = false;
					break;
			}
		}

		/// <summary>
		/// Sets the value of the <see cref="CanBecomeDocumentResolved"/> dependency property.
		/// </summary>
		private void SetCanBecomeDocument() {

			// Update CanBecomeDocumentResolved
			bool? value = CanBecomeDocument;
			DockSite? dockSite = DockSite;
			CanBecomeDocumentResolved = value ?? (dockSite is null ? true : dockSite.CanToolWindowsBecomeDocuments);
		}

		/// <summary>
		/// Sets the value of the <see cref="CanRaftResolved"/> dependency property.
		/// </summary>
		private void SetCanRaft() {

			// Update CanRaftResolved
			bool? value = CanRaft;
			DockSite? dockSite = DockSite;
			CanRaftResolved = value ?? (dockSite is null ? true : dockSite.CanToolWindowsRaft);
		}

		/// <summary>
		/// Sets the value of the <see cref="HasTitleBarResolved"/> dependency property.
		/// </summary>
		private void SetHasTitleBar() {

			// Hides the title bar when the parent container does not allow one
			if (!ToolWindowContainer.GetIsTitleBarAllowed(this))
				HasTitleBarResolved = false;

			// Update HasTitleBarResolved
			else {
				bool? value = HasTitleBar;
				DockSite? dockSite = DockSite;
				HasTitleBarResolved = value ?? (dockSite is null ? true : dockSite.ToolWindowsHaveTitleBars);
			}
		}

		/// <summary>
		/// Automatically hides the <see cref="ToolWindow"/>.
		/// </summary>
		public void AutoHide() {
			DockSite? dockSite = DockSite;
			if (dockSite is not null)
				dockSite.DockToNearestSide(this);
		}

		/// <summary>
		/// Automatically hides the <see cref="ToolWindow"/> and sets the <paramref name="dock"/> from where it appears.
		/// </summary>
		/// <param name="dock">The <see cref="Dock"/> from where to hide the <see cref="DockingWindow"/>.</param>
		public void AutoHide(Dock dock) {
			DockSite? dockSite = DockSite;
			if (dockSite != null)
				dockSite.DockTo(this, dock);
		}

		/// <summary>
		/// Gets or sets if the <see cref="DockingWindow"/> can auto-hide.  This is a dependency property.
		/// </summary>
		public bool? CanAutoHide {
			get => (bool?)GetValue(CanAutoHideProperty);
			set => SetValue(CanAutoHideProperty, value);
		}

		/// <summary>
		/// Gets if the <see cref="DockingWindow"/> may auto-hide.
		/// </summary>
		public bool CanAutoHideResolved {
			get => (bool)GetValue(CanAutoHideResolvedProperty);
			private set => SetValue(CanAutoHideResolvedPropertyKey, value);
		}

		/// <summary>
		/// Gets or sets if the <see cref="DockingWindow"/> can be transformed into a document.  This is a dependency property.
		/// </summary>
		public bool? CanBecomeDocument {
			get => (bool?)GetValue(CanBecomeDocumentProperty);
			set => SetValue(CanBecomeDocumentProperty, value);
		}

		/// <summary>
		/// Gets if the <see cref="ToolWindow"/> may become a document.
		/// </summary>
		public bool CanBecomeDocumentResolved {
			get => (bool)GetValue(CanBecomeDocumentResolvedProperty);
			private set => SetValue(CanBecomeDocumentResolvedPropertyKey, value);
		}

		/// <summary>
		/// Gets or sets if the <see cref="ToolWindow"/> may be rafted.  This is a dependency property.
		/// </summary>
		public bool? CanRaft {
			get => (bool?)GetValue(CanRaftProperty);
			set => SetValue(CanRaftProperty, value);
		}

		/// <summary>
		/// Gets if the <see cref="ToolWindow"/> may be rafted.
		/// </summary>
		public bool CanRaftResolved {
			get => (bool)GetValue(CanRaftResolvedPropertyKey.DependencyProperty);
			private set => SetValue(CanRaftResolvedPropertyKey, value);
		}

		/// <summary>
		/// Gets or sets the side used by default when docking the <see cref="ToolWindow"/>.
		/// </summary>
		internal System.Windows.Controls.Dock DefaultDock {
			get => (System.Windows.Controls.Dock)GetValue(DefaultDockProperty);
			set => SetValue(DefaultDockProperty, value);
		}

		/// <summary>
		/// Docks the <see cref="DockingWindow"/>.
		/// </summary>
		public void Dock() {
			DockSite? dockSite = DockSite;
			if (dockSite is not null)
				dockSite.DockWindowInState(this, DockingWindowState.Docked);
		}

		/// <summary>
		/// Docks the <see cref="ToolWindow"/>.
		/// </summary>
		/// <param name="target">The target within the <see cref="DockSite"/> onto which to dock the object.</param>
		/// <param name="direction">The relative <see cref="Direction"/> within the <paramref name="target"/> to dock the object.</param>
		public void Dock(IDockTarget target, Direction direction) {
			DockSite? dockSite = DockSite;
			if (dockSite is not null)
				dockSite.DockWindow(this, target, direction);
		}

		/// <summary>
		/// Docks the <see cref="ToolWindow"/> as a <see cref="FloatingWindow"/>.
		/// </summary>
		public void Float() {
			DockSite? dockSite = DockSite;
			if (dockSite is not null)
				dockSite.ProcessDropTarget(this, false, RaftingLocation, false);
		}

		/// <summary>
		/// Docks the <see cref="ToolWindow"/> as a <see cref="FloatingWindow"/> within the specified position.
		/// </summary>
		/// <param name="position">The position of the <see cref="ToolWindow"/> within the workspace.</param>
		public void Float(Point position) {
			DockSite? dockSite = DockSite;
			if (dockSite is not null) {
				dockSite.ProcessDropTarget(this, false, position, false);
			}
		}

		/// <summary>
		/// Gets or sets if the <see cref="DockingWindow"/> window has a title bar, and therefore may be dragged.  This is a dependency property.
		/// </summary>
		public bool? HasTitleBar {
			get => (bool?)GetValue(HasTitleBarProperty);
			set => SetValue(HasTitleBarProperty, value);
		}

		/// <summary>
		/// Gets if the <see cref="ToolWindow"/> has a title bar, and therefore may be dragged.
		/// </summary>
		public bool HasTitleBarResolved {
			get => (bool)GetValue(HasTitleBarResolvedPropertyKey.DependencyProperty);
			private set => SetValue(HasTitleBarResolvedPropertyKey, value);
		}

		/// <summary>
		/// Gets the <see cref="Direction"/> value specifying where the <see cref="DockingWindow"/> is relative to the main workspace.
		/// </summary>
		/// <returns>A <see cref="Direction"/> value.</returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		public Direction GetDirectionRelativeToWorkspace() {
			if (IsOpen) {
				DockSite? dockSite;

				switch (State) {
					case DockingWindowState.Docked:
						dockSite = DockSite;
						if ((dockSite is not null) && (ParentContainer is not null)) {
							Workspace? workspace = dockSite.Workspace;
							if (workspace is not null) {

								// Locate the SplitContainer containing both this ToolWindow and the workspace
								SplitContainer? splitContainer = ParentContainer.FindCommonVisualAncestor(workspace) as SplitContainer;
								if (splitContainer is not null) {
									int workspaceChildIndex = -1;
									int childIndexContainer = -1;
									for (int i = 0; i < splitContainer.Children.Count; i++) {
										if ((workspaceChildIndex == -1) && ((splitContainer.Children[i] == workspace) || splitContainer.Children[i].IsAncestorOf(workspace)))
											workspaceChildIndex = i;
										if ((childIndexContainer == -1) && splitContainer.Children[i].IsAncestorOf(ParentContainer))
											childIndexContainer = i;
										if ((workspaceChildIndex != -1) && (childIndexContainer != -1))
											break;
									}

									if ((workspaceChildIndex != -1) && (childIndexContainer != -1) && (workspaceChildIndex != childIndexContainer)) {
										if (splitContainer.Orientation == Orientation.Horizontal)
											return (workspaceChildIndex > childIndexContainer ? Direction.Left : Direction.Right);
										else
											return (workspaceChildIndex > childIndexContainer ? Direction.Top : Direction.Bottom);
									}
								}
							}
						}
						break;
					case DockingWindowState.Document:
						return Direction.Content;
					case DockingWindowState.AutoHide:

						// See if within an auto-hide host
						dockSite = DockSite;
						if ((dockSite is not null) && dockSite.AutoHideHost.TryGetDock(this, out Dock dock))
							return DockingUtilities.ToDirection(dock);
						break;
				}
			}
			return Direction.None;
		}

		/// <summary>
		/// Gets or sets if the <see cref="ToolWindow"/> title is truncated.  This is a dependency property.
		/// </summary>
		public bool IsTitleTruncated {
			get => (bool)GetValue(IsTitleTruncatedProperty);
			set => SetValue(IsTitleTruncatedProperty, value);
		}

		/// <summary>
		/// Moves the <see cref="ToolWindow"/> to a tab of the tabbed mdi container.
		/// </summary>
		public void MoveToMdi() {
			DockSite? dockSite = DockSite;
			if (dockSite != null)
				dockSite.DockWindowInState(this, DockingWindowState.Document);
		}

		/// <summary>
		/// Moves the <see cref="ToolWindow"/> to the specified <paramref name="target"/> as a tab of the tabbed mdi container.
		/// </summary>
		/// <param name="target">The <see cref="TabbedMdiContainer"/> onto which to move the <see cref="DockingWindow"/>.</param>
		/// <param name="direction">The relative <see cref="Direction"/> within the tabbed mdi where to dock the <see cref="DockingWindow"/>.</param>
		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
		public void MoveToMdi(TabbedMdiContainer? target, Direction direction)
			=> Dock(target!, direction);

		/// <summary>
		/// Raises the <see cref="FrameworkElement.Initialized"/> event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnInitialized(EventArgs e) {
			base.OnInitialized(e);

			if (AutoApplyStyleToInheritedClasses) {
				if (GetType() != typeof(ToolWindow)) {
					SetResourceReference(StyleProperty, typeof(ToolWindow));
				}
			}
		}

		/// <summary>
		/// Invoked when an unhandled <see cref="UIElement.MouseLeftButtonDown"/> routed event reaches this object along its route.
		/// </summary>
		/// <param name="e">Event data for the event.</param>
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e) {
			base.OnMouseLeftButtonDown(e);

			if (e.Handled || (e.Source != this) || (ParentContainer is null))
				return;

			// Only docked windows and documents within a tabbed mdi container are handled
			DockingWindowState state = DockingWindow.GetState(this);
			switch (state) {
				case DockingWindowState.Docked:
				case DockingWindowState.Undocked:
					break;
				case DockingWindowState.Document:
					if (!(Parent is TabbedMdiContainer))
						return;
					break;
				default:
					return;
			}

			DockSite? dockSite = DockSite;
			if (dockSite is not null) {
				if (state == DockingWindowState.Document) {

					// Start document movement
					if ((e.ClickCount == 1) && CanDragResolved) {
						Preview.IPreviewWindow previewWindow = dockSite.CreatePreviewWindow(this);
						previewWindow.EnterMove += new EventHandler<Preview.DockingPreviewEventArgs>(OnDocumentRaftStarting);
						previewWindow.Moving += new EventHandler<Preview.DockingPreviewEventArgs>(OnDocumentRaftMoving);
						previewWindow.ExitMove += new EventHandler<Preview.DockingPreviewEventArgs>(OnDocumentRaftDragFinished);
						previewWindow.SetupByControl(this, new Preview.DocumentRaftingDropTarget());
						previewWindow.StartPreview();
					}
				}
				else if ((e.ClickCount == 1) && CanDragResolved && dockSite.CanToolWindowTabsDrag) {

					// Start window movement
					Preview.IPreviewWindow previewWindow = dockSite.CreatePreviewWindow(this);
					previewWindow.EnterMove += new EventHandler<Preview.DockingPreviewEventArgs>(OnHeaderRaftStarting);
					previewWindow.Moving += new EventHandler<Preview.DockingPreviewEventArgs>(OnHeaderRaftMoving);
					previewWindow.ExitMove += new EventHandler<Preview.DockingPreviewEventArgs>(OnHeaderRaftDragFinished);
					previewWindow.SetupByControl(this, new Preview.ToolWindowRaftingDropTarget());
					previewWindow.StartPreview();
				}
				else if (e.ClickCount == 2) {

					// Toggle between docked and floating on double-click
					if (dockSite.CanToolWindowTabsToggleStateOnDoubleClick) {
						if (State == DockingWindowState.Docked) {
							if (CanRaftResolved)
								Undock();
						}
						else if (CanDockLeftResolved || CanDockTopResolved || CanDockRightResolved || CanDockBottomResolved)
							Dock();
					}
					dockSite.ActivateWindow(this);
				}
			}

			e.Handled = true;
		}

		/// <summary>
		/// Raises the <see cref="StateChanged"/> event.
		/// </summary>
		/// <param name="oldValue">The old <see cref="DependencyProperty"/> value.</param>
		/// <param name="newValue">The new <see cref="DependencyProperty"/> value.</param>
		protected override void OnStateChanged(DockingWindowState oldValue, DockingWindowState newValue) {
			base.OnStateChanged(oldValue, newValue);

			// Update CanAutoHideResolved
			SetCanAutoHide();
		}

		/// <summary>
		/// Occurs when <see cref="CanAutoHide"/> changes.
		/// </summary>
		/// <param name="d">The source object.</param>
		/// <param name="e">Event data.</param>
		private static void OnCanAutoHideChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
			=> ((ToolWindow)d).SetCanAutoHide();

		/// <summary>
		/// Occurs when <see cref="CanBecomeDocument"/> changes.
		/// </summary>
		/// <param name="d">The source object.</param>
		/// <param name="e">Event data.</param>
		private static void OnCanBecomeDocumentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
			=> ((ToolWindow)d).SetCanBecomeDocument();

		/// <summary>
		/// Occurs when <see cref="CanRaft"/> changes.
		/// </summary>
		/// <param name="d">The source object.</param>
		/// <param name="e">Event data.</param>
		private static void OnCanRaftChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
			=> ((ToolWindow)d).SetCanRaft();

		/// <summary>
		/// Occurs when <see cref="HasTitleBar"/> changes.
		/// </summary>
		/// <param name="d">The source object.</param>
		/// <param name="e">Event data.</param>
		private static void OnHasTitleBarChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
			=> ((ToolWindow)d).SetHasTitleBar();

		/// <summary>
		/// Gets or sets the <see cref="Point"/> used as the position when rafting the <see cref="ToolWindow"/>.
		/// </summary>
		/// <value>A <see cref="Point"/> instance.</value>
		public Point? RaftingLocation {
			get => (Point?)GetValue(RaftingLocationProperty);
			set => SetValue(RaftingLocationProperty, value);
		}

		/// <summary>
		/// Undocks the <see cref="ToolWindow"/>.
		/// </summary>
		public void Undock() {
			DockSite? dockSite = DockSite;
			if (dockSite is not null)
				dockSite.ProcessDropTarget(this, true, RaftingLocation, false);
		}

		/// <summary>
		/// Undocks the <see cref="ToolWindow"/> within the specified position.
		/// </summary>
		/// <param name="position">The position of the <see cref="ToolWindow"/> within the workspace.</param>
		public void Undock(Point position) {
			DockSite? dockSite = DockSite;
			if (dockSite is not null)
				dockSite.ProcessDropTarget(this, true, position, false);
		}

	}
}
