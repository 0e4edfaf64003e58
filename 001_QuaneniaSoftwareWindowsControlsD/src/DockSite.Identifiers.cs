namespace QuaneniaSoftware.Windows.Controls.Docking {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using QuaneniaSoftware.Windows.Controls.Docking.Primitives;
    using QuaneniaSoftware.Windows.Controls.Docking.Switching;
    using QuaneniaSoftware.Windows.Data;
    using QuaneniaSoftware.Windows.Media.Animation;
    using QuaneniaSoftware.Windows.Themes;

    /// <summary>
    /// Represents a control that hosts and manages the layout of <see cref="DockingWindow"/> objects.
    /// </summary>
    /// <remarks>
    /// A <b>DockSite</b> houses <see cref="DockingWindow"/> objects using a customizable layout.  <see cref="DocumentWindow"/> objects are displayed
    /// within the middle of the <b>DockSite</b>, while <see cref="ToolWindow"/> objects are displayed alongside the edges.
    /// </remarks>
    [ContentProperty("Content")]
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    public partial class DockSite : Control, IDockTarget {

        /// <summary>
        /// The identifier for the <see cref="ActiveWindow"/> dependency property key.
        /// </summary>
        private static readonly DependencyPropertyKey ActiveWindowPropertyKey = DependencyProperty.RegisterReadOnly("ActiveWindow", typeof(DockingWindow), typeof(DockSite), new FrameworkPropertyMetadata(null, OnActiveWindowPropertyChanged));

        /// <summary>
        /// The identifier for the <see cref="AutoHideHost"/> dependency property key.
        /// </summary>
        private static readonly DependencyPropertyKey AutoHideHostPropertyKey = DependencyProperty.RegisterReadOnly("AutoHideHost", typeof(AutoHideHost), typeof(DockSite), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// The identifier for the <see cref="DockHost"/> dependency property key.
        /// </summary>
        private static readonly DependencyPropertyKey DockHostPropertyKey = DependencyProperty.RegisterReadOnly("DockHost", typeof(DockHost), typeof(DockSite), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// The identifier for the <see cref="DockSite"/> attached read-only dependency property.
        /// </summary>
        private static readonly DependencyPropertyKey DockSitePropertyKey = DependencyProperty.RegisterAttachedReadOnly("DockSite", typeof(DockSite), typeof(DockSite), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, OnDockSitePropertyChanged));

        /// <summary>
        /// The identifier for the <see cref="LastActiveDocument"/> dependency property key.
        /// </summary>
        private static readonly DependencyPropertyKey LastActiveDocumentPropertyKey = DependencyProperty.RegisterReadOnly("LastActiveDocument", typeof(DockingWindow), typeof(DockSite), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// The identifier for the <see cref="LastActiveToolWindow"/> dependency property key.
        /// </summary>
        private static readonly DependencyPropertyKey LastActiveToolWindowPropertyKey = DependencyProperty.RegisterReadOnly("LastActiveToolWindow", typeof(ToolWindow), typeof(DockSite), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// The identifier for the <see cref="UniqueId"/> dependency property key.
        /// </summary>
        internal static readonly DependencyPropertyKey UniqueIdPropertyKey = DependencyProperty.RegisterReadOnly("UniqueId", typeof(Guid), typeof(DockSite), new FrameworkPropertyMetadata(Guid.Empty));

        /// <summary>
        /// The identifier for the <see cref="AreDocumentWindowsDestroyedOnClose"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty AreDocumentWindowsDestroyedOnCloseProperty = DependencyProperty.Register("AreDocumentWindowsDestroyedOnClose", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// The identifier for the <see cref="ActiveWindow"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ActiveWindowProperty = ActiveWindowPropertyKey.DependencyProperty;

        /// <summary>
        /// The identifier for the <see cref="AutoHideHost"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty AutoHideHostProperty = AutoHideHostPropertyKey.DependencyProperty;

        /// <summary>
        /// The identifier for an attached size dependency property.
        /// </summary>
        private static readonly DependencyProperty AutoHideDockingProperty = DependencyProperty.RegisterAttached("AutoHideDocking", typeof(Size), typeof(DockSite), new FrameworkPropertyMetadata(new Size()));

        /// <summary>
        /// The identifier for the <see cref="AutoHidePerContainer"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty AutoHidePerContainerProperty = DependencyProperty.Register("AutoHidePerContainer", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// The identifier for the <see cref="AutoHidePopupCloseAnimation"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty AutoHidePopupCloseAnimationProperty = DependencyProperty.Register("AutoHidePopupCloseAnimation", typeof(SlideAnimations), typeof(DockSite), new FrameworkPropertyMetadata(DefaultAutoHideAnimations));

        /// <summary>
        /// The identifier for the <see cref="AutoHidePopupCloseAnimationDuration"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty AutoHidePopupCloseAnimationDurationProperty = DependencyProperty.Register("AutoHidePopupCloseAnimationDuration", typeof(Duration), typeof(DockSite), new FrameworkPropertyMetadata(new Duration(TimeSpan.FromMilliseconds(DefaultAutoHideDuration))), ValidationHelper.ValidateDurationIsPositiveTimeSpan);

        /// <summary>
        /// The identifier for the <see cref="AutoHidePopupCloseDelay"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty AutoHidePopupCloseDelayProperty = DependencyProperty.Register("AutoHidePopupCloseDelay", typeof(Duration), typeof(DockSite), new FrameworkPropertyMetadata(new Duration(TimeSpan.FromMilliseconds(500d))), ValidationHelper.ValidateDurationIsPositiveTimeSpan);

        /// <summary>
        /// The identifier for the <see cref="AutoHidePopupOpenAnimation"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty AutoHidePopupOpenAnimationProperty = DependencyProperty.Register("AutoHidePopupOpenAnimation", typeof(SlideAnimations), typeof(DockSite), new FrameworkPropertyMetadata(DefaultAutoHideAnimations));

        /// <summary>
        /// The identifier for the <see cref="AutoHidePopupOpenAnimationDuration"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty AutoHidePopupOpenAnimationDurationProperty = DependencyProperty.Register("AutoHidePopupOpenAnimationDuration", typeof(Duration), typeof(DockSite), new FrameworkPropertyMetadata(new Duration(TimeSpan.FromMilliseconds(DefaultAutoHideDuration))), ValidationHelper.ValidateDurationIsPositiveTimeSpan);

        /// <summary>
        /// The identifier for the <see cref="AutoHidePopupOpenDelay"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty AutoHidePopupOpenDelayProperty = DependencyProperty.Register("AutoHidePopupOpenDelay", typeof(Duration), typeof(DockSite), new FrameworkPropertyMetadata(new Duration(TimeSpan.FromMilliseconds(DefaultAutoHideDelay))), ValidationHelper.ValidateDurationIsPositiveTimeSpan);

        /// <summary>
        /// The identifier for the <see cref="AutoHidePopupOpensOnMouseHover"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty AutoHidePopupOpensOnMouseHoverProperty = DependencyProperty.Register("AutoHidePopupOpensOnMouseHover", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// The identifier for the <see cref="CanDocumentWindowsClose"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CanDocumentWindowsCloseProperty = DependencyProperty.RegisterAttached("CanDocumentWindowsClose", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// The identifier for the <see cref="CanDocumentWindowsEditTitles"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CanDocumentWindowsEditTitlesProperty = DependencyProperty.RegisterAttached("CanDocumentWindowsEditTitles", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// The identifier for the <see cref="CanToolWindowsAttach"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CanToolWindowsAttachProperty = DependencyProperty.RegisterAttached("CanToolWindowsAttach", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// The identifier for the <see cref="CanToolWindowsAutoHide"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CanToolWindowsAutoHideProperty = DependencyProperty.RegisterAttached("CanToolWindowsAutoHide", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// The identifier for the <see cref="CanToolWindowsBecomeDocuments"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CanToolWindowsBecomeDocumentsProperty = DependencyProperty.RegisterAttached("CanToolWindowsBecomeDocuments", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// The identifier for the <see cref="CanToolWindowsClose"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CanToolWindowsCloseProperty = DependencyProperty.RegisterAttached("CanToolWindowsClose", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// The identifier for the <see cref="CanToolWindowsDockBottom"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CanToolWindowsDockBottomProperty = DependencyProperty.RegisterAttached("CanToolWindowsDockBottom", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// The identifier for the <see cref="CanToolWindowsDockLeft"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CanToolWindowsDockLeftProperty = DependencyProperty.RegisterAttached("CanToolWindowsDockLeft", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// The identifier for the <see cref="CanToolWindowsDockRight"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CanToolWindowsDockRightProperty = DependencyProperty.RegisterAttached("CanToolWindowsDockRight", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// The identifier for the <see cref="CanToolWindowsDockTop"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CanToolWindowsDockTopProperty = DependencyProperty.RegisterAttached("CanToolWindowsDockTop", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// The identifier for the <see cref="CanToolWindowsDrag"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CanToolWindowsDragProperty = DependencyProperty.RegisterAttached("CanToolWindowsDrag", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// The identifier for the <see cref="CanToolWindowsRaft"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CanToolWindowsRaftProperty = DependencyProperty.RegisterAttached("CanToolWindowsRaft", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// The identifier for the <see cref="CanToolWindowTabsDrag"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CanToolWindowTabsDragProperty = DependencyProperty.RegisterAttached("CanToolWindowTabsDrag", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// The identifier for the <see cref="CanToolWindowTabsToggleStateOnDoubleClick"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CanToolWindowTabsToggleStateOnDoubleClickProperty = DependencyProperty.RegisterAttached("CanToolWindowTabsToggleStateOnDoubleClick", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// The identifier for the <see cref="ClosePerContainer"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ClosePerContainerProperty = DependencyProperty.Register("ClosePerContainer", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Identifies the Content dependency property.
        /// </summary>
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(DockSite), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Identifies the ContentTemplate dependency property.
        /// </summary>
        public static readonly DependencyProperty ContentTemplateProperty = DependencyProperty.Register("ContentTemplate", typeof(DataTemplate), typeof(DockSite), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Identifies the ContentTemplateSelector dependency property.
        /// </summary>
        public static readonly DependencyProperty ContentTemplateSelectorProperty = DependencyProperty.Register("ContentTemplateSelector", typeof(DataTemplateSelector), typeof(DockSite), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// The identifier for the <see cref="ControlSize"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ControlSizeProperty = DependencyProperty.RegisterAttached("ControlSize", typeof(Size), typeof(DockSite), new FrameworkPropertyMetadata(new Size()));

        /// <summary>
        /// The identifier for the <see cref="DefaultControlSize"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty DefaultControlSizeProperty = DependencyProperty.Register("DefaultControlSize", typeof(Size), typeof(DockSite), new FrameworkPropertyMetadata(new Size(200, 200)));

        /// <summary>
        /// Identifies the DesiredControlSize attached dependency property.
        /// </summary>
        private static readonly DependencyProperty DesiredControlSizeProperty = DependencyProperty.RegisterAttached("DesiredControlSize", typeof(Size), typeof(DockSite), new FrameworkPropertyMetadata(new Size()));

        /// <summary>
        /// The identifier for the <see cref="DockHost"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty DockHostProperty = DockHostPropertyKey.DependencyProperty;

        /// <summary>
        /// Identifies the DockSize attached dependency property.
        /// </summary>
        private static readonly DependencyProperty DockSizeProperty = DependencyProperty.RegisterAttached("DockSize", typeof(Size), typeof(DockSite), new FrameworkPropertyMetadata(new Size()));

        /// <summary>
        /// The identifier for the <see cref="DockSite"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty DockSiteProperty = DockSitePropertyKey.DependencyProperty;

        /// <summary>
        /// The identifier for the <see cref="FullScreen"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty FullScreenProperty = DependencyProperty.Register("FullScreen", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(false, OnFullScreenPropertyChanged));

        /// <summary>
        /// Identifies the HasFloatingBorder attached dependency property.
        /// </summary>
        internal static readonly DependencyProperty HasFloatingBorderProperty = DependencyProperty.RegisterAttached("HasFloatingBorder", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Identifies the IsFloatingWindow attached dependency property.
        /// </summary>
        internal static readonly DependencyProperty IsFloatingWindowProperty = DependencyProperty.RegisterAttached("IsFloatingWindow", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// The identifier for the <see cref="InactiveRaftingWindowFadeDelay"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty InactiveRaftingWindowFadeDelayProperty = DependencyProperty.Register("InactiveRaftingWindowFadeDelay", typeof(Duration), typeof(DockSite), new FrameworkPropertyMetadata(new Duration(TimeSpan.FromSeconds(20d))), new ValidateValueCallback(ValidationHelper.ValidateDurationIsPositiveTimeSpan));

        /// <summary>
        /// The identifier for the <see cref="InactiveRaftingWindowFadeDuration"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty InactiveRaftingWindowFadeDurationProperty = DependencyProperty.Register("InactiveRaftingWindowFadeDuration", typeof(Duration), typeof(DockSite), new FrameworkPropertyMetadata(new Duration(TimeSpan.FromSeconds(20d))), new ValidateValueCallback(ValidationHelper.ValidateDurationIsPositiveTimeSpan));

        /// <summary>
        /// The identifier for the <see cref="InactiveRaftingWindowFadeOpacity"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty InactiveRaftingWindowFadeOpacityProperty = DependencyProperty.Register("InactiveRaftingWindowFadeOpacity", typeof(double), typeof(DockSite), new FrameworkPropertyMetadata(0.25), new ValidateValueCallback(ValidationHelper.ValidateDoubleIsPercentage));

        /// <summary>
        /// The identifier for the <see cref="IsInactiveRaftingWindowFadeEnabled"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsInactiveRaftingWindowFadeEnabledProperty = DependencyProperty.Register("IsInactiveRaftingWindowFadeEnabled", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, RefreshRaftingWindowControls));

        /// <summary>
        /// The identifier for the <see cref="LastActiveDocument"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty LastActiveDocumentProperty = LastActiveDocumentPropertyKey.DependencyProperty;

        /// <summary>
        /// The identifier for the <see cref="LastActiveToolWindow"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty LastActiveToolWindowProperty = LastActiveToolWindowPropertyKey.DependencyProperty;

        /// <summary>
        /// The identifier for the <see cref="MinimumSlot"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MinimumSlotProperty = DependencyProperty.Register("MinimumSlot", typeof(double), typeof(DockSite), new FrameworkPropertyMetadata(42d));

        /// <summary>
        /// The identifier for the <see cref="SplitterSize"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty SplitterSizeProperty = DependencyProperty.RegisterAttached("SplitterSize", typeof(double), typeof(DockSite), new FrameworkPropertyMetadata(4d, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.Inherits), new ValidateValueCallback(ValidateSplitterSize));

        /// <summary>
        /// The identifier for the <see cref="Switcher"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty SwitcherProperty = DependencyProperty.RegisterAttached("Switcher", typeof(Switcher), typeof(DockSite), new FrameworkPropertyMetadata(null, OnSwitcherPropertyChanged));

        /// <summary>
        /// Identifies the Theme dependency property.
        /// </summary>
        public static readonly DependencyProperty ThemeProperty = ThemeManager.ThemeProperty.AddOwner(typeof(DockSite));

        /// <summary>
        /// The identifier for the <see cref="ToolWindowsHaveOptions"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ToolWindowsHaveOptionsProperty = DependencyProperty.RegisterAttached("ToolWindowsHaveOptions", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// The identifier for the <see cref="ToolWindowsHaveTitleBars"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ToolWindowsHaveTitleBarsProperty = DependencyProperty.RegisterAttached("ToolWindowsHaveTitleBars", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// The identifier for the <see cref="ToolWindowTransitionSelector"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ToolWindowTransitionSelectorProperty = DependencyProperty.RegisterAttached("ToolWindowTransitionSelector", typeof(TransitionSelector), typeof(DockSite), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// The identifier for an attached size dependency property.
        /// </summary>
        private static readonly DependencyProperty ToolWindowTransitionProperty = DependencyProperty.RegisterAttached("ToolWindowTransition", typeof(Size), typeof(DockSite), new FrameworkPropertyMetadata(new Size()));

        /// <summary>
        /// The identifier for the <see cref="UniqueId"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty UniqueIdProperty = UniqueIdPropertyKey.DependencyProperty;

        /// <summary>
        /// The identifier for the <see cref="UseHostedAutoHidePopups"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty UseHostedAutoHidePopupsProperty = DependencyProperty.Register("UseHostedAutoHidePopups", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// The identifier for the <see cref="UseHostedRaftingWindows"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty UseHostedRaftingWindowsProperty = DependencyProperty.Register("UseHostedRaftingWindows", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(false, OnRaftingWindowPropertyChanged));

        /// <summary>
        /// Identifies a routed event that indicates a docking window was activated.
        /// </summary>
        public static readonly RoutedEvent WindowActivatedEvent;

        /// <summary>
        /// Identifies a routed event that indicates a docking window was closed.
        /// </summary>
        public static readonly RoutedEvent WindowClosedEvent;

        /// <summary>
        /// Identifies a routed event that indicates a docking window is being closed.
        /// </summary>
        public static readonly RoutedEvent WindowClosingEvent;

        /// <summary>
        /// Identifies a routed event that indicates a docking window context menu is being requested.
        /// </summary>
        public static readonly RoutedEvent WindowContextMenuEvent;

        /// <summary>
        /// Identifies a routed event that indicates a docking window was deactivated.
        /// </summary>
        public static readonly RoutedEvent WindowDeactivatedEvent;

        /// <summary>
        /// Identifies a routed event that indicates a docking window was dragged (has finished a drag operation).
        /// </summary>
        public static readonly RoutedEvent WindowDraggedEvent;

        /// <summary>
        /// Identifies a routed event that indicates a docking window is being dragged.
        /// </summary>
        public static readonly RoutedEvent WindowDraggingEvent;

        /// <summary>
        /// Identifies a routed event that indicates a docking window was opened.
        /// </summary>
        public static readonly RoutedEvent WindowOpenedEvent;

        /// <summary>
        /// Identifies a routed event that indicates a docking window is being opened.
        /// </summary>
        public static readonly RoutedEvent WindowOpeningEvent;

        /// <summary>
        /// Initializes the <see cref="DockSite"/> class.
        /// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static DockSite() {
			// Register events
			WindowActivatedEvent = EventManager.RegisterRoutedEvent("WindowActivated", RoutingStrategy.Bubble, typeof(EventHandler<DockingWindowEventArgs>), typeof(DockSite));
			WindowClosedEvent = EventManager.RegisterRoutedEvent("WindowClosed", RoutingStrategy.Bubble, typeof(EventHandler<DockingWindowEventArgs>), typeof(DockSite));
			WindowClosingEvent = EventManager.RegisterRoutedEvent("WindowClosing", RoutingStrategy.Bubble, typeof(EventHandler<DockingWindowEventArgs>), typeof(DockSite));
			WindowContextMenuEvent = EventManager.RegisterRoutedEvent("WindowContextMenu", RoutingStrategy.Bubble, typeof(EventHandler<DockingWindowContextMenuEventArgs>), typeof(DockSite));
			WindowDeactivatedEvent = EventManager.RegisterRoutedEvent("WindowDeactivated", RoutingStrategy.Bubble, typeof(EventHandler<DockingWindowEventArgs>), typeof(DockSite));
            WindowDraggedEvent = EventManager.RegisterRoutedEvent("WindowDragged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DockSite));
            WindowDraggingEvent = EventManager.RegisterRoutedEvent("WindowDragging", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DockSite));
			WindowOpenedEvent = EventManager.RegisterRoutedEvent("WindowOpened", RoutingStrategy.Bubble, typeof(EventHandler<DockingWindowEventArgs>), typeof(DockSite));
			WindowOpeningEvent = EventManager.RegisterRoutedEvent("WindowOpening", RoutingStrategy.Bubble, typeof(EventHandler<DockingWindowEventArgs>), typeof(DockSite));

            // Override metadata
			DefaultStyleKeyProperty.OverrideMetadata(typeof(DockSite), new FrameworkPropertyMetadata(typeof(DockSite)));
			IsTabStopProperty.OverrideMetadata(typeof(DockSite), new FrameworkPropertyMetadata(false));
			FocusableProperty.OverrideMetadata(typeof(DockSite), new FrameworkPropertyMetadata(false));

			// Register class handlers
			EventManager.RegisterClassHandler(typeof(DockSite), WindowActivatedEvent, new EventHandler<DockingWindowEventArgs>(DockSite.HandleWindowActivated));
			EventManager.RegisterClassHandler(typeof(DockSite), WindowClosedEvent, new EventHandler<DockingWindowEventArgs>(DockSite.HandleWindowClosed));
			EventManager.RegisterClassHandler(typeof(DockSite), WindowClosingEvent, new EventHandler<DockingWindowEventArgs>(DockSite.HandleWindowClosing));
			EventManager.RegisterClassHandler(typeof(DockSite), WindowContextMenuEvent, new EventHandler<DockingWindowContextMenuEventArgs>(DockSite.HandleWindowContextMenu));
			EventManager.RegisterClassHandler(typeof(DockSite), WindowDeactivatedEvent, new EventHandler<DockingWindowEventArgs>(DockSite.HandleWindowDeactivated));
            EventManager.RegisterClassHandler(typeof(DockSite), WindowDraggedEvent, new RoutedEventHandler(DockSite.HandleWindowDragged));
            EventManager.RegisterClassHandler(typeof(DockSite), WindowDraggingEvent, new RoutedEventHandler(DockSite.HandleWindowDragging));
			EventManager.RegisterClassHandler(typeof(DockSite), WindowOpenedEvent, new EventHandler<DockingWindowEventArgs>(DockSite.HandleWindowOpened));
			EventManager.RegisterClassHandler(typeof(DockSite), WindowOpeningEvent, new EventHandler<DockingWindowEventArgs>(DockSite.HandleWindowOpening));

			// Register command bindings
			RegisterCommandBindings();
        }
    }
}
