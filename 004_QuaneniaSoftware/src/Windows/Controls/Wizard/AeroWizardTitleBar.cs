using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Effects;
using Microsoft.Win32;


namespace QuaneniaSoftware.Windows.Controls.Wizard
{
    /// <summary>
    /// Represents the top title bar of the AeroWizard.
    /// </summary>
    [TemplatePart(Name = TitleControlName, Type = typeof(TextBlock))]
    [TemplatePart(Name = IconControlName, Type = typeof(Image))]
    public class AeroWizardTitleBar : Control
    {

        /////////////////////////////////////////////////////////////////////////////////////////////////
        //  PRIVATE
        /////////////////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Identifies the icon control part.
        /// </summary>
        private const string IconControlName = "PART_Icon";

        /// <summary>
        /// Identifies the title control part.
        /// </summary>
        private const string TitleControlName = "PART_Title";

        /// <summary>
        /// The current time of the last mouse left button down.
        /// </summary>
        private DateTime lastMouseButtonDownTime = DateTime.MinValue;

        /// <summary>
        /// The position of the mouse the last time the mouse button was pressed.
        /// </summary>
        private Point mouseDownPosition;

        /// <summary>
        /// The last known state of the window.
        /// </summary>
        private WindowState previousWindowState;


        /// <summary>
        /// Gets the <see cref="Image"/> for the icon.
        /// </summary>
        private Image IconControl
        {
            get { return this.GetTemplateChild(IconControlName) as Image; }
        }


        /// <summary>
        /// Gets the <see cref="TextBlock"/> for the title.
        /// </summary>
        private TextBlock TitleControl
        {
            get { return this.GetTemplateChild(TitleControlName) as TextBlock; }
        }


        /// <summary>
        /// Coerces the <see cref="IconProperty"/> value.
        /// </summary>
        /// <param name="d">The dependency object.</param>
        /// <param name="basevalue">The base value.</param>
        /// <returns>A coerced value.</returns>
        private static object CoerceIconValue(DependencyObject d, object basevalue)
        {
            return basevalue;
        }


        /// <summary>
        /// Coerces the <see cref="TitleProperty"/> value.
        /// </summary>
        /// <param name="d">The dependency object.</param>
        /// <param name="basevalue">The base value.</param>
        /// <returns>A coerced value.</returns>
        private static object CoerceTitleValue(DependencyObject d, object basevalue)
        {
            return basevalue;
        }


        /// <summary>
        /// Handles the changed event of the dependency properties.
        /// </summary>
        /// <param name="d">The dependency object.</param>
        /// <param name="e">The event data.</param>
        private static void DependencyPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AeroWizardTitleBar _titleBar = (AeroWizardTitleBar)d;
            if (!BrowserInteropHelper.IsBrowserHosted)
                _titleBar.UpdatePresentation();
        }


        /// <summary>
        /// Initializes the <see cref="AeroWizardTitleBar"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static AeroWizardTitleBar()
        {
            // Icon Property
            IconProperty = DependencyProperty.Register(nameof(Icon), typeof(ImageSource), typeof(AeroWizardTitleBar), 
                new FrameworkPropertyMetadata((ImageSource)null,
                    null, new CoerceValueCallback(CoerceIconValue))
                  );

            // IsGlassActive Property
            IsGlassActiveProperty = DependencyProperty.Register(nameof(IsGlassActive), typeof(bool), typeof(AeroWizardTitleBar),
                new FrameworkPropertyMetadata(false, new PropertyChangedCallback(DependencyPropertyChangedCallback))
                  );

            // Title Property
            TitleProperty = DependencyProperty.Register(nameof(Title), typeof(string), typeof(AeroWizardTitleBar), 
                new FrameworkPropertyMetadata((string)null, null, new CoerceValueCallback(CoerceTitleValue))
                  );

            // Set overrides
            System.Windows.Controls.Control.IsTabStopProperty.OverrideMetadata(typeof(AeroWizardTitleBar), new FrameworkPropertyMetadata(false));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AeroWizardTitleBar), new FrameworkPropertyMetadata(typeof(AeroWizardTitleBar)));
            System.Windows.UIElement.FocusableProperty.OverrideMetadata(typeof(AeroWizardTitleBar), new FrameworkPropertyMetadata(false));
        }


        /// <summary>
        /// Handles a left button press in the title bar.
        /// </summary>
        /// <param name="e">The event data.</param>
        private void TitleBar_MouseLeftButtonDown(MouseButtonEventArgs e)
        {
            Point _position = e.GetPosition(this);
            Image _iconImage = this.IconControl;
            if ((_iconImage != null) && _iconImage.IsMouseOver)
            {
                GlassWindow _window = Window.GetWindow(this) as GlassWindow;
                if (_window != null)
                {
                    TimeSpan _timeSpan = DateTime.Now.Subtract(lastMouseButtonDownTime);
                    if ((_timeSpan.TotalMilliseconds < 500.0) && (Math.Abs(mouseDownPosition.X - _position.X) <= 2.0) && (Math.Abs(mouseDownPosition.Y - _position.Y) <= 2.0))
                    {
                        if (_window.CanClose)
                            _window.Close();
                    }
                    else
                    {
                        _window.ShowSystemMenu(_iconImage);
                    }
                }
            }
            else if (e.ClickCount == 1)
            {
                GlassWindow _window = Window.GetWindow(this) as GlassWindow;
                if (_window != null)
                    _window.DragMove();
            }
            else if (e.ClickCount == 2)
            {
                GlassWindow _window = Window.GetWindow(this) as GlassWindow;
                if ((_window != null) && _window.CanToggleMaximizedState)
                    _window.ToggleMaximizedState();
            }

            mouseDownPosition = _position;
            lastMouseButtonDownTime = DateTime.Now;
        }


        /// <summary>
        /// Handles a right click on the title bar.
        /// </summary>
        /// <param name="e">The event data.</param>
        private void TitleBar_MouseRightButtonUp(MouseButtonEventArgs e)
        {
            GlassWindow window = Window.GetWindow(this) as GlassWindow;
            if (window != null)
            {
                Point position = e.GetPosition(window);
                window.ShowSystemMenu(position);
            }
        }


        /// <summary>
        /// Handles the dependency property changed event.
        /// </summary>
        private void UpdatePresentation()
        {
            if (this.TitleControl != null)
            {
                if (this.IsGlassActive)
                {
                    this.Foreground = (this.previousWindowState != WindowState.Maximized ? Brushes.Black : Brushes.White);
                    OuterGlowBitmapEffect outerGlowBitmapEffect = new OuterGlowBitmapEffect();
                    outerGlowBitmapEffect.GlowSize = 8;
                    outerGlowBitmapEffect.GlowColor = (this.previousWindowState == WindowState.Maximized ? Colors.Black : Colors.White);
                    this.TitleControl.BitmapEffect = outerGlowBitmapEffect;
                    return;
                }
                this.ClearValue(Control.ForegroundProperty);
                this.TitleControl.BitmapEffect = null;
            }
        }


        /// <summary>
        /// Handles the mouse left button down event.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (!e.Handled)
            {
                if (!BrowserInteropHelper.IsBrowserHosted)
                    this.TitleBar_MouseLeftButtonDown(e);
            }
        }


        /// <summary>
        /// Handles the mouse right button up event.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected override void OnMouseRightButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseRightButtonUp(e);
            if (!e.Handled)
            {
                if (!BrowserInteropHelper.IsBrowserHosted)
                    this.TitleBar_MouseRightButtonUp(e);
            }
        }


        /// <summary>
        /// Handles the size changed event.
        /// </summary>
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            if (!BrowserInteropHelper.IsBrowserHosted)
            {
                Window window = Window.GetWindow(this);
                if (window == null)
                    return;

                if (window.WindowState != this.previousWindowState)
                {
                    this.previousWindowState = window.WindowState;
                    this.UpdatePresentation();
                }
            }
        }


        /// <summary>
        /// Handles the visual parent changing.
        /// </summary>
        /// <param name="oldParent">The old parent.</param>
        protected override void OnVisualParentChanged(System.Windows.DependencyObject oldParent)
        {
            base.OnVisualParentChanged(oldParent);
            if (!BrowserInteropHelper.IsBrowserHosted)
            {
                GlassWindow _window = Window.GetWindow(this) as GlassWindow;
                if (_window != null)
                {
                    Binding _binding = new Binding(nameof(GlassWindow.IsGlassActive));
                    _binding.Source = _window;
                    _binding.Mode = BindingMode.OneWay;
                    this.SetBinding(IsGlassActiveProperty, _binding);
                    return;
                }

                BindingOperations.ClearBinding(this, IsGlassActiveProperty);
            }
        }


        /// <summary>
        /// Gets or sets the image to use as the title bar icon.
        /// </summary>
        public ImageSource Icon
        {
            get { return (ImageSource)this.GetValue(IconProperty); }
            set { this.SetValue(IconProperty, value); }
        }


        /// <summary>
        /// Identifies the dependency property.
        /// </summary>
        public static readonly DependencyProperty IconProperty;


        /// <summary>
        /// Identifies the dependency property.
        /// </summary>
        public static readonly DependencyProperty IsGlassActiveProperty;


        /// <summary>
        /// Gets a value indicating whether the owning window has the area around it acting as glass.
        /// </summary>
        public bool IsGlassActive
        {
            get { return (bool)this.GetValue(IsGlassActiveProperty); }
            set { this.SetValue(IsGlassActiveProperty, value); }
        }


        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        public string Title
        {
            get { return (string)this.GetValue(TitleProperty); }
            set { this.SetValue(TitleProperty, value); }
        }


        /// <summary>
        /// Identifies the dependency property.
        /// </summary>
        public static readonly DependencyProperty TitleProperty;

    }  // Class
}  // Namespace
