using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Preview;

internal partial class HostedPreviewWindow : Decorator, IPreviewWindow
{
	#region Constructor

		/// <summary>
		/// Initializes a new instance of the HostedPreviewWindow class.
		/// </summary>
		/// <param name="dependencyObject"></param>
		public HostedPreviewWindow(DependencyObject dependencyObject) : base()
		{
			// Get the dock site
			this.dockSite = DockSite.GetDockSite(dependencyObject);
		}

	#endregion

	#region Private Methods

		/// <summary>
		/// Registers keyboard events.
		/// </summary>
		private void RegisterKeyboardEvents()
		{
			IInputElement focusedElement = Keyboard.FocusedElement;
			this.elementWithKeyboardFocusCaughtFor = focusedElement;
			if (focusedElement != null)
			{
				focusedElement.PreviewKeyDown += this.OnKeyDown;
			}
		}
		
		/// <summary>
		/// Removes the preview window from the dock site overlay.
		/// </summary>
		private void RemoveChild()
		{
			if (this.dockSite != null) this.dockSite.RemoveOverlayElement(this);
		}

		private void RemovePreviewWindowKeyboardHandlers()
		{
			if (this.elementWithKeyboardFocusCaughtFor != null)
			{
				this.elementWithKeyboardFocusCaughtFor.PreviewKeyDown -= this.OnKeyDown;
				this.elementWithKeyboardFocusCaughtFor = null;
			}
		}

		/// <summary>
		/// Gets the location and size.
		/// </summary>
		/// <param name="location">The location of the preview window.</param>
		/// <param name="size">The size of the preview window.</param>
		private void GetLocationAndSize(out Point location, out Size size)
		{
			location = this.PreviewLocation;
			location.Offset(- this.CursorShift.X, - this.CursorShift.Y);

			size = this.PreviewSize;
		}

		/// <summary>
		/// Called when a key is pressed.
		/// </summary>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">A <see cref="KeyEventArgs"/> instance containing event data.</param>
		private void OnKeyDown(object sender, KeyEventArgs e)
		{
			Key key = e.Key;

			switch (key)
			{
				case Key.LeftCtrl:
				case Key.RightCtrl:
					DockingPreviewEventArgs dockingPreviewEventArgs = new DockingPreviewEventArgs(new MouseEventArgs(Mouse.PrimaryDevice, 0), false);
					if (this.moving != null)
						this.moving(this, dockingPreviewEventArgs);
					if (dockingPreviewEventArgs.Cancel)
						this.UpadteMovingPreview(dockingPreviewEventArgs);
					break;

				case Key.Escape:
					if (e.IsDown)
					{
						e.Handled = true;
						this.RaiseMove(true);
					}
					break;
			}
		}

	#endregion

	#region Protected Methods

		/// <summary>
		/// Called by the system to invoke the arrange pass.
		/// </summary>
		/// <param name="arrangeSize">The size of the arrange.</param>
		/// <returns>The size that is used.</returns>
		protected override Size ArrangeOverride(Size arrangeSize)
		{
			return base.ArrangeOverride(arrangeSize);
		}

		/// <summary>
		/// Called by the system to invoke the measure pass.
		/// </summary>
		/// <param name="constraint">The constraint size.</param>
		/// <returns>The desired size.</returns>
		protected override Size MeasureOverride(Size constraint)
		{
			base.MeasureOverride(constraint);
			return this.PreviewSize;
		}

	#endregion

	#region Event Handlers

		private static void OnCursorShiftChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			HostedPreviewWindow preview = (HostedPreviewWindow)d;
			preview.UpdatePosition();
		}

		private static void OnPreviewSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			HostedPreviewWindow preview = (HostedPreviewWindow)d;
			preview.UpdatePosition();
		}

		private static void OnIsActiveChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			HostedPreviewWindow preview = (HostedPreviewWindow)d;
			preview.UpdateVisibility();
		}

		/// <summary>
		/// Called when the dock site loses the mouse capture.
		/// </summary>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">A <see cref="MouseEventArgs"/> instance containing event data.</param>
		private void OnLostMouseCapture(object sender, MouseEventArgs e)
		{
			this.UpadteMovingPreview(new DockingPreviewEventArgs(e, true));
		}

		/// <summary>
		/// Called when the mouse moves over the dock site.
		/// </summary>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">A <see cref="MouseEventArgs"/> instance containing event data.</param>
		private void OnMouseMove(object sender, MouseEventArgs e)
		{
			if (!this.isDockingInProgress)
			{
				this.isDockingInProgress = true;
				this.dockSite.RaiseEvent(new RoutedEventArgs(DockSite.WindowDraggingEvent, this));
			}

			this.UpdateLocation(e);
			DockingPreviewEventArgs dockingPreviewEventArgs = new DockingPreviewEventArgs(e, false);
			
			// Invoke the docking window Moving event
			if (this.moving != null)
				this.moving(this, dockingPreviewEventArgs);

			if (dockingPreviewEventArgs.Cancel)
				this.UpadteMovingPreview(dockingPreviewEventArgs);
		}

		/// <summary>
		/// Called when a mouse button is released over the dock site.
		/// </summary>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">A <see cref="MouseButtonEventArgs"/> instance containing event data.</param>
		private void OnMouseUp(object sender, MouseButtonEventArgs e)
		{
			this.UpadteMovingPreview(new DockingPreviewEventArgs((MouseEventArgs)e, false));
		}

		private void UpadteMovingPreview(DockingPreviewEventArgs dockingPreviewEventArgs)
		{
			// Remove the mouse event handlers
			Mouse.RemoveMouseMoveHandler(this.dockSite, this.OnMouseMove);
			Mouse.RemoveMouseUpHandler(this.dockSite, this.OnMouseUp);
			Mouse.RemoveLostMouseCaptureHandler(this.dockSite, this.OnLostMouseCapture);

			this.RemovePreviewWindowKeyboardHandlers();

			// Exit the docking operation
			if (this.dockSite.IsMouseCaptured)
				this.dockSite.ReleaseMouseCapture();

			// Invoke the docking window ExitMove event
			if (this.exitMove != null) this.exitMove(this, dockingPreviewEventArgs);

			// Remove the preview window
			this.RemoveChild();

			if (this.isDockingInProgress)
				this.dockSite.RaiseEvent(new RoutedEventArgs(DockSite.WindowDraggedEvent, this));
		}

		/// <summary>
		/// Updates the position of the preview control.
		/// </summary>
		private void UpdatePosition()
		{
			Canvas.SetLeft(this, this.PreviewLocation.X - this.CursorShift.X);
			Canvas.SetTop(this, this.PreviewLocation.Y - this.CursorShift.Y);
	
			if (this.dockSite != null) this.dockSite.InvalidateArrange();
		}

		/// <summary>
		/// Updates the location from the mouse position relative to the dock site.
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> instance containing event data.</param>
		private void UpdateLocation(MouseEventArgs e)
		{
			this.PreviewLocation = e.GetPosition(this.OwnerDockSite);
		}
	
		/// <summary>
		/// Updates the position and visibility of the preview control.
		/// </summary>
		private void UpdateVisibility()
		{
			this.UpdatePosition();
			this.Visibility = ((bool)this.GetValue(IsActiveProperty) ? Visibility.Visible : Visibility.Collapsed);
		}

	#endregion

	#region IPreviewWindow Interface Implementation

		/// <summary>
		/// Ends the move operation.
		/// </summary>
		/// <param name="cancel">Whether the move operation is cancelled.</param>
		public void RaiseMove(bool cancel)
		{
			this.UpadteMovingPreview(new DockingPreviewEventArgs(cancel));
		}

		/// <summary>
		/// Sets up the preview using the specified control.
		/// </summary>
		/// <param name="controlToDockOrNull">The control to dock.</param>
		/// <param name="previewControl">The preview control.</param>
		public void SetupByControl(FrameworkElement controlToDockOrNull, FrameworkElement previewControl)
		{
			this.Child = previewControl;

			this.PreviewLocation = new Point(0, 0);
			this.PreviewSize = DockSite.GetControlSizeForState(controlToDockOrNull, DockingWindowState.Undocked);
			
			if ((previewControl is ToolWindowRaftingDropTarget) && ((controlToDockOrNull is ToolWindow) || (controlToDockOrNull is ToolWindowContainer)))
			{
				// Account for the frame of a floating window
				Size borderThicknessSize = new Size(SystemParameters.ResizeFrameVerticalBorderWidth * 2, SystemParameters.ResizeFrameHorizontalBorderHeight * 2 + SystemParameters.SmallCaptionHeight);
				this.PreviewSize = new Size(this.PreviewSize.Width + borderThicknessSize.Width, this.PreviewSize.Height + borderThicknessSize.Height);
			}

			Point point = Mouse.GetPosition(controlToDockOrNull);
			this.CursorShift = new Point(Math.Min(point.X, this.PreviewSize.Width), Math.Min(point.Y, this.PreviewSize.Height));

			PreviewControl foundPreviewControl = previewControl as PreviewControl;
			if ((foundPreviewControl != null) && (foundPreviewControl.UsePreviewValues))
			{
				this.PreviewSize = foundPreviewControl.Size;
				this.CursorShift = foundPreviewControl.CursorShift;
			}

			if (this.dockSite != null) this.dockSite.AddOverlayElement(this);
		}

		/// <summary>
		/// Sets up the preview using the specified window.
		/// </summary>
		/// <param name="windowToDock">The window to dock.</param>
		/// <param name="previewControl">The preview control.</param>
		public void SetupByWindow(Window windowToDock, FrameworkElement previewControl)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Starts the preview operation.
		/// </summary>
		/// <returns>
		/// True if the actual docking operation should continue; otherwise false.
		/// </returns>
		public bool StartPreview()
		{
			if (this.dockSite == null) return false;

			if (dockSite.CaptureMouse())
			{
				// Add the mouse event handlers
				Mouse.AddMouseMoveHandler(this.dockSite, this.OnMouseMove);
				Mouse.AddMouseUpHandler(this.dockSite, this.OnMouseUp);
				Mouse.AddLostMouseCaptureHandler(this.dockSite, this.OnLostMouseCapture);

				this.RegisterKeyboardEvents();

				DockingPreviewEventArgs dockingPreviewEventArgs = new DockingPreviewEventArgs(false);
				this.UpdateLocation(dockingPreviewEventArgs.MouseEventArgs);

				// Start preview operation
				if (this.enterMove != null)
					this.enterMove(this, dockingPreviewEventArgs);

				if (!dockingPreviewEventArgs.Cancel)
					this.UpdateVisibility();
				else
					this.UpadteMovingPreview(dockingPreviewEventArgs);

				this.isDockingInProgress = false;
				return (!dockingPreviewEventArgs.Cancel);
			}
			else
				return false;
		}

		/// <summary>
		/// Represents the dependency property that stores the cursor shift.
		/// </summary>
		public static readonly DependencyProperty CursorShiftProperty = DependencyProperty.Register("CursorShift", typeof(Point), typeof(HostedPreviewWindow), new FrameworkPropertyMetadata(new Point(0, 0), OnCursorShiftChanged));

		/// <summary>
		/// Gets or sets the cursor shift.
		/// </summary>
		/// <value>
		/// The cursor shift.  The default value is (0, 0).
		/// </value>
		public Point CursorShift
		{
			get { return (Point)this.GetValue(CursorShiftProperty); }
			set { this.SetValue(CursorShiftProperty, value); }
		}

		/// <summary>
		/// Gets the dock site that owns the preview window.
		/// </summary>
		/// <value>The owner dock site.</value>
		public DockSite OwnerDockSite
		{
			get { return this.dockSite; }
		}

		/// <summary>
		/// Gets the desired size of the preview window based on the content it will show.
		/// </summary>
		/// <value>The desired size.</value>
		Size IPreviewWindow.DesiredSize
		{
			get { return this.PreviewSize; }
		}

		/// <summary>
		/// Gets the location of the preview window, offset by the cursor shift.
		/// </summary>
		/// <value>The location of the preview window.</value>
		Point IPreviewWindow.Location
		{
			get
			{
				Point location;
				Size size;
				this.GetLocationAndSize(out location, out size);
				return location;
			}
		}

		/// <summary>
		/// Represents the dependency property that stores a value indicating whether the preview window is active.
		/// </summary>
		public static readonly DependencyProperty IsActiveProperty = DependencyProperty.Register("IsActive", typeof(bool), typeof(HostedPreviewWindow), new FrameworkPropertyMetadata(true, OnIsActiveChanged));

		/// <summary>
		/// Gets or sets a value indicating whether the preview window is active.
		/// </summary>
		/// <value>
		/// A boolean value indicating whether the preview window is active.  The default value is <c>true</c>.
		/// </value>
		bool IPreviewWindow.IsActive
		{
			get { return (bool)this.GetValue(IsActiveProperty); }
			set { this.SetValue(IsActiveProperty, value); }
		}

		/// <summary>
		/// Represents the dependency property that stores the location relative to the dock site.
		/// </summary>
		public static readonly DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(Point), typeof(HostedPreviewWindow), new FrameworkPropertyMetadata(new Point(0,0), OnCursorShiftChanged));

		/// <summary>
		/// Gets or sets the location of the preview window relative to the dock site.
		/// </summary>
		/// <value>
		/// The location relative to the dock site.  The default value is (0, 0).
		/// </value>
		public Point PreviewLocation
		{
			get { return (Point)this.GetValue(LocationProperty); }
			set { this.SetValue(LocationProperty, value); }
		}

		/// <summary>
		/// Represents the dependency property that stores the size of the preview window.
		/// </summary>
		public static readonly DependencyProperty PreviewSizeProperty = DependencyProperty.Register("PreviewSize", typeof(Size), typeof(HostedPreviewWindow), new FrameworkPropertyMetadata(Size.Empty, OnPreviewSizeChanged));

		/// <summary>
		/// Gets or sets the size of the preview window.
		/// </summary>
		/// <value>
		/// The size of the preview window.  The default value is <see cref="Size.Empty"/>.
		/// </value>
		public Size PreviewSize
		{
			get { return (Size)this.GetValue(PreviewSizeProperty); }
			set { this.SetValue(PreviewSizeProperty, value); }
		}

		/// <summary>
		/// Occurs when the drag operation ends.
		/// </summary>
		private EventHandler<DockingPreviewEventArgs> exitMove;

		/// <summary>
		/// Occurs when the drag operation ends.
		/// </summary>
		event EventHandler<DockingPreviewEventArgs> IPreviewWindow.ExitMove
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { this.exitMove += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove	{ this.exitMove -= value; }
		}

		/// <summary>
		/// Occurs when the drag operation is entered.
		/// </summary>
		private EventHandler<DockingPreviewEventArgs> enterMove;

		/// <summary>
		/// Occurs when the drag operation is entered.
		/// </summary>
		event EventHandler<DockingPreviewEventArgs> IPreviewWindow.EnterMove
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add	{ this.enterMove += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { this.enterMove -= value; }
		}

		/// <summary>
		/// Occurs when the drag position is changing during a drag operation.
		/// </summary>
		private EventHandler<DockingPreviewEventArgs> moving;

		/// <summary>
		/// Occurs when the drag position is changing during a drag operation.
		/// </summary>
		event EventHandler<DockingPreviewEventArgs> IPreviewWindow.Moving
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add	{ this.moving += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { this.moving -= value; }
		}

	#endregion

	#region Private Fields

	private DockSite					dockSite;							// The dock site
	private IInputElement				elementWithKeyboardFocusCaughtFor;
	private bool						isDockingInProgress;				// A value indicating whether docking is currently in progress

	#endregion

}
