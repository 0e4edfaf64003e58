/*
 * Supplies the auto-hide tab button and the helpers around it. The tab turns mouse enter and leave
 * into bubbling routed events that carry the tab itself, and it activates its docking window when
 * a drag passes over it. DockingUtilities gathers static helpers for bindings, device-pixel
 * transforms, rounding, sizes, window state, focus and bitmap capture. AutoHideContentPopup shows
 * auto-hide content over the auto-hide host's content area and trims its own size to the screen.
 * DockHostRegistry collects dock hosts and one auto-hide host so that a single call can raise
 * LayoutChanged on all of them.
 */
#define CODE_ANALYSIS
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;
using QuaneniaSoftware.Windows.Media;
using QuaneniaSoftware.Products.Docking;
namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {
    /// <summary>
    /// Declared as a Button, so a click comes through the normal button behavior. Hidden from the
    /// editor browser.
    /// </summary>
    [EditorBrowsable (EditorBrowsableState.Never)]
    public class AutoHideTabItem : System.Windows.Controls.Button {
        /// <summary>
        /// Bubbling routed events, registered in the static constructor. The add and remove
        /// accessors below route handlers through them.
        /// </summary>
        internal static readonly RoutedEvent TabItemMouseLeaveEvent;
        internal static readonly RoutedEvent TabItemMouseEnterEvent;
        public static readonly DependencyProperty HighlightBrushProperty;
        
        [Description ("Occurs after the mouse enters an AutoHideTabItem.")]
        internal event EventHandler<AutoHideTabItemEventArgs> TabItemMouseEnter {
            add { this.AddHandler (TabItemMouseEnterEvent, value); }
            remove { this.RemoveHandler (TabItemMouseEnterEvent, value); }
        }
        
        [Description ("Occurs after the mouse leaves an AutoHideTabItem.")]
        internal event EventHandler<AutoHideTabItemEventArgs> TabItemMouseLeave {
            add { this.AddHandler (TabItemMouseLeaveEvent, value); }
            remove { this.RemoveHandler (TabItemMouseLeaveEvent, value); }
        }
        /// <summary>
        /// Registers both events and HighlightBrush, and overrides DefaultStyleKey so the tab looks
        /// up a theme style keyed by its own type rather than Button's.
        /// </summary>
        [SuppressMessage ("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static AutoHideTabItem () {
            TabItemMouseLeaveEvent = EventManager.RegisterRoutedEvent ("TabItemMouseLeave", RoutingStrategy.Bubble, typeof (EventHandler<AutoHideTabItemEventArgs>), typeof (AutoHideTabItem));
            TabItemMouseEnterEvent = EventManager.RegisterRoutedEvent ("TabItemMouseEnter", RoutingStrategy.Bubble, typeof (EventHandler<AutoHideTabItemEventArgs>), typeof (AutoHideTabItem));
            HighlightBrushProperty = DependencyProperty.Register ("HighlightBrush", typeof (Brush), typeof (AutoHideTabItem), new FrameworkPropertyMetadata ((PropertyChangedCallback)null));
            DefaultStyleKeyProperty.OverrideMetadata (typeof (AutoHideTabItem), new FrameworkPropertyMetadata (typeof (AutoHideTabItem)));
        }
        /// <summary>
        /// Raising goes through these virtual methods so a derived tab can intercept or replace the
        /// event.
        /// </summary>
        internal virtual void OnTabItemMouseEnter (AutoHideTabItemEventArgs e) { this.RaiseEvent (e); }
        internal virtual void OnTabItemMouseLeave (AutoHideTabItemEventArgs e) { this.RaiseEvent (e); }
        /// <summary>
        /// Reads AutoHideTabStrip.DockProperty on the tab itself, so the value must be set on the
        /// tab or reach it as an inherited value. There is no setter here.
        /// </summary>
        public global::System.Windows.Controls.Dock Dock { get { return (global::System.Windows.Controls.Dock)this.GetValue (AutoHideTabStrip.DockProperty); } }
        public global::System.Windows.Media.Brush HighlightBrush { get { return (Brush)this.GetValue (HighlightBrushProperty); } set { this.SetValue (HighlightBrushProperty, value); } }
        /// <summary>
        /// AllowDrop must be true, or OnDragEnter never runs and dragging over a hidden tab would
        /// not reveal its window.
        /// </summary>
        public AutoHideTabItem () { this.AllowDrop = true; }
        /// <summary>
        /// The generator maps this container back to its item. Only when that item is a
        /// DockingWindow is it activated, and without focus, so the drag keeps going.
        /// </summary>
        protected override void OnDragEnter (global::System.Windows.DragEventArgs e) {
            ItemsControl itemsControl = ItemsControl.ItemsControlFromItemContainer (this);
            if (itemsControl != null) {
                DockingWindow dockingWindow = itemsControl.ItemContainerGenerator.ItemFromContainer (this) as DockingWindow;
                if (dockingWindow != null)
                    dockingWindow.Activate (false);
            }
            base.OnDragEnter (e);
        }
        /// <summary>
        /// The base handler runs first, and then the tab raises its own bubbling event, with itself
        /// as both the item and the source.
        /// </summary>
        protected override void OnMouseEnter (global::System.Windows.Input.MouseEventArgs e) {
            base.OnMouseEnter (e);
            OnTabItemMouseEnter (new AutoHideTabItemEventArgs (this, TabItemMouseEnterEvent, this));
        }
        protected override void OnMouseLeave (global::System.Windows.Input.MouseEventArgs e) {
            base.OnMouseLeave (e);
            OnTabItemMouseLeave (new AutoHideTabItemEventArgs (this, TabItemMouseLeaveEvent, this));
        }
    }
}
internal static class DockingUtilities {
    /// <summary>
    /// Uses BindingMode.Default, so the target property's metadata decides the direction.
    /// </summary>
    internal static Binding CreateBinding (object bindingSource, DependencyProperty bindingPath) {
        return CreateBinding (bindingSource, bindingPath, BindingMode.Default);
    }
    internal static Binding CreateBinding (object bindingSource, DependencyProperty bindingPath, BindingMode bindingMode) {
        Binding binding = new Binding ();
        binding.Source = bindingSource;
        // A null path leaves the binding on the source object itself.
        if (bindingPath != null)
            binding.Path = new PropertyPath (bindingPath);
        binding.Mode = bindingMode;
        return binding;
    }
    /// <summary>
    /// Converts logical units to device pixels through the window's composition target. For
    /// example, at 150% scaling, 100 logical units become 150 pixels.
    /// </summary>
    internal static Point TransformToDevice (HwndSource hwndSource, Point logicalPixels) {
        return hwndSource.CompositionTarget.TransformToDevice.Transform (logicalPixels);
    }
    /// <summary>
    /// Goes through Point by explicit conversion, reusing the Point overload.
    /// </summary>
    internal static Size TransformToDevice (HwndSource hwndSource, Size logicalPixels) {
        return (Size)TransformToDevice (hwndSource, (Point)logicalPixels);
    }
    /// <summary>
    /// Every value other than Left, Top and Right, including Bottom, maps to Direction.Bottom.
    /// </summary>
    internal static Direction ToDirection (Dock dock) {
        switch (dock) {
            case Dock.Left:
                return Direction.Left;
            case Dock.Top:
                return Direction.Top;
            case Dock.Right:
                return Direction.Right;
            default:
                return Direction.Bottom;
        }
    }
    /// <summary>
    /// NaN and either infinity become int.MaxValue instead of failing inside Convert.
    /// </summary>
    internal static int ToIntSafe (double logicalValue) {
        if (!IsFinite (logicalValue))
            return int.MaxValue;
        return RoundToInt (logicalValue);
    }
    /// <summary>
    /// The size comes from the selected content's layout slot when that content is visible, and
    /// from the container's render size otherwise. If the result is empty or 0×0, the window's
    /// stored control size is used. For auto-hide windows, the docked axis is then overwritten. For
    /// example, a window docked Left with a stored width of 250 gets width 250 and keeps the
    /// measured height.
    /// </summary>
    public static Size GetContentSize (DockingWindow dockingWindow) {
        Size size = Size.Empty;
        DockingWindowContainer container = dockingWindow.ParentContainer;
        if (container != null) {
            if ((container.SelectedUIContent == null) || (!container.SelectedUIContent.IsVisible))
                size = container.RenderSize;
            else if (container.SelectedUIContent is FrameworkElement)
                size = LayoutInformation.GetLayoutSlot (container.SelectedUIContent as FrameworkElement).Size;
            else
                size = container.SelectedUIContent.RenderSize;
        }
        if (IsEmptySize (size))
            size = DockSite.GetControlSize (dockingWindow);
        if (DockingWindow.GetState (dockingWindow) == DockingWindowState.AutoHide) {
            Dock dock = AutoHideHost.GetAutoHideHost (dockingWindow).GetDock (dockingWindow);
            Size controlSize = DockSite.GetControlSize (dockingWindow);
            if ((dock == Dock.Left) || (dock == Dock.Right))
                size.Width = controlSize.Width;
            else
                size.Height = controlSize.Height;
        }
        return size;
    }
    /// <summary>
    /// The returned Image holds a 96-DPI snapshot of the element.
    /// </summary>
    internal static Image CaptureVisual (FrameworkElement element) {
        bool isWindow = element is Window;
        Rect bounds = new Rect (0, 0, element.ActualWidth, element.ActualHeight);
        if (isWindow) {
            // For a window, the size drops two vertical resize borders, two horizontal ones and
            // the small caption. For example, 300×200 with 4-unit borders and a 20-unit caption
            // gives 292×172.
            bounds = new Rect (SystemParameters.ResizeFrameVerticalBorderWidth,
                SystemParameters.ResizeFrameHorizontalBorderHeight + SystemParameters.SmallCaptionHeight,
                bounds.Width - 2 * SystemParameters.ResizeFrameVerticalBorderWidth,
                bounds.Height - 2 * SystemParameters.ResizeFrameHorizontalBorderHeight - SystemParameters.SmallCaptionHeight);
        }
        // The casts truncate, and a negative trimmed size would make the bitmap constructor throw.
        RenderTargetBitmap bitmap = new RenderTargetBitmap ((int)bounds.Width, (int)bounds.Height, 96, 96, PixelFormats.Default);
        bitmap.Render (element);
        Image image = new Image ();
        image.Source = bitmap;
        image.Width = bounds.Width;
        image.Height = bounds.Height;
        // Forces measure and arrange so the image's size is settled before it is returned.
        image.UpdateLayout ();
        return image;
    }
    internal static bool IsCtrlPressed () {
        return Keyboard.IsKeyDown (Key.LeftCtrl) || Keyboard.IsKeyDown (Key.RightCtrl);
    }
    /// <summary>
    /// Only both sides being zero counts as empty: 0×100 is not.
    /// </summary>
    internal static bool IsEmptySize (Size measureSize) {
        if (measureSize.IsEmpty)
            return true;
        return (measureSize.Width == 0) && (measureSize.Height == 0);
    }
    internal static bool IsFinite (double value) {
        return !double.IsNaN (value) && !double.IsInfinity (value);
    }
    /// <summary>
    /// Browser hosting or having no window counts as active, so callers are not blocked when no
    /// Window can be found.
    /// </summary>
    internal static bool IsWindowActive (DependencyObject element) {
        if (BrowserInteropHelper.IsBrowserHosted)
            return true;
        Window window = Window.GetWindow (element);
        if (window == null)
            return true;
        return window.IsActive;
    }
    internal static bool IsWindowVisible (DependencyObject element) {
        if (BrowserInteropHelper.IsBrowserHosted)
            return true;
        Window window = Window.GetWindow (element);
        if (window == null)
            return true;
        return window.IsVisible;
    }
    internal static Point TransformFromDevice (HwndSource hwndSource, Point devicePixels) {
        return hwndSource.CompositionTarget.TransformFromDevice.Transform (devicePixels);
    }
    internal static Size TransformFromDevice (HwndSource hwndSource, Size devicePixels) {
        return (Size)TransformFromDevice (hwndSource, (Point)devicePixels);
    }
    /// <summary>
    /// Does nothing unless focus is inside the element. Clearing the window's logical focus before
    /// keyboard focus keeps the window from restoring focus to the element later.
    /// </summary>
    internal static void ClearKeyboardFocus (DependencyObject element) {
        if (element == null)
            return;
        if (BrowserInteropHelper.IsBrowserHosted)
            return;
        if (!(bool)element.GetValue (UIElement.IsKeyboardFocusWithinProperty))
            return;
        Window window = Window.GetWindow (element);
        if (window != null)
            FocusManager.SetFocusedElement (window, null);
        Keyboard.Focus (null);
    }
    /// <summary>
    /// Math.Round rounds halves to even, so 2.5 gives 2 and 3.5 gives 4. Convert.ToInt32 throws for
    /// values outside the int range.
    /// </summary>
    internal static int RoundToInt (double value) {
        return Convert.ToInt32 (Math.Round (value));
    }
}
internal class AutoHideContentPopup : Popup {
    private AdornerDecorator decorator;
    public AutoHideContentPopup () : this (null) { }
    /// <summary>
    /// Content is wrapped in an AdornerDecorator so adorners can render inside the popup's own
    /// visual tree. StaysOpen keeps the popup open when the user clicks outside it.
    /// </summary>
    public AutoHideContentPopup (UIElement child) {
        StaysOpen = true;
        PopupAnimation = PopupAnimation.None;
        AllowsTransparency = true;
        decorator = new AdornerDecorator ();
        this.Child = decorator;
        if (child != null)
            decorator.Child = child;
    }
    private static Rect ToScreenRect (UIElement element, Rect rect) {
        Point location = element.PointToScreen (rect.Location);
        return new Rect (location, rect.Size);
    }
    /// <summary>
    /// Calls a non-public instance method of Popup by reflection to get the screen bounds for a
    /// screen rectangle. It fails at run time if that method is not found.
    /// </summary>
    private Rect GetScreenBounds (Rect screenRect) {
        MethodInfo method = typeof (Popup).GetMethod (global::Module.DecodeString ("", 2), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod);
        return (Rect)method.Invoke (this, new object[] { screenRect });
    }
    internal void ShowAutoHide (AutoHidePopup autoHidePopup) {
        // Reuses a ContentPresenter placed by an earlier call. Any other child given to the
        // constructor is replaced here.
        ContentPresenter presenter = decorator.Child as ContentPresenter;
        if (presenter == null) {
            presenter = new ContentPresenter ();
            decorator.Child = presenter;
        }
        presenter.Content = autoHidePopup;
        // The popup covers the auto-hide host's content area, and the content is sized to match it
        // exactly.
        PlacementTarget = autoHidePopup.DockSite.AutoHideHost;
        PlacementRectangle = autoHidePopup.DockSite.AutoHideHost.ContentAreaBounds;
        Placement = PlacementMode.Relative;
        autoHidePopup.Width = PlacementRectangle.Width;
        autoHidePopup.Height = PlacementRectangle.Height;
        this.OpenWithinScreen ();
    }
    internal void ShowForElement (UIElement element) {
        PlacementTarget = element;
        PlacementRectangle = new Rect (new Point (), element.RenderSize);
        Placement = PlacementMode.Relative;
        this.OpenWithinScreen ();
    }
    /// <summary>
    /// Clips the placement rectangle to the screen and shifts the content so its visible part stays
    /// aligned. For example, a target whose top is at Y=-50 with height 300, on a screen starting
    /// at 0, gets offsetY=-50 and height 250, and the decorator is moved up by 50.
    /// </summary>
    private void OpenWithinScreen () {
        double width = PlacementRectangle.Width;
        double height = PlacementRectangle.Height;
        double offsetX = 0;
        double offsetY = 0;
        Rect targetBounds = ToScreenRect (PlacementTarget, PlacementRectangle);
        Rect screenBounds = this.GetScreenBounds (targetBounds);
        if (targetBounds.Y < screenBounds.Y) {
            offsetY = targetBounds.Y - screenBounds.Y;
            height += offsetY;
        }
        if (targetBounds.Bottom > screenBounds.Bottom)
            height -= targetBounds.Bottom - screenBounds.Bottom;
        if (targetBounds.X < screenBounds.X) {
            offsetX = targetBounds.X - screenBounds.X;
            width += offsetX;
        }
        if (targetBounds.Right > screenBounds.Right)
            width -= targetBounds.Right - screenBounds.Right;
        decorator.RenderTransform = new TranslateTransform (offsetX, offsetY);
        this.Width = width;
        this.Height = height;
        IsOpen = true;
        // The popup's root visual exists only once IsOpen is true. It is given the trimmed size
        // and a forced layout pass so the first frame already shows the clipped size.
        FrameworkElement root = VisualTreeHelperExtended.GetRoot (decorator) as FrameworkElement;
        if (root == null)
            return;
        root.Width = width;
        root.Height = height;
        root.InvalidateMeasure ();
        root.InvalidateArrange ();
        root.UpdateLayout ();
    }
}
internal class DockHostRegistry {
    private AutoHideHost autoHideHost;
    /// <summary>
    /// Keyed by UniqueId, so registering the same host again replaces the entry instead of adding a
    /// duplicate.
    /// </summary>
    private Dictionary<Guid, DockHost> dockHosts = new Dictionary<Guid, DockHost> ();
    public DockHostRegistry () { }
    /// <summary>
    /// Raises LayoutChanged on each registered dock host, then on the auto-hide host if one was
    /// registered.
    /// </summary>
    internal void RaiseLayoutChanged () {
        foreach (DockHost dockHost in dockHosts.Values)
            dockHost.RaiseEvent (new RoutedEventArgs (DockHost.LayoutChangedEvent, dockHost));
        if (autoHideHost == null)
            return;
        autoHideHost.RaiseEvent (new RoutedEventArgs (AutoHideHost.LayoutChangedEvent, autoHideHost));
    }
    /// <summary>
    /// A null element is ignored. Only one auto-hide host is kept, and the last one found replaces
    /// any earlier one.
    /// </summary>
    internal void RegisterDockHost (DependencyObject element) {
        if (element == null)
            return;
        DockHost dockHost = DockHost.GetDockHost (element);
        if (dockHost != null)
            dockHosts[dockHost.UniqueId] = dockHost;
        AutoHideHost host = AutoHideHost.GetAutoHideHost (element);
        if (host == null)
            return;
        autoHideHost = host;
    }
}
internal class DockTargetBase {
    public DockTargetBase () { }
    /// <summary>
    /// The base versions throw NotImplementedException, so each concrete target has to override the
    /// members it uses.
    /// </summary>
    internal virtual bool CanDock (DependencyObject element, Direction direction) {
        throw new NotImplementedException (SR.GetString (SRName.ExMethodNotImplemented, global::Module.DecodeString ("", 15)));
    }
    internal virtual bool CanDock (DockHost dockHost, Direction direction) {
        throw new NotImplementedException (SR.GetString (SRName.ExMethodNotImplemented, global::Module.DecodeString ("", 13)));
    }
    internal virtual UIElement GetDockTarget (UIElement element, Direction direction) {
        throw new NotImplementedException (SR.GetString (SRName.ExMethodNotImplemented, global::Module.DecodeString ("", 18)));
    }
    /// <summary>
    /// Containers answer with CanAttach and windows with CanAttachResolved. Any other element
    /// cannot attach.
    /// </summary>
    internal static bool CanAttachDockingWindow (DependencyObject element) {
        DockingWindowContainer container = element as DockingWindowContainer;
        if (container != null)
            return container.CanAttach;
        DockingWindow dockingWindow = element as DockingWindow;
        if (dockingWindow != null)
            return dockingWindow.CanAttachResolved;
        return false;
    }
}
/// <summary>
/// Carries the tab as the item of the TabItemMouseEnter and TabItemMouseLeave events.
/// </summary>
internal class AutoHideTabItemEventArgs : ItemRoutedEventArgs<AutoHideTabItem> {
    public AutoHideTabItemEventArgs (AutoHideTabItem item, RoutedEvent routedEvent, object source) : base (item, routedEvent, source) { }
}
