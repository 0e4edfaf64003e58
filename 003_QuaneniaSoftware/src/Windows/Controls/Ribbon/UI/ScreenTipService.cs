using System;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
using QuaneniaSoftware.Windows.Controls.Ribbon.Input;
using System.ComponentModel;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Windows.Media;

#if CODE_ANALYSIS
using System.Diagnostics.CodeAnalysis;
#endif

namespace QuaneniaSoftware.Windows.Controls.Ribbon.UI
{
    /// <summary>
    /// Represents a service that provides screen tip functionality.
    /// </summary>
    public class ScreenTipService
    {
        internal const int ForceClosedResetDelay = 100;
        internal const int MouseOverDelay = 900;
        internal const int ScreenTipDisplayTime = 20000;

        internal static readonly RoutedEvent LocalScreenTipOpeningEvent = EventManager.RegisterRoutedEvent("LocalScreenTipOpening", RoutingStrategy.Bubble, typeof(LocalScreenTipOpeningEventHandler), typeof(ScreenTipService));

        /// <summary>
        /// Identifies the <see cref="ScreenTipClosing"/> routed event.
        /// </summary>
        public static readonly RoutedEvent ScreenTipClosingEvent = EventManager.RegisterRoutedEvent("ScreenTipClosing", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(ScreenTipService));

        /// <summary>
        /// Identifies the <see cref="ScreenTipOpening"/> routed event.
        /// </summary>
        public static readonly RoutedEvent ScreenTipOpeningEvent = EventManager.RegisterRoutedEvent("ScreenTipOpening", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(ScreenTipService));

        /// <summary>
        /// Identifies the <see cref="CanDeriveKeyboardShortcutFromCommand"/> attached property.
        /// </summary>
        public static readonly DependencyProperty CanDeriveKeyboardShortcutFromCommandProperty = DependencyProperty.RegisterAttached("CanDeriveKeyboardShortcutFromCommand", typeof(bool), typeof(ScreenTipService), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Identifies the <see cref="ScreenTipDescription"/> attached property.
        /// </summary>
        public static readonly DependencyProperty ScreenTipDescriptionProperty = DependencyProperty.RegisterAttached("ScreenTipDescription", typeof(object), typeof(ScreenTipService), new FrameworkPropertyMetadata((object)null, null, ScreenTipService.CoerceScreenTipDescription));

        /// <summary>
        /// Identifies the <see cref="ScreenTipFooter"/> attached property.
        /// </summary>
        public static readonly DependencyProperty ScreenTipFooterProperty = DependencyProperty.RegisterAttached("ScreenTipFooter", typeof(object), typeof(ScreenTipService), new FrameworkPropertyMetadata((object)null, null, ScreenTipService.CoerceScreenTipFooter));

        /// <summary>
        /// Identifies the <see cref="ScreenTipHeader"/> attached property.
        /// </summary>
        public static readonly DependencyProperty ScreenTipHeaderProperty = DependencyProperty.RegisterAttached("ScreenTipHeader", typeof(object), typeof(ScreenTipService), new FrameworkPropertyMetadata((object)null, null, ScreenTipService.CoerceScreenTipHeader));

        /// <summary>
        /// Identifies the <see cref="ScreenTipHelpUri"/> attached property.
        /// </summary>
        public static readonly DependencyProperty ScreenTipHelpUriProperty = DependencyProperty.RegisterAttached("ScreenTipHelpUri", typeof(Uri), typeof(ScreenTipService), new FrameworkPropertyMetadata((object)null, null, ScreenTipService.CoerceScreenTipHelpUri));

        /// <summary>
        /// Identifies the <see cref="ScreenTipImageSource"/> attached property.
        /// </summary>
        public static readonly DependencyProperty ScreenTipImageSourceProperty = DependencyProperty.RegisterAttached("ScreenTipImageSource", typeof(ImageSource), typeof(ScreenTipService), new FrameworkPropertyMetadata((object)null, null, ScreenTipService.CoerceScreenTipImageSource));

        /// <summary>
        /// Identifies the ScreenTipIsEnabled dependency property.
        /// </summary>
        public static readonly DependencyProperty ScreenTipIsEnabledProperty = DependencyProperty.RegisterAttached("ScreenTipIsEnabled", typeof(bool), typeof(ScreenTipService), new FrameworkPropertyMetadata(true));

        private ScreenTip screenTip;
        private WeakReference lastChecked;
        private WeakReference lastMouseDirectlyOver;
        private WeakReference lastMouseOverWithScreenTip;
        private bool wasForceClosed;
        private DispatcherTimer screenTipTimer;
        private static ScreenTipService currentService;

        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static ScreenTipService()
        {
            EventManager.RegisterClassHandler(typeof(UIElement), ScreenTipService.LocalScreenTipOpeningEvent, new LocalScreenTipOpeningEventHandler(ScreenTipService.OnLocalScreenTipOpeningHandler));
            EventManager.RegisterClassHandler(typeof(ContentElement), ScreenTipService.LocalScreenTipOpeningEvent, new LocalScreenTipOpeningEventHandler(ScreenTipService.OnLocalScreenTipOpeningHandler));
            PopupControlService.Initialize();
        }

        private static object CoerceScreenTipDescription(DependencyObject dependencyObject, object baseValue)
        {
            if (baseValue == null)
            {
                IRibbonCommandSource command = dependencyObject as IRibbonCommandSource;
                if (command != null)
                {
                    if (command.Command != null)
                    {
                        IRibbonCommandUIProvider provider = RibbonCommandUIManager.GetProvider(command.Command);
                        if (provider != null)
                            return provider.ScreenTipDescription;
                    }
                }
            }
            return baseValue;
        }

        private static object CoerceScreenTipFooter(DependencyObject dependencyObject, object baseValue)
        {
            if (baseValue == null)
            {
                IRibbonCommandSource command = dependencyObject as IRibbonCommandSource;
                if (command != null)
                {
                    if (command.Command != null)
                    {
                        IRibbonCommandUIProvider provider = RibbonCommandUIManager.GetProvider(command.Command);
                        if (provider != null)
                            return provider.ScreenTipFooter;
                    }
                }
            }
            return baseValue;
        }

        private static object CoerceScreenTipHeader(DependencyObject dependencyObject, object baseValue)
        {
            if (baseValue == null)
            {
                IRibbonCommandSource command = dependencyObject as IRibbonCommandSource;
                if (command != null)
                {
                    if (command.Command != null)
                    {
                        IRibbonCommandUIProvider provider = RibbonCommandUIManager.GetProvider(command.Command);
                        if (provider != null)
                            return provider.ScreenTipHeader;
                    }
                }
            }
            return baseValue;
        }

        private static object CoerceScreenTipHelpUri(DependencyObject dependencyObject, object baseValue)
        {
            if (baseValue == null)
            {
                IRibbonCommandSource command = dependencyObject as IRibbonCommandSource;
                if (command != null)
                {
                    if (command.Command != null)
                    {
                        IRibbonCommandUIProvider provider = RibbonCommandUIManager.GetProvider(command.Command);
                        if (provider != null)
                            return provider.ScreenTipHelpUri;
                    }
                }
            }
            return baseValue;
        }

        private static object CoerceScreenTipImageSource(DependencyObject dependencyObject, object baseValue)
        {
            if (baseValue == null)
            {
                IRibbonCommandSource command = dependencyObject as IRibbonCommandSource;
                if (command != null)
                {
                    if (command.Command != null)
                    {
                        IRibbonCommandUIProvider provider = RibbonCommandUIManager.GetProvider(command.Command);
                        if (provider != null)
                            return provider.ScreenTipImageSource;
                    }
                }
            }
            return baseValue;
        }

        /// <summary>
        /// Coerces the screen tip values of a command source whose command changed, so that they fall back to the command's values.
        /// </summary>
        /// <param name="dependencyObject">The command source.</param>
        internal static void CoerceScreenTipValues(DependencyObject dependencyObject)
        {
            dependencyObject.CoerceValue(ScreenTipService.ScreenTipDescriptionProperty);
            dependencyObject.CoerceValue(ScreenTipService.ScreenTipFooterProperty);
            dependencyObject.CoerceValue(ScreenTipService.ScreenTipHeaderProperty);
            dependencyObject.CoerceValue(ScreenTipService.ScreenTipHelpUriProperty);
            dependencyObject.CoerceValue(ScreenTipService.ScreenTipImageSourceProperty);
        }

        internal static ScreenTip CreateScreenTip(DependencyObject dependencyObject)
        {
            ScreenTip screenTip = new ScreenTip();

            // Locate the group that contains the element
            Group popupGroup = PopupControlService.GetPopupControl(dependencyObject) as Group;
            if (popupGroup == null)
                popupGroup = VisualTreeHelperExtended.GetCurrentOrAncestor(dependencyObject, typeof(Group)) as Group;

            if (popupGroup != null)
            {
                UIElement root = VisualTreeHelperExtended.GetCurrentOrAncestor(dependencyObject, typeof(Group)) as UIElement;
                if ((root == null) || ((dependencyObject is Visual) && (!root.IsAncestorOf(dependencyObject))))
                    root = VisualTreeHelperExtended.GetRoot(dependencyObject) as UIElement;

                if (root != null)
                {
                    // Place the screen tip below the group, aligned with the element
                    UIElement firstElement = VisualTreeHelperExtended.GetCurrentOrAncestor(dependencyObject, typeof(UIElement)) as UIElement;
                    Rect rect = new Rect(new Point(0, 0), firstElement.RenderSize);
                    GeneralTransform generalTransform = firstElement.TransformToAncestor(root);
                    rect = generalTransform.TransformBounds(rect);

                    screenTip.Placement = PlacementMode.Bottom;
                    screenTip.PlacementRectangle = new Rect(new Point(rect.Left, 0), root.RenderSize);
                    screenTip.PlacementTarget = root;

                    screenTip.VerticalOffset = popupGroup.IsPopupOpen ? 0 : 5;
                }
            }

            screenTip.Description = ScreenTipService.GetScreenTipDescription(dependencyObject);
            screenTip.Footer = ScreenTipService.GetScreenTipFooter(dependencyObject);
            screenTip.Header = ScreenTipService.GetScreenTipHeader(dependencyObject);
            screenTip.HelpUri = ScreenTipService.GetScreenTipHelpUri(dependencyObject);
            screenTip.ImageSource = ScreenTipService.GetScreenTipImageSource(dependencyObject);
            screenTip.KeyboardShortcut = ScreenTipService.GetKeyboardShortcut(dependencyObject);
            screenTip.OwnerElement = dependencyObject as UIElement;

            if (screenTip.Header == null)
                screenTip.Header = dependencyObject.GetValue(RibbonControlService.LabelProperty);

            if ((screenTip.Header == null) && (screenTip.ImageSource == null) && (screenTip.Description == null) && (screenTip.Footer == null))
                return null;

            if (screenTip.PlacementTarget == null)
                screenTip.PlacementTarget = VisualTreeHelperExtended.GetCurrentOrAncestor(dependencyObject, typeof(UIElement)) as UIElement;

            if (!BrowserInteropHelper.IsBrowserHosted)
                screenTip.MaxWidth = SystemParameters.PrimaryScreenWidth;

            return screenTip;
        }

        internal static ScreenTipService Current
        {
            get
            {
                if (ScreenTipService.currentService == null)
                    ScreenTipService.currentService = new ScreenTipService();

                return ScreenTipService.currentService;
            }
        }

        private static Visual GetVisualAncestor(ContentElement element)
        {
            Visual result = null;
            DependencyObject parent = element;
            while (parent != null)
            {
                result = parent as Visual;
                if (result != null)
                    return result;

                element = parent as ContentElement;
                if (element == null)
                    return result;

                parent = ContentOperations.GetParent(element);
                if (parent == null)
                {
                    FrameworkContentElement frameworkCE = element as FrameworkContentElement;
                    if (frameworkCE != null)
                        parent = frameworkCE.Parent;
                }
            }
            return result;
        }

        internal static string GetKeyboardShortcut(DependencyObject dependencyObject)
        {
            ICommandSource source = dependencyObject as ICommandSource;
            if (source == null)
                return null;

            if (!ScreenTipService.GetCanDeriveKeyboardShortcutFromCommand(dependencyObject))
                return null;

            RoutedCommand command = source.Command as RoutedCommand;
            if (command == null)
                return null;

            // Attempt to derive a shortcut from the given command's gestures
            string result = null;
            foreach (InputGesture gesture in command.InputGestures)
            {
                KeyGesture keyGesture = gesture as KeyGesture;
                if (keyGesture != null)
                {
                    result = keyGesture.GetDisplayStringForCulture(System.Globalization.CultureInfo.CurrentCulture);
                    break;
                }
            }

            return result;
        }

        internal static bool HasScreenTipContent(DependencyObject dependencyObject)
        {
            return
                   ((ScreenTipService.GetScreenTipDescription(dependencyObject) != null)
                   || (ScreenTipService.GetScreenTipFooter(dependencyObject) != null)
                   || (ScreenTipService.GetScreenTipHeader(dependencyObject) != null)
                   || (ScreenTipService.GetScreenTipImageSource(dependencyObject) != null));
        }

        private void CheckForElementMouseOverThatCanShareScreenTip(DependencyObject dependencyObject)
        {
            DependencyObject lastChecked = dependencyObject;

            if ((ScreenTipService.GetIsPartOfContextMenu(dependencyObject))
                || (MiniToolBarService.IsWithinMiniToolBar(dependencyObject, false))
                || (!ScreenTipService.FindScreenTipElement(ref dependencyObject)))
            {
                this.CloseScreenTip(true);
                this.LastMouseOverWithScreenTip = null;
                return;
            }

            if (dependencyObject == null)
            {
                if (this.LastMouseOverWithScreenTip == null)
                    return;

                // Keep the current screen tip while the mouse is within its element
                DependencyObject current = lastChecked;
                while (current != null)
                {
                    if (current == this.LastMouseOverWithScreenTip)
                        return;

                    if (VisualTreeHelperExtended.IsVisual(current))
                        current = VisualTreeHelper.GetParent(current);
                    else
                        current = null;
                }

                this.CloseScreenTip(true);
                this.LastMouseOverWithScreenTip = null;
                return;
            }

            if (this.LastMouseOverWithScreenTip != null)
                this.CloseScreenTip(true);

            LastChecked = lastChecked;
            LastMouseOverWithScreenTip = dependencyObject;

            bool forceCreation = this.wasForceClosed;
            this.DestroyTimer();
            if (forceCreation)
            {
                this.wasForceClosed = false;
                this.ShowScreenTip();
                return;
            }

            this.ScreenTipTimer = new DispatcherTimer(DispatcherPriority.Normal);
            this.ScreenTipTimer.Interval = TimeSpan.FromMilliseconds(ScreenTipService.MouseOverDelay);
            this.ScreenTipTimer.Tag = true;
            this.ScreenTipTimer.Tick += new EventHandler(this.OnScreenTipTimerTickHandler);
            this.ScreenTipTimer.Start();
        }

        private static bool GetIsPartOfContextMenu(DependencyObject dependencyObject)
        {
            if (dependencyObject != null)
                return (VisualTreeHelperExtended.GetCurrentOrAncestor(dependencyObject, typeof(System.Windows.Controls.ContextMenu)) != null);

            return false;
        }

        private DependencyObject LastChecked
        {
            get
            {
                if (this.lastChecked != null)
                {
                    DependencyObject target = (DependencyObject)this.lastChecked.Target;
                    if (target == null)
                        this.lastChecked = null;

                    return target;
                }

                return null;
            }
            set
            {
                if (value == null)
                    this.lastChecked = null;
                else if (this.lastChecked == null)
                    this.lastChecked = new WeakReference(value);
                else
                    this.lastChecked.Target = value;
            }
        }

        private IInputElement LastMouseDirectlyOver
        {
            get
            {
                if (this.lastMouseDirectlyOver != null)
                {
                    IInputElement target = (IInputElement)this.lastMouseDirectlyOver.Target;
                    if (target == null)
                        this.lastMouseDirectlyOver = null;

                    return target;
                }

                return null;
            }
            set
            {
                if (value == null)
                    this.lastMouseDirectlyOver = null;
                else if (this.lastMouseDirectlyOver == null)
                    this.lastMouseDirectlyOver = new WeakReference(value);
                else
                    this.lastMouseDirectlyOver.Target = value;
            }
        }

        private DependencyObject LastMouseOverWithScreenTip
        {
            get
            {
                if (this.lastMouseOverWithScreenTip != null)
                {
                    DependencyObject target = (DependencyObject)this.lastMouseOverWithScreenTip.Target;
                    if (target == null)
                        this.lastMouseOverWithScreenTip = null;

                    return target;
                }

                return null;
            }
            set
            {
                if ((this.lastMouseOverWithScreenTip != null) && this.lastMouseOverWithScreenTip.IsAlive && (this.lastMouseOverWithScreenTip.Target is IInputElement))
                    ((IInputElement)this.lastMouseOverWithScreenTip.Target).MouseLeave -= new MouseEventHandler(this.OnLastMouseOverWithScreenTipMouseLeaveHandler);

                if (value == null)
                    this.lastMouseOverWithScreenTip = null;
                else if (this.lastMouseOverWithScreenTip == null)
                    this.lastMouseOverWithScreenTip = new WeakReference(value);
                else
                    this.lastMouseOverWithScreenTip.Target = value;

                if ((this.lastMouseOverWithScreenTip != null) && this.lastMouseOverWithScreenTip.IsAlive && (this.lastMouseOverWithScreenTip.Target is IInputElement))
                    ((IInputElement)this.lastMouseOverWithScreenTip.Target).MouseLeave += new MouseEventHandler(this.OnLastMouseOverWithScreenTipMouseLeaveHandler);
            }
        }

        private static bool FindScreenTipElement(ref DependencyObject dependencyObject)
        {
            IInputElement temp = dependencyObject as IInputElement;
            if (temp == null)
                return false;

            OnLocalScreenTipOpeningEventEventArgs localScreenTipOpeningEventEventArgs = new OnLocalScreenTipOpeningEventEventArgs();
            temp.RaiseEvent(localScreenTipOpeningEventEventArgs);
            if (localScreenTipOpeningEventEventArgs.ScreenTipElement != null)
            {
                dependencyObject = localScreenTipOpeningEventEventArgs.ScreenTipElement;
                return true;
            }

            if (localScreenTipOpeningEventEventArgs.IsSearchStopped)
            {
                dependencyObject = null;
                return true;
            }

            return false;
        }

        private static void OnLocalScreenTipOpeningHandler(object sender, OnLocalScreenTipOpeningEventEventArgs e)
        {
            if (e.ScreenTipElement != null)
                return;

            DependencyObject dependencyObject = sender as DependencyObject;
            if (dependencyObject == null)
                return;

            if (Current.ShouldStopScreenTipSearch(dependencyObject))
            {
                e.Handled = true;
                e.IsSearchStopped = true;
                return;
            }

            if (!ScreenTipService.CanHaveScreenTip(dependencyObject))
                return;

            e.ScreenTipElement = dependencyObject;
            e.Handled = true;
        }

        private void OnForceClosedTimerTickHandler(object sender, EventArgs e)
        {
            this.DestroyTimer();
        }

        private void OnScreenTipTimerTickHandler(object sender, EventArgs e)
        {
            this.ShowScreenTip();
        }

        private void OnLastMouseOverWithScreenTipMouseLeaveHandler(object sender, MouseEventArgs e)
        {
            this.CloseScreenTip(true);
        }

        private void SetLastMouseDirectlyOver(IInputElement source)
        {
            if (source == this.LastMouseDirectlyOver)
                return;

            this.LastMouseDirectlyOver = source;

            if (source == this.LastMouseOverWithScreenTip)
                return;

            this.CheckForElementMouseOverThatCanShareScreenTip(source as DependencyObject);
        }

        private void OnScreenTipTimerForceCloseScreenTipTickHandler(object sender, EventArgs e)
        {
            this.CloseScreenTip(false);
        }

        internal void OnApplicationKeyboardEvent(KeyEventArgs e)
        {
            if (e.Key != Key.F1)
                this.CloseScreenTip(true);
        }

        internal void OnApplicationMouseSecondaryDown()
        {
            this.CloseScreenTip(true);
        }

        internal void OnApplicationMouseMove(MouseEventArgs e)
        {
            IInputElement temp = Mouse.PrimaryDevice.DirectlyOver;
            Point point = e.GetPosition(temp);
            Visual visual = temp as Visual;
            if (visual != null)
            {
                HitTestResult hitTest = VisualTreeHelper.HitTest(visual, point);
                if (hitTest != null)
                {
                    visual = hitTest.VisualHit as Visual;
                    if ((visual != null) && (visual != temp))
                    {
                        IInputElement hitElement = visual as IInputElement;
                        if (hitElement != null)
                            temp = hitElement;
                        point = e.GetPosition(temp);
                    }
                }
            }

            UIElement element = temp as UIElement;
            if (element != null)
            {
                if (!((point.X >= 0) && (point.X < element.RenderSize.Width) && (point.Y >= 0) && (point.Y < element.RenderSize.Height)))
                    return;
            }

            this.SetLastMouseDirectlyOver(temp);
        }

        internal void OnApplicationMouseUp()
        {
            this.CloseScreenTip(false);
        }

        private void CloseScreenTip(bool clearLastChecked)
        {
            this.DestroyTimer();

            if (clearLastChecked)
                LastChecked = null;

            DependencyObject lastMouseOverWithScreenTip = this.LastMouseOverWithScreenTip;
            if (lastMouseOverWithScreenTip == null)
                return;

            if (this.screenTip == null)
                return;

            bool wasOpen = this.screenTip.IsOpen;
            try
            {
                if (wasOpen)
                {
                    IInputElement element = lastMouseOverWithScreenTip as IInputElement;
                    if (element != null)
                        element.RaiseEvent(new RoutedEventArgs(ScreenTipClosingEvent, this));
                }
            }
            finally
            {
                if (wasOpen)
                {
                    this.screenTip.IsOpen = false;
                    this.wasForceClosed = true;

                    this.ScreenTipTimer = new DispatcherTimer(DispatcherPriority.Normal);
                    this.ScreenTipTimer.Interval = TimeSpan.FromMilliseconds(ScreenTipService.ForceClosedResetDelay);
                    this.ScreenTipTimer.Tick += new EventHandler(this.OnForceClosedTimerTickHandler);
                    this.ScreenTipTimer.Start();
                }

                this.screenTip = null;
            }
        }

        private void DestroyTimer()
        {
            if (this.screenTipTimer != null)
            {
                this.screenTipTimer.Stop();
                this.screenTipTimer = null;

                this.wasForceClosed = false;
            }
        }

        private void ShowScreenTip()
        {
            this.DestroyTimer();

            DependencyObject lastMouseOverWithScreenTip = this.LastMouseOverWithScreenTip;
            if (lastMouseOverWithScreenTip == null)
                return;

            bool canOpen = true;
            IInputElement element = lastMouseOverWithScreenTip as IInputElement;
            if (element != null)
            {
                // Raise the event on the group when the button shares the group's command
                QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Button button = element as QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Button;
                if ((button != null) && (button.Command != null))
                {
                    Group popupGroup = button.TemplatedParent as Group;
                    if ((popupGroup != null) && (popupGroup.Command == button.Command))
                        element = popupGroup;
                }

                RoutedEventArgs args = new RoutedEventArgs(ScreenTipOpeningEvent, this);
                element.RaiseEvent(args);
                canOpen = !args.Handled;
            }

            if (!canOpen)
                return;

            this.screenTip = ScreenTipService.CreateScreenTip(lastMouseOverWithScreenTip);
            if (this.screenTip == null)
                return;

            this.screenTip.IsOpen = true;

            this.ScreenTipTimer = new DispatcherTimer(DispatcherPriority.Normal);
            this.ScreenTipTimer.Interval = TimeSpan.FromMilliseconds(ScreenTipService.ScreenTipDisplayTime);
            this.ScreenTipTimer.Tick += new EventHandler(this.OnScreenTipTimerForceCloseScreenTipTickHandler);
            this.ScreenTipTimer.Start();
        }

        private static bool CanHaveScreenTip(DependencyObject dependencyObject)
        {
            if (dependencyObject == null)
                return false;

            if (!ScreenTipService.GetScreenTipIsEnabled(dependencyObject))
                return false;

            if (ScreenTipService.HasScreenTipContent(dependencyObject))
                return true;

            return (dependencyObject.GetValue(RibbonControlService.LabelProperty) != null);
        }

        private DispatcherTimer ScreenTipTimer
        {
            get
            {
                return this.screenTipTimer;
            }
            set
            {
                this.DestroyTimer();
                this.screenTipTimer = value;
            }
        }

        internal bool ShouldStopScreenTipSearch(DependencyObject elementToTest)
        {
            if ((this.LastChecked == elementToTest) ||
                (this.LastMouseOverWithScreenTip == elementToTest) ||
                (this.screenTip == elementToTest) ||
                (this.IsWithinScreenTip(elementToTest)) ||
                (!false.Equals(elementToTest.GetValue(PopupControlService.IsPopupOpenProperty))))
            {
                return true;
            }

            return false;
        }

        private bool IsWithinScreenTip(DependencyObject elementToTest)
        {
            if (this.screenTip != null)
            {
                Visual visual = elementToTest as Visual;
                if (visual == null)
                {
                    ContentElement contentElement = elementToTest as ContentElement;
                    if (contentElement != null)
                        visual = ScreenTipService.GetVisualAncestor(contentElement);
                }

                if (visual != null)
                    return visual.IsDescendantOf(this.screenTip);

                return false;
            }
            return false;
        }

        /// <summary>
        /// Gets whether a keyboard shortcut can be derived from the command of the specified object.
        /// </summary>
        public static bool GetCanDeriveKeyboardShortcutFromCommand(DependencyObject obj)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");

            return (bool)obj.GetValue(ScreenTipService.CanDeriveKeyboardShortcutFromCommandProperty);
        }

        /// <summary>
        /// Sets whether a keyboard shortcut can be derived from the command of the specified object.
        /// </summary>
        public static void SetCanDeriveKeyboardShortcutFromCommand(DependencyObject obj, bool value)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");

            obj.SetValue(ScreenTipService.CanDeriveKeyboardShortcutFromCommandProperty, value);
        }

        /// <summary>
        /// Gets the screen tip that is currently displayed.
        /// </summary>
        public static ScreenTip CurrentScreenTip
        {
            get
            {
                return ScreenTipService.Current.screenTip;
            }
        }

        /// <summary>
        /// Gets the screen tip description of the specified object.
        /// </summary>
        public static object GetScreenTipDescription(DependencyObject obj)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");

            return obj.GetValue(ScreenTipService.ScreenTipDescriptionProperty);
        }

        /// <summary>
        /// Sets the screen tip description of the specified object.
        /// </summary>
        public static void SetScreenTipDescription(DependencyObject obj, object value)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");

            obj.SetValue(ScreenTipService.ScreenTipDescriptionProperty, value);
        }

        /// <summary>
        /// Gets the screen tip footer of the specified object.
        /// </summary>
        public static object GetScreenTipFooter(DependencyObject obj)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");

            return obj.GetValue(ScreenTipService.ScreenTipFooterProperty);
        }

        /// <summary>
        /// Sets the screen tip footer of the specified object.
        /// </summary>
        public static void SetScreenTipFooter(DependencyObject obj, object value)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");

            obj.SetValue(ScreenTipService.ScreenTipFooterProperty, value);
        }

        /// <summary>
        /// Gets the screen tip header of the specified object.
        /// </summary>
        public static object GetScreenTipHeader(DependencyObject obj)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");

            return obj.GetValue(ScreenTipService.ScreenTipHeaderProperty);
        }

        /// <summary>
        /// Sets the screen tip header of the specified object.
        /// </summary>
        public static void SetScreenTipHeader(DependencyObject obj, object value)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");

            obj.SetValue(ScreenTipService.ScreenTipHeaderProperty, value);
        }

        /// <summary>
        /// Gets the screen tip help URI of the specified object.
        /// </summary>
        public static Uri GetScreenTipHelpUri(DependencyObject obj)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");

            return (Uri)obj.GetValue(ScreenTipService.ScreenTipHelpUriProperty);
        }

        /// <summary>
        /// Sets the screen tip help URI of the specified object.
        /// </summary>
        public static void SetScreenTipHelpUri(DependencyObject obj, Uri value)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");

            obj.SetValue(ScreenTipService.ScreenTipHelpUriProperty, value);
        }

        /// <summary>
        /// Gets the screen tip image source of the specified object.
        /// </summary>
        public static ImageSource GetScreenTipImageSource(DependencyObject obj)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");

            return (ImageSource)obj.GetValue(ScreenTipService.ScreenTipImageSourceProperty);
        }

        /// <summary>
        /// Sets the screen tip image source of the specified object.
        /// </summary>
        public static void SetScreenTipImageSource(DependencyObject obj, ImageSource value)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");

            obj.SetValue(ScreenTipService.ScreenTipImageSourceProperty, value);
        }

        /// <summary>
        /// Gets whether screen tips are enabled for the specified object.
        /// </summary>
        public static bool GetScreenTipIsEnabled(DependencyObject obj)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");

            return (bool)obj.GetValue(ScreenTipService.ScreenTipIsEnabledProperty);
        }

        /// <summary>
        /// Sets whether screen tips are enabled for the specified object.
        /// </summary>
        public static void SetScreenTipIsEnabled(DependencyObject obj, bool value)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");

            obj.SetValue(ScreenTipService.ScreenTipIsEnabledProperty, value);
        }

        internal class OnLocalScreenTipOpeningEventEventArgs : RoutedEventArgs
        {
            private bool isSearchStopped;
            private DependencyObject screenTipElement;

            public OnLocalScreenTipOpeningEventEventArgs()
                : base(ScreenTipService.LocalScreenTipOpeningEvent)
            {
            }

            protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
            {
                ((LocalScreenTipOpeningEventHandler)genericHandler)(genericTarget, this);
            }

            public bool IsSearchStopped
            {
                get
                {
                    return this.isSearchStopped;
                }
                set
                {
                    this.isSearchStopped = value;
                }
            }

            public DependencyObject ScreenTipElement
            {
                get
                {
                    return this.screenTipElement;
                }
                set
                {
                    this.screenTipElement = value;
                }
            }
        }

        internal delegate void LocalScreenTipOpeningEventHandler(object sender, OnLocalScreenTipOpeningEventEventArgs e);
    }
}
