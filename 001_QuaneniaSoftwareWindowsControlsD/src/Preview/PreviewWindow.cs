using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Preview;

/// <summary>
/// Represents the translucent preview, in a window of its own, that follows the mouse while a window is dragged (the counterpart of the hosted <see cref="HostedPreviewWindow"/>).
/// </summary>
internal class PreviewWindow : Window, IPreviewWindow
{
	private DockSite dockSite;
	private UIElement captureElement;
	private IInputElement elementWithKeyboardFocusCaughtFor;
	private bool isDockingInProgress;
	private bool isActive = true;
	private EventHandler<DockingPreviewEventArgs> enterMove;
	private EventHandler<DockingPreviewEventArgs> moving;
	private EventHandler<DockingPreviewEventArgs> exitMove;

	/// <summary>
	/// Identifies the <c>CursorShift</c> dependency property: where the mouse is within the preview.
	/// </summary>
	public static readonly DependencyProperty CursorShiftProperty = DependencyProperty.Register("CursorShift", typeof(Point), typeof(PreviewWindow), new FrameworkPropertyMetadata(new Point(0, 0)));

	/// <summary>
	/// Identifies the <c>Size</c> dependency property: the size of the preview.
	/// </summary>
	public static readonly DependencyProperty SizeProperty = DependencyProperty.Register("Size", typeof(Size), typeof(PreviewWindow), new FrameworkPropertyMetadata(new Size(200, 200), OnSizeChanged));

	/// <summary>
	/// Creates a new instance of the <see cref="PreviewWindow"/> class.
	/// </summary>
	/// <param name="dependencyObject">The element being dragged.</param>
	public PreviewWindow(DependencyObject dependencyObject)
	{
		this.dockSite = DockSite.GetDockSite(dependencyObject);
		this.WindowStyle = WindowStyle.None;
		this.AllowsTransparency = true;
		this.Background = Brushes.Transparent;
		this.ShowInTaskbar = false;
		this.ShowActivated = false;
		this.Topmost = true;
		this.Focusable = false;
		this.IsHitTestVisible = false;

		// The size callback runs only on a change: a preview of the default size takes it here
		this.Width = this.PreviewSize.Width;
		this.Height = this.PreviewSize.Height;
	}

	private Point CursorShift
	{
		get { return (Point)this.GetValue(CursorShiftProperty); }
		set { this.SetValue(CursorShiftProperty, value); }
	}

	private Size PreviewSize
	{
		get { return (Size)this.GetValue(SizeProperty); }
		set { this.SetValue(SizeProperty, value); }
	}

	private static void OnSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		PreviewWindow preview = d as PreviewWindow;
		if (preview == null)
			return;
		Size size = (Size)e.NewValue;
		preview.Width = size.Width;
		preview.Height = size.Height;
	}

	Size IPreviewWindow.DesiredSize
	{
		get { return this.PreviewSize; }
	}

	Point IPreviewWindow.Location
	{
		get { return new Point(this.Left, this.Top); }
	}

	bool IPreviewWindow.IsActive
	{
		get { return this.isActive; }
		set
		{
			this.isActive = value;
			this.Opacity = (value ? 1 : 0);
		}
	}

	event EventHandler<DockingPreviewEventArgs> IPreviewWindow.EnterMove
	{
		add { this.enterMove += value; }
		remove { this.enterMove -= value; }
	}

	event EventHandler<DockingPreviewEventArgs> IPreviewWindow.Moving
	{
		add { this.moving += value; }
		remove { this.moving -= value; }
	}

	event EventHandler<DockingPreviewEventArgs> IPreviewWindow.ExitMove
	{
		add { this.exitMove += value; }
		remove { this.exitMove -= value; }
	}

	private void SetupPreviewControl(FrameworkElement previewControl)
	{
		this.Content = previewControl;
		PreviewControl foundPreviewControl = previewControl as PreviewControl;
		if ((foundPreviewControl != null) && (foundPreviewControl.UsePreviewValues))
		{
			this.PreviewSize = foundPreviewControl.Size;
			this.CursorShift = foundPreviewControl.CursorShift;
		}
	}

	/// <summary>
	/// Sets the preview up from the control being dragged within the <see cref="DockSite"/>.
	/// </summary>
	public void SetupByControl(FrameworkElement controlToDockOrNull, FrameworkElement previewControl)
	{
		this.captureElement = this.dockSite;
		this.PreviewSize = DockSite.GetControlSizeForState(controlToDockOrNull, DockingWindowState.Undocked);
		Point point = Mouse.GetPosition(controlToDockOrNull);
		this.CursorShift = new Point(Math.Min(point.X, this.PreviewSize.Width), Math.Min(point.Y, this.PreviewSize.Height));
		this.SetupPreviewControl(previewControl);
	}

	/// <summary>
	/// Sets the preview up from the floating window being dragged.
	/// </summary>
	public void SetupByWindow(Window windowToDock, FrameworkElement previewControl)
	{
		this.captureElement = windowToDock;
		this.PreviewSize = new Size(windowToDock.ActualWidth, windowToDock.ActualHeight);
		Point point = ToLogicalScreen(windowToDock, windowToDock.PointToScreen(Mouse.GetPosition(windowToDock)));
		this.CursorShift = new Point(point.X - windowToDock.Left, point.Y - windowToDock.Top);
		this.SetupPreviewControl(previewControl);
	}

	/// <summary>
	/// Captures the mouse and starts following it.
	/// </summary>
	/// <returns><c>true</c> if the move continues; otherwise, <c>false</c>.</returns>
	public bool StartPreview()
	{
		if ((this.dockSite == null) || (this.captureElement == null) || !this.captureElement.CaptureMouse())
			return false;

		Mouse.AddMouseMoveHandler(this.captureElement, this.OnMouseMove);
		Mouse.AddMouseUpHandler(this.captureElement, this.OnMouseUp);
		Mouse.AddLostMouseCaptureHandler(this.captureElement, this.OnLostMouseCapture);

		this.elementWithKeyboardFocusCaughtFor = Keyboard.FocusedElement;
		if (this.elementWithKeyboardFocusCaughtFor != null)
			this.elementWithKeyboardFocusCaughtFor.PreviewKeyDown += this.OnKeyDown;

		DockingPreviewEventArgs dockingPreviewEventArgs = new DockingPreviewEventArgs(false);
		this.UpdateLocation(dockingPreviewEventArgs.MouseEventArgs);
		this.Show();

		if (this.enterMove != null)
			this.enterMove(this, dockingPreviewEventArgs);
		if (dockingPreviewEventArgs.Cancel)
			this.EndMove(dockingPreviewEventArgs);

		this.isDockingInProgress = false;
		return !dockingPreviewEventArgs.Cancel;
	}

	/// <summary>
	/// Ends the move.
	/// </summary>
	/// <param name="cancel">Whether the move is cancelled.</param>
	public void RaiseMove(bool cancel)
	{
		this.EndMove(new DockingPreviewEventArgs(cancel));
	}

	private void UpdateLocation(MouseEventArgs e)
	{
		Point point = ToLogicalScreen(this.captureElement, this.captureElement.PointToScreen(e.GetPosition(this.captureElement)));
		this.Left = point.X - this.CursorShift.X;
		this.Top = point.Y - this.CursorShift.Y;
	}

	/// <summary>
	/// Converts a screen point in device pixels to the logical units of <see cref="Window.Left"/> and <see cref="Window.Top"/>.
	/// </summary>
	private static Point ToLogicalScreen(Visual visual, Point devicePoint)
	{
		PresentationSource source = PresentationSource.FromVisual(visual);
		return (source != null ? source.CompositionTarget.TransformFromDevice.Transform(devicePoint) : devicePoint);
	}

	private void OnMouseMove(object sender, MouseEventArgs e)
	{
		if (!this.isDockingInProgress)
		{
			this.isDockingInProgress = true;
			this.dockSite.RaiseEvent(new RoutedEventArgs(DockSite.WindowDraggingEvent, this));
		}

		this.UpdateLocation(e);
		DockingPreviewEventArgs dockingPreviewEventArgs = new DockingPreviewEventArgs(e, false);
		if (this.moving != null)
			this.moving(this, dockingPreviewEventArgs);
		if (dockingPreviewEventArgs.Cancel)
			this.EndMove(dockingPreviewEventArgs);
	}

	private void OnMouseUp(object sender, MouseButtonEventArgs e)
	{
		this.EndMove(new DockingPreviewEventArgs(e, false));
	}

	private void OnLostMouseCapture(object sender, MouseEventArgs e)
	{
		this.EndMove(new DockingPreviewEventArgs(e, true));
	}

	private void OnKeyDown(object sender, KeyEventArgs e)
	{
		if (e.Key == Key.Escape)
		{
			e.Handled = true;
			this.RaiseMove(true);
		}
	}

	private void EndMove(DockingPreviewEventArgs e)
	{
		if (this.captureElement == null)
			return;
		UIElement element = this.captureElement;
		this.captureElement = null;

		Mouse.RemoveMouseMoveHandler(element, this.OnMouseMove);
		Mouse.RemoveMouseUpHandler(element, this.OnMouseUp);
		Mouse.RemoveLostMouseCaptureHandler(element, this.OnLostMouseCapture);
		if (this.elementWithKeyboardFocusCaughtFor != null)
		{
			this.elementWithKeyboardFocusCaughtFor.PreviewKeyDown -= this.OnKeyDown;
			this.elementWithKeyboardFocusCaughtFor = null;
		}
		if (element.IsMouseCaptured)
			element.ReleaseMouseCapture();

		if (this.exitMove != null)
			this.exitMove(this, e);
		this.Close();

		if (this.isDockingInProgress)
			this.dockSite.RaiseEvent(new RoutedEventArgs(DockSite.WindowDraggedEvent, this));
	}
}
