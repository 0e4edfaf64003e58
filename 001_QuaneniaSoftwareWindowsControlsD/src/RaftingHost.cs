#define CODE_ANALYSIS

using QuaneniaSoftware.Windows.Controls.Docking.Primitives;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// Represents a <see cref="DockHost"/> within a parent <see cref="RaftingWindow"/>.
	/// </summary>
	public class RaftingHost : DockHost {

		private static readonly DependencyPropertyKey RaftingWindowPropertyKey;
		internal static readonly DependencyProperty RaftingWindowProperty;

		private EventHandler activatedHandler;

		private Point? location = null;

		private static Predicate<DependencyObject> dockTargetChildCondition;
		private static Predicate<DependencyObject> dockGroupNotifyToolWindowsLocationChangedChildCondition;

		/// <summary>
		/// Occurs when the parent rafting window is activated.
		/// </summary>
		[Description("Occurs when the parent rafting window is activated.")]
		public event EventHandler Activated {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				activatedHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				activatedHandler -= value;
			}
		}

		/// <summary>
		/// Handles static class initialization.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static RaftingHost() {
			RaftingWindowPropertyKey = DependencyProperty.RegisterAttachedReadOnly("RaftingWindow", typeof(IRaftingWindow), typeof(RaftingHost), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, RaftingWindowPropertyChanged));
			RaftingHost.RaftingWindowProperty = RaftingHost.RaftingWindowPropertyKey.DependencyProperty;
			DockHost.IsMdiChildProperty.OverrideMetadata(typeof(RaftingHost), new FrameworkPropertyMetadata(false));
		}

		/// <summary>
		/// Initializes a new instance of the <b>RaftingHost</b> class.
		/// </summary>
		public RaftingHost() {
			DockingWindow.SetIsContained(this, true);
			DockingWindow.SetState(this, DockingWindowState.Undocked);
		}

		/// <summary>
		/// Gets whether the rafting window can be dropped onto the main window.
		/// </summary>
		internal bool CanDock {
			get {
				if (dockTargetChildCondition == null) dockTargetChildCondition = delegate(DependencyObject child) { return child is ToolWindow; };

				var toolWindows = DockSite.FindVisualDescendants(this, dockTargetChildCondition, true);
				bool result = toolWindows.Count > 0;
				foreach (ToolWindow toolWindow in toolWindows)
					result &= ((toolWindow.CanDockLeftResolved) || (toolWindow.CanDockTopResolved) || (toolWindow.CanDockRightResolved) || (toolWindow.CanDockBottomResolved));

				return result;
			}
		}

		/// <summary>
		/// Handles the parent rafting window <see cref="IRaftingWindow.Activated"/> event.
		/// </summary>
		/// <param name="sender">The object that raised the event.</param>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		private void RaftingWindow_Activated(object sender, EventArgs e) {
			this.Location = this.RaftingWindow.Location;
			this.OnNotifyToolWindowsLocationChanged();
			if (this.activatedHandler != null)
				this.activatedHandler(this, e);
		}

		/// <summary>
		/// Occurs when the parent rafting window has changed.
		/// </summary>
		/// <param name="oldRaftingWindow">The old rafting window.</param>
		/// <param name="newRaftingWindow">The new rafting window.</param>
		private void OnRaftingWindowChanged(IRaftingWindow oldRaftingWindow, IRaftingWindow newRaftingWindow) {
			if (oldRaftingWindow != null) {
				oldRaftingWindow.Activated -= RaftingWindow_Activated;
				oldRaftingWindow.LocationChanged -= RaftingWindow_LocationChanged;
			}

			if (newRaftingWindow != null) {
				newRaftingWindow.Activated += RaftingWindow_Activated;
				newRaftingWindow.LocationChanged += RaftingWindow_LocationChanged;
			}
		}

		/// <summary>
		/// Handles the parent rafting window <see cref="IRaftingWindow.LocationChanged"/> event.
		/// </summary>
		/// <param name="sender">The object that raised the event.</param>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		private void RaftingWindow_LocationChanged(object sender, EventArgs e) {
			this.Location = this.RaftingWindow.Location;
			this.OnNotifyToolWindowsLocationChanged();
		}

		/// <summary>
		/// Handles the <see cref="RaftingWindowProperty"/> property changing.
		/// </summary>
		/// <param name="d">The <see cref="DependencyObject"/> on which the property has changed value.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
		private static void RaftingWindowPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			RaftingHost host = d as RaftingHost;
			if (host != null)
				host.OnRaftingWindowChanged(e.OldValue as IRaftingWindow, e.NewValue as IRaftingWindow);
		}

		/// <summary>
		/// Gets the rafting window.
		/// </summary>
		internal IRaftingWindow RaftingWindow {
			get {
				return RaftingHost.GetRaftingWindow(this);
			}
		}

		/// <summary>
		/// Returns the rafting window.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/> instance from which to get the property value.</param>
		/// <returns>An <see cref="IRaftingWindow"/>.</returns>
		internal static IRaftingWindow GetRaftingWindow(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (IRaftingWindow)obj.GetValue(RaftingHost.RaftingWindowProperty);
		}

		/// <summary>
		/// Sets the rafting window.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/> instance on which to set the property value.</param>
		/// <param name="value">The <see cref="IRaftingWindow"/> to set.</param>
		internal static void SetRaftingWindow(DependencyObject obj, IRaftingWindow value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(RaftingHost.RaftingWindowPropertyKey, value);
		}

		/// <summary>
		/// Notifies <see cref="ToolWindow"/>s that the location of the <see cref="RaftingHost"/> has changed.
		/// </summary>
		private void OnNotifyToolWindowsLocationChanged() {
			if (dockGroupNotifyToolWindowsLocationChangedChildCondition == null) dockGroupNotifyToolWindowsLocationChangedChildCondition = delegate(DependencyObject child) { return child is ToolWindow; };

			var toolWindows = DockSite.FindVisualDescendants(this, dockGroupNotifyToolWindowsLocationChangedChildCondition, true);
			foreach (ToolWindow toolWindow in toolWindows)
				toolWindow.RaftingLocation = this.Location;
		}

		/// <summary>
		/// Gets a <see cref="RaftingHost"/> from the specified child <see cref="DependencyObject"/>.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/> instance from which to get the property value.</param>
		/// <returns>A <see cref="RaftingHost"/> instance or <see langword="null"/>.</returns>
		public static RaftingHost GetRaftingHost(DependencyObject obj) {
			return GetDockHost(obj) as RaftingHost;
		}

		/// <summary>
		/// Gets the location of the rafting window.
		/// </summary>
		public Point? Location {
			get {
				return this.location;
			}
			internal set {
				this.location = value;
			}
		}

	}
}
