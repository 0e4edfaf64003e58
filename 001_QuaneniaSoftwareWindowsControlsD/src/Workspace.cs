/*
 * Workspace is a content control whose Content is an MDI host, and it tracks which MDI container
 * inside that host is active. The active container is held by a weak reference and marked through
 * the inherited read-only IsActive attached property. The workspace sets the inherited Workspace
 * attached property on itself. Its change callback then calls addContent or removeContent as
 * elements gain or lose that value, so the first container to arrive becomes active and a
 * departing active container hands over to another. Switching hosts moves every docking window
 * from the old host to the new one and then reactivates the previously active window.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Diagnostics.CodeAnalysis;
namespace QuaneniaSoftware.Windows.Controls.Docking {
	public class Workspace : ContentControl, DockingWindowItem, IDockTarget {

		// Fields
		private WeakReference activeContainerRef = null;
		/// <summary>
		/// Because the value is inherited, descendants of the active container also read IsActive
		/// as true.
		/// </summary>
		private static readonly DependencyPropertyKey isActivePropertyKey = DependencyProperty.RegisterAttachedReadOnly(
			"IsActive",
			typeof(bool),
			typeof(Workspace),
			new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));
		/// <summary>
		/// Because the value is inherited, the change callback runs on each descendant that gains
		/// or loses this workspace as its value.
		/// </summary>
		private static readonly DependencyPropertyKey workspacePropertyKey = DependencyProperty.RegisterAttachedReadOnly(
			"Workspace",
			typeof(Workspace),
			typeof(Workspace),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, new PropertyChangedCallback(Workspace.OnWorkspacePropertyChanged)));

		/// <summary>Identifies the IsActive dependency property.</summary>
		public static readonly DependencyProperty IsActiveProperty = isActivePropertyKey.DependencyProperty;

		/// <summary>Identifies the Workspace dependency property.</summary>
		public static readonly DependencyProperty WorkspaceProperty = workspacePropertyKey.DependencyProperty;

		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static Workspace() {
			Control.IsTabStopProperty.OverrideMetadata(typeof(Workspace), new FrameworkPropertyMetadata(false));
			DockSite.IsFloatingWindowProperty.OverrideMetadata(typeof(Workspace), new FrameworkPropertyMetadata(true));
			DockSite.HasFloatingBorderProperty.OverrideMetadata(typeof(Workspace), new FrameworkPropertyMetadata(false));
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(Workspace), new FrameworkPropertyMetadata(typeof(Workspace)));
			UIElement.FocusableProperty.OverrideMetadata(typeof(Workspace), new FrameworkPropertyMetadata(false));
		}

		public Workspace() {
			DockingWindow.SetState(this, DockingWindowState.Document);
			// Setting the value on itself lets it flow to every descendant, which is what makes
			// containers register through OnWorkspacePropertyChanged.
			Workspace.SetWorkspace(this, this);
			this.UniqueId = Guid.NewGuid();
		}

		/// <summary>
		/// Returns null both when no container was set and when the referenced container has been
		/// collected.
		/// </summary>
		internal IMdiContainer ActiveContainer {
			get {
				if (this.activeContainerRef == null)
					return null;
				if (this.activeContainerRef.IsAlive)
					return this.activeContainerRef.Target as IMdiContainer;
				return null;
			}
		}

		/// <summary>
		/// Collects the windows of each container in host order; the result is empty when Content
		/// is not an IMdiHost or the host has no containers.
		/// </summary>
		internal DockingWindowCollection GetDockingWindows() {
			DockingWindowCollection result = new DockingWindowCollection();
			IMdiHost mdiHost = this.Content as IMdiHost;
			if (mdiHost != null) {
				if (mdiHost.HasContainers) {
					IMdiContainer[] children = mdiHost.Containers;
					for (int index = 0; index < children.Length; index++) {
						IMdiContainer container = children[index];
						result.AddRange(container.Windows);
					}
				}
			}
			return result;
		}

		internal IMdiHost MdiHost {
			get { return this.Content as IMdiHost; }
		}

		/// <summary>
		/// Clears IsActive on the previous live container before setting it on the new one. Passing
		/// the current container returns early, and passing null or a non-DependencyObject leaves
		/// no container active.
		/// </summary>
		internal void SetActiveContainer(IMdiContainer container) {
			if (this.activeContainerRef != null) {
				if (this.activeContainerRef.IsAlive) {
					DependencyObject existingContainer = this.activeContainerRef.Target as DependencyObject;
					if (existingContainer != null) {
						// Reference comparison, so re-activating the same container does not
						// toggle IsActive off and on.
						if ((object)container == (object)existingContainer)
							return;
						Workspace.setIsActive(existingContainer, false);
					}
				}
				// Also dropped when the target was collected, so a stale reference never survives
				// a call.
				this.activeContainerRef = null;
			}
			DependencyObject newContainer = (object)container as DependencyObject;
			if (newContainer != null) {
				Workspace.setIsActive(newContainer, true);
				this.activeContainerRef = new WeakReference(newContainer);
			}
		}

		private static void OnWorkspacePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			Workspace oldValue = e.OldValue as Workspace;
			Workspace newValue = e.NewValue as Workspace;
			if (oldValue != null) oldValue.removeContent(obj);
			if (newValue != null) newValue.addContent(obj);
		}

		/// <summary>
		/// Takes over only when there is no live active container, so the first container that
		/// arrives stays active.
		/// </summary>
		private void addContent(DependencyObject obj) {
			if ((this.activeContainerRef == null) || (!this.activeContainerRef.IsAlive)) {
				IMdiContainer container = obj as IMdiContainer;
				if (container != null)
					this.SetActiveContainer(container);
			}
		}

		internal void switchMdiHost(IMdiHost mdiHost) {
			IMdiHost oldMdiHost = this.Content as IMdiHost;
			// The windows and the active window are captured before Content changes, because
			// GetDockingWindows afterwards would read the new host. The active window is kept only
			// if it belongs to this workspace.
			DockingWindowCollection windows = this.GetDockingWindows();
			DockingWindow activeWindow = null;
			if (this.DockSite != null) {
				activeWindow = this.DockSite.ActiveWindow;
				if (!windows.Contains(activeWindow))
					activeWindow = null;
			}

			if (oldMdiHost != null) {
				foreach (DockingWindow window in windows)
					oldMdiHost.Remove(window);
			}

			// Assigning Content runs OnContentChanged, which resets the active container before
			// the windows are reopened in the new host.
			this.Content = mdiHost;
			foreach (DockingWindow window in windows)
				mdiHost.Open(window);

			// Reactivated only after all windows are open in the new host.
			if (activeWindow != null) activeWindow.Activate();
		}

		private void removeContent(DependencyObject obj) {
			if (this.activeContainerRef != null) {
				if (this.activeContainerRef.IsAlive) {
					// A handover happens only when the departing element is the active container;
					// it goes to the host's first container, or to none when the host has no
					// containers.
					if (this.activeContainerRef.Target == obj) {
						IMdiContainer container = null;
						IMdiHost mdiHost = this.MdiHost;
						if (mdiHost != null) {
							if (mdiHost.HasContainers)
								container = mdiHost.Containers[0];
						}
						this.SetActiveContainer(container);
					}
				}
			}
		}

		protected override Size ArrangeOverride(Size finalSize) {
			// Records the arranged size on the DockSite side before the normal arrange runs.
			DockSite.SetControlSize(this, finalSize);
			return base.ArrangeOverride(finalSize);
		}

		public DockSite DockSite {
			get { return DockSite.GetDockSite(this); }
		}

		public static Boolean GetIsActive(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (Boolean)obj.GetValue(IsActiveProperty);
		}

		private static void setIsActive(DependencyObject obj, Boolean value) {
			if (obj == null) {
				throw new ArgumentNullException("obj");
			}
			obj.SetValue(isActivePropertyKey, value);
		}

		protected override void OnContentChanged(object oldContent, object newContent) {
			base.OnContentChanged(oldContent, newContent);
			// Any container of the old content is deactivated; a container under the new content
			// can then become active through addContent.
			this.SetActiveContainer(null);
		}

		public void SwitchToStandardMdi() {
			// Does nothing when the content already is a standard host, so windows are not moved
			// needlessly.
			if (!(this.Content is StandardMdiHost))
				this.switchMdiHost(new StandardMdiHost());
		}

		public void SwitchToTabbedMdi() {
			if (!(this.Content is TabbedMdiHost))
				this.switchMdiHost(new TabbedMdiHost());
		}

		/// <summary>Gets or sets the unique identifier.</summary>
		/// <value>The unique identifier.</value>
		public Guid UniqueId {
			get { return (Guid)this.GetValue(DockSite.UniqueIdProperty); }
			// Stored in DockSite's read-only property; the constructor assigns a fresh Guid.
			internal set { this.SetValue(DockSite.UniqueIdPropertyKey, value); }
		}

		public static Workspace GetWorkspace(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (Workspace)obj.GetValue(WorkspaceProperty);
		}

		private static void SetWorkspace(DependencyObject obj, Workspace value) {
			if (obj == null) {
				throw new ArgumentNullException("obj");
			}
			obj.SetValue(workspacePropertyKey, value);
		}
	}
}
