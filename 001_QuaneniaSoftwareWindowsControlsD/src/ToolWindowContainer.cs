using System;
using System.Windows;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Controls.Docking.Preview;
using QuaneniaSoftware.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// Represents a container of <see cref="ToolWindow"/> tabs with a title bar.
	/// </summary>
	[TemplatePart(Name = "PART_TitleBar", Type = typeof(FrameworkElement))]
	public class ToolWindowContainer : DockingWindowContainer {

		private FrameworkElement titleBar;
		private DockTargetBase dragAdapter;

		/// <summary>
		/// Identifies the inherited <c>IsTitleBarAllowed</c> attached dependency property: false hides the title bars within (the floating window shows its own caption instead).
		/// </summary>
		public static readonly DependencyProperty IsTitleBarAllowedProperty = DependencyProperty.RegisterAttached("IsTitleBarAllowed", typeof(bool), typeof(ToolWindowContainer), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Called when the <see cref="ToolWindowContainer"/> class is being initialized.
		/// </summary>
		static ToolWindowContainer() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolWindowContainer), new FrameworkPropertyMetadata(typeof(ToolWindowContainer)));
		}

		/// <summary>
		/// Gets whether title bars are allowed for the specified element.
		/// </summary>
		public static bool GetIsTitleBarAllowed(DependencyObject obj) {
			if (obj == null)
				throw new ArgumentNullException(nameof(obj));
			return (bool)obj.GetValue(IsTitleBarAllowedProperty);
		}

		/// <summary>
		/// Sets whether title bars are allowed for the specified element.
		/// </summary>
		public static void SetIsTitleBarAllowed(DependencyObject obj, bool value) {
			if (obj == null)
				throw new ArgumentNullException(nameof(obj));
			obj.SetValue(IsTitleBarAllowedProperty, value);
		}

		/// <summary>
		/// Returns a new <see cref="ToolWindow"/> to serve as the container for an item.
		/// </summary>
		/// <returns>A new <see cref="ToolWindow"/>.</returns>
		protected override DependencyObject GetContainerForItemOverride() {
			return new ToolWindow(true);
		}

		/// <summary>
		/// Called when the control template is applied.
		/// </summary>
		public override void OnApplyTemplate() {
			if (titleBar != null)
				titleBar.MouseLeftButtonDown -= OnTitleBarMouseLeftButtonDown;
			base.OnApplyTemplate();
			titleBar = GetTemplateChild("PART_TitleBar") as FrameworkElement;
			if (titleBar != null)
				titleBar.MouseLeftButtonDown += OnTitleBarMouseLeftButtonDown;
		}

		/// <summary>
		/// Gets whether the mouse is over the tabs or the title bar of the container.
		/// </summary>
		/// <param name="e">Information about the mouse event.</param>
		internal bool IsMouseOverInToolWindow(MouseEventArgs e) {
			return ((ItemsHost != null) && VisualTreeHelperExtended.IsMouseOver(ItemsHost, e))
				|| ((titleBar != null) && VisualTreeHelperExtended.IsMouseOver(titleBar, e));
		}

		/// <summary>
		/// Starts a drag of the whole container from its title bar.
		/// </summary>
		private void OnTitleBarMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			DockSite dockSite = DockSite;
			if ((dockSite == null) || (e.ClickCount != 1) || !HasWindows)
				return;

			// As for a tab, only docked and undocked windows are dragged (an auto-hidden container has no place to leave)
			DockingWindowState state = DockingWindow.GetState(this);
			if ((state != DockingWindowState.Docked) && (state != DockingWindowState.Undocked))
				return;
			foreach (DockingWindow window in VisualItems) {
				if (!window.CanDragResolved)
					return;
			}

			IPreviewWindow previewWindow = dockSite.CreatePreviewWindow(this);
			previewWindow.EnterMove += OnTitleBarRaftStarting;
			previewWindow.Moving += OnTitleBarRaftMoving;
			previewWindow.ExitMove += OnTitleBarRaftDragFinished;
			previewWindow.SetupByControl(this, new ToolWindowRaftingDropTarget());
			previewWindow.StartPreview();
			e.Handled = true;
		}

		private void OnTitleBarRaftStarting(object sender, DockingPreviewEventArgs e) {
			dragAdapter = DockSite.CreateElementAdapter(this);
		}

		private void OnTitleBarRaftMoving(object sender, DockingPreviewEventArgs e) {
			DockSite dockSite = DockSite;
			if ((dockSite == null) || (dragAdapter == null))
				return;
			DockTarget target = dockSite.UpdateTarget(this, dragAdapter, e.MouseEventArgs);
			((IPreviewWindow)sender).IsActive = target.GetDirection() == Direction.None;
		}

		private void OnTitleBarRaftDragFinished(object sender, DockingPreviewEventArgs e) {
			DockSite dockSite = DockSite;
			if ((dockSite != null) && (dragAdapter != null)) {
				if (!e.Cancel) {
					DockTarget target = dockSite.UpdateTarget(this, dragAdapter, e.MouseEventArgs);
					IDockTarget dockTarget = target.GetTarget() as IDockTarget;
					if ((target.GetDirection() != Direction.None) && (dockTarget != null))
						dockSite.DockWindow(this, dockTarget, target.GetDirection());
					// As for a tab, a drop that did not leave the title bar (a click) floats nothing
					else if (!VisualTreeHelperExtended.IsMouseOver(titleBar, e.MouseEventArgs))
						dockSite.ProcessDropTarget(this, true, ((IPreviewWindow)sender).Location, true);
				}
				dockSite.ClearPreviewHosts();
			}
			dragAdapter = null;
		}
	}
}
