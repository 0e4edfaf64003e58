using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using QuaneniaSoftware.Products.Docking;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// Represents a control that can host <see cref="TabbedMdiContainer"/> containers.
	/// </summary>
	public class TabbedMdiHost : HierarchyRootContainer, IMdiHost {

		#region Static Members

		/// <summary>Identifies the <see cref="TabbedMdiHost.CanDocumentsAttach"/> dependency property.</summary>
		public static readonly DependencyProperty CanDocumentsAttachProperty;

		/// <summary>Identifies the <see cref="TabbedMdiHost.CanDocumentsDockBottom"/> dependency property.</summary>
		public static readonly DependencyProperty CanDocumentsDockBottomProperty;

		/// <summary>Identifies the <see cref="TabbedMdiHost.CanDocumentsDockLeft"/> dependency property.</summary>
		public static readonly DependencyProperty CanDocumentsDockLeftProperty;

		/// <summary>Identifies the <see cref="TabbedMdiHost.CanDocumentsDockRight"/> dependency property.</summary>
		public static readonly DependencyProperty CanDocumentsDockRightProperty;

		/// <summary>Identifies the <see cref="TabbedMdiHost.CanDocumentsDockTop"/> dependency property.</summary>
		public static readonly DependencyProperty CanDocumentsDockTopProperty;

		/// <summary>Identifies the <see cref="TabbedMdiHost.CanDocumentsDrag"/> dependency property.</summary>
		public static readonly DependencyProperty CanDocumentsDragProperty;

		/// <summary>Identifies the <see cref="TabbedMdiHost.IsCloseButtonOnTab"/> dependency property.</summary>
		public static readonly DependencyProperty IsCloseButtonOnTabProperty;

		/// <summary>Identifies the <see cref="TabbedMdiHost.IsImageOnTab"/> dependency property.</summary>
		public static readonly DependencyProperty IsImageOnTabProperty;

		/// <summary>Identifies the <see cref="TabbedMdiHost.TabPlacement"/> dependency property.</summary>
		public static readonly DependencyProperty TabPlacementProperty;

		private static Predicate<DependencyObject> containerPredicate;

		/// <summary>Initializes the <see cref="TabbedMdiHost"/> class.</summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static TabbedMdiHost() {
			// Register default styles
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(TabbedMdiHost), new FrameworkPropertyMetadata(typeof(TabbedMdiHost)));

			// Hidden by default
			UIElement.VisibilityProperty.OverrideMetadata(typeof(TabbedMdiHost), new FrameworkPropertyMetadata(Visibility.Hidden));

			// Attached dependency properties
			TabbedMdiHost.CanDocumentsAttachProperty = DependencyProperty.RegisterAttached("CanDocumentsAttach", typeof(bool), typeof(TabbedMdiHost), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));
			TabbedMdiHost.CanDocumentsDockBottomProperty = DependencyProperty.RegisterAttached("CanDocumentsDockBottom", typeof(bool), typeof(TabbedMdiHost), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));
			TabbedMdiHost.CanDocumentsDockLeftProperty = DependencyProperty.RegisterAttached("CanDocumentsDockLeft", typeof(bool), typeof(TabbedMdiHost), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));
			TabbedMdiHost.CanDocumentsDockRightProperty = DependencyProperty.RegisterAttached("CanDocumentsDockRight", typeof(bool), typeof(TabbedMdiHost), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));
			TabbedMdiHost.CanDocumentsDockTopProperty = DependencyProperty.RegisterAttached("CanDocumentsDockTop", typeof(bool), typeof(TabbedMdiHost), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));
			TabbedMdiHost.CanDocumentsDragProperty = DependencyProperty.RegisterAttached("CanDocumentsDrag", typeof(bool), typeof(TabbedMdiHost), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));
			TabbedMdiHost.IsCloseButtonOnTabProperty = DependencyProperty.RegisterAttached("IsCloseButtonOnTab", typeof(bool), typeof(TabbedMdiHost), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));
			TabbedMdiHost.IsImageOnTabProperty = DependencyProperty.RegisterAttached("IsImageOnTab", typeof(bool), typeof(TabbedMdiHost), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));
			TabbedMdiHost.TabPlacementProperty = DependencyProperty.RegisterAttached("TabPlacement", typeof(TabPlacement), typeof(TabbedMdiHost), new FrameworkPropertyMetadata(TabPlacement.Top, FrameworkPropertyMetadataOptions.Inherits));

			DockSite.IsFloatingWindowProperty.OverrideMetadata(typeof(TabbedMdiHost), new FrameworkPropertyMetadata(true));
			DockSite.HasFloatingBorderProperty.OverrideMetadata(typeof(TabbedMdiHost), new FrameworkPropertyMetadata(false));
		}

		/// <summary>Activates the specified window, optionally focusing it.</summary>
		/// <param name="window">The <see cref="DockingWindow"/> to activate.</param>
		/// <param name="focus">Whether to focus the window.</param>
		/// <returns>
		/// <c>true</c> if the window was activated; otherwise, <c>false</c>.
		/// </returns>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		bool IMdiHost.Activate(DockingWindow window, bool focus) {
			if ((window == null) || !window.IsOpen) return false;

			window.IsSelected = true;
			if (!focus) return true;

			if (window.ParentContainer == null) return false;
			return window.ParentContainer.FocusSelectedWindow();
		}

		/// <summary>Removes the specified window from the MDI host .</summary>
		/// <param name="window">The <see cref="DockingWindow"/> to remove from the MDI host.</param>
		/// <returns>
		/// Always <c>false</c>.
		/// </returns>
		bool IMdiHost.Remove(DockingWindow window) {
			DockSite dockSite = DockSite.GetDockSite(this);
			if ((dockSite != null) && (dockSite.DetachFromLayout(window) == window))
				dockSite.RebuildWindowList();
			return false;
		}

		/// <summary>
		/// Gets the array of <see cref="IMdiContainer"/> containers within this <see cref="TabbedMdiHost"/>.
		/// </summary>
		/// <value>The array of <see cref="IMdiContainer"/> containers within this <see cref="TabbedMdiHost"/>.</value>
		IMdiContainer[] IMdiHost.Containers {
			get {
				return this.Containers;
			}
		}

		/// <summary>
		/// Gets a value indicating if this <see cref="TabbedMdiHost"/> has at least one <see cref="TabbedMdiContainer"/> child.
		/// </summary>
		bool IMdiHost.HasContainers {
			get {
				return this.HasContainers;
			}
		}

		/// <summary>
		/// Opens the specified window within this <see cref="TabbedMdiHost"/>.
		/// </summary>
		/// <param name="window">The <see cref="DockingWindow"/> to open.</param>
		void IMdiHost.Open(DockingWindow window) {
			this.MdiHostActivate(window);
		}

		/// <summary>
		/// Gets the array of <see cref="IMdiContainer"/> containers within this <see cref="TabbedMdiHost"/>.
		/// </summary>
		/// <value>The array of <see cref="IMdiContainer"/> containers within this <see cref="TabbedMdiHost"/>.</value>
		private IMdiContainer[] Containers {
			get {
				// Get a list of all the TabbedMdiContainers
				if (containerPredicate == null)
					containerPredicate = IsTabbedMdiContainer;
				List<DependencyObject> containerList = DockSite.FindVisualDescendants(this, containerPredicate, true);

				// Convert the list to IMdiContainer
				var containers = new IMdiContainer[containerList.Count];
				for (var index = 0; index < containers.Length; index++) containers[index] = (TabbedMdiContainer)containerList[index];

				// Return
				return containers;
			}
		}

		/// <summary>
		/// Returns whether the specified object is a <see cref="TabbedMdiContainer"/>.
		/// </summary>
		/// <param name="obj">The object to check.</param>
		/// <returns>
		/// <c>true</c> if the object is a <see cref="TabbedMdiContainer"/>; otherwise, <c>false</c>.
		/// </returns>
		private static bool IsTabbedMdiContainer(DependencyObject obj) {
			return (obj is TabbedMdiContainer);
		}

		/// <summary>
		/// Activates the next document, else the previous document, else the last active tool window.
		/// </summary>
		void IMdiHost.SelectNextDocument(DockingWindow window) {
			DockSite dockSite = DockSite.GetDockSite(this);

			if (!window.IsSelected || (dockSite == null)) return;

			if (dockSite.ActivateWindow(dockSite.FindNextDocument(window))) return;
			if (dockSite.ActivateWindow(dockSite.FindPreviousDocument(window))) return;
			dockSite.ActivateWindow(dockSite.LastActiveToolWindow);
		}

		/// <summary>
		/// Gets a value indicating if this <see cref="TabbedMdiHost"/> has at least one <see cref="TabbedMdiContainer"/> child.
		/// </summary>
		/// <value>
		/// <c>true</c> if this <see cref="TabbedMdiHost"/> has at least one <see cref="TabbedMdiContainer"/> child; otherwise, <c>false</c>.
		/// </value>
		private bool HasContainers {
			get {
				var containers = this.Containers;
				return ((containers != null) && (containers.Length > 0));
			}
		}

		/// <summary>
		/// Opens the specified <see cref="DockingWindow"/> in this host if it is not already open.
		/// </summary>
		/// <param name="window">The <see cref="DockingWindow"/> to open.</param>
		private void MdiHostActivate(DockingWindow window) {
			var containers = this.Containers;

			if (window.IsOpen) {
				// An open window must already be a child of a container in this MDI host
				TabbedMdiContainer parentContainer = window.ParentContainer as TabbedMdiContainer;
				if ((parentContainer == null) || (System.Array.IndexOf(containers, parentContainer) == -1))
					throw new ArgumentException(SR.GetString(SRName.ExWindowNotInMdiHost, window.Title));
				return;
			}

			DockSite dockSite = DockSite.GetDockSite(this);
			if (dockSite == null) return;

			if (containers.Length == 0) {
				// Create a new container
				TabbedMdiContainer container = new TabbedMdiContainer();
				this.Content = container;
				dockSite.DockAtTarget(window, container, Direction.Content);
			}
			else {
				Workspace workspace = Workspace.GetWorkspace(this);
				TabbedMdiContainer newContainer = (workspace != null) ? workspace.ActiveContainer as TabbedMdiContainer : (TabbedMdiContainer)null;

				if (newContainer == null) dockSite.DockAtTarget(window, (TabbedMdiContainer)containers[0], Direction.Content);
				else dockSite.DockAtTarget(window, newContainer, Direction.Content);
			}
		}

		/// <summary>Called whenever the value of the <see cref="ContentControl.Content"/> property changes.</summary>
		/// <param name="oldContent">The old value.</param>
		/// <param name="newContent">The new value.</param>
		protected override void OnContentChanged(object oldContent, object newContent) {
			base.OnContentChanged(oldContent, newContent);

			this.Visibility = ((newContent != null) ? Visibility.Visible : Visibility.Hidden);
		}

		#endregion

		#region Instance Properties/Indexers/Events

		/// <summary>
		/// Gets or sets a value indicating if the <see cref="IMdiHost"/> can have its content replaced with document windows.
		/// </summary>
		/// <value>
		/// <c>true</c> if the <see cref="IMdiHost"/> can have its content replaced with document windows; otherwise, <c>false</c>.
		/// </value>
		public bool CanDocumentsAttach {
			get { return (bool)GetValue(CanDocumentsAttachProperty); }
			set { SetValue(CanDocumentsAttachProperty, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating if document windows can be docked on the bottom of the <see cref="IMdiHost"/> .
		/// </summary>
		/// <value>
		/// <c>true</c> if document windows can be docked on the bottom of the <see cref="IMdiHost"/> ; otherwise, <c>false</c>.
		/// </value>
		public bool CanDocumentsDockBottom {
			get { return (bool)GetValue(CanDocumentsDockBottomProperty); }
			set { SetValue(CanDocumentsDockBottomProperty, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating if document windows can be docked on the left of the <see cref="IMdiHost"/> .
		/// </summary>
		/// <value>
		/// <c>true</c> if document windows can be docked on the left of the <see cref="IMdiHost"/> ; otherwise, <c>false</c>.
		/// </value>
		public bool CanDocumentsDockLeft {
			get { return (bool)GetValue(CanDocumentsDockLeftProperty); }
			set { SetValue(CanDocumentsDockLeftProperty, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating if document windows can be docked on the right of the <see cref="IMdiHost"/> .
		/// </summary>
		/// <value>
		/// <c>true</c> if document windows can be docked on the right of the <see cref="IMdiHost"/> ; otherwise, <c>false</c>.
		/// </value>
		public bool CanDocumentsDockRight {
			get { return (bool)GetValue(CanDocumentsDockRightProperty); }
			set { SetValue(CanDocumentsDockRightProperty, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating if document windows can be docked on the top of the <see cref="IMdiHost"/> .
		/// </summary>
		/// <value>
		/// <c>true</c> if document windows can be docked on the top of the <see cref="IMdiHost"/> ; otherwise, <c>false</c>.
		/// </value>
		public bool CanDocumentsDockTop {
			get { return (bool)GetValue(CanDocumentsDockTopProperty); }
			set { SetValue(CanDocumentsDockTopProperty, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating if document windows can be dragged inside and dropped directly onto a target in the <see cref="IMdiHost"/> .
		/// </summary>
		/// <value>
		/// <c>true</c> if document windows can be dragged inside and dropped directly onto a target in the <see cref="IMdiHost"/> ; otherwise, <c>false</c>.
		/// </value>
		public bool CanDocumentsDrag {
			get { return (bool)GetValue(CanDocumentsDragProperty); }
			set { SetValue(CanDocumentsDragProperty, value); }
		}




		/// <summary>Returns the value of the <see cref="TabbedMdiHost.IsCloseButtonOnTab"/> attached property for a specified <see cref="DependencyObject"/>.</summary>
		/// <param name="obj">The object from which the property value is read.</param>
		/// <returns>A <see cref="Boolean"/> value indicating if tab header items should host a close button.</returns>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public static bool GetIsCloseButtonOnTab(DependencyObject obj) {
			if (obj == null)
				throw new ArgumentNullException("obj");
			return (bool)obj.GetValue(TabbedMdiHost.IsCloseButtonOnTabProperty);
		}

		/// <summary>Sets the value of the <see cref="TabbedMdiHost.IsCloseButtonOnTab"/> attached property to a specified <see cref="DependencyObject"/>.</summary>
		/// <param name="obj">The object to which the attached property is written.</param>
		/// <param name="value">A <see cref="IsCloseButtonOnTab"/> value specifying if tab header items should host a close button. </param>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public static void SetIsCloseButtonOnTab(DependencyObject obj, bool value) {
			if (obj == null) {
				throw new ArgumentNullException("obj");
			}
			obj.SetValue(TabbedMdiHost.IsCloseButtonOnTabProperty, value);
		}

		/// <summary>
		/// Gets or sets a value indicating if tab header items should host a close button.
		/// </summary>
		/// <value>
		/// The default value is <see langword="false"/>.
		/// </value>
		public bool IsCloseButtonOnTab {
			get { return (bool)GetValue(IsCloseButtonOnTabProperty); }
			set { SetValue(IsCloseButtonOnTabProperty, value); }
		}

		/// <summary>Returns the value of the <see cref="TabbedMdiHost.IsImageOnTab"/> attached property for a specified <see cref="DependencyObject"/>.</summary>
		/// <param name="obj">The object from which the property value is read.</param>
		/// <returns>A <see cref="Boolean"/> value indicating if tab header items should host an image.</returns>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public static bool GetIsImageOnTab(DependencyObject obj) {
			if (obj == null)
				throw new ArgumentNullException("obj");
			return (bool)obj.GetValue(TabbedMdiHost.IsImageOnTabProperty);
		}

		/// <summary>Sets the value of the <see cref="TabbedMdiHost.IsImageOnTab"/> attached property to a specified <see cref="DependencyObject"/>.</summary>
		/// <param name="obj">The object to which the attached property is written.</param>
		/// <param name="value">A <see cref="IsImageOnTab"/> value specifying if tab header items should host an image. </param>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public static void SetIsImageOnTab(DependencyObject obj, bool value) {
			if (obj == null) {
				throw new ArgumentNullException("obj");
			}
			obj.SetValue(TabbedMdiHost.IsImageOnTabProperty, value);
		}

		/// <summary>
		/// Gets or sets a value indicating if tab header items should host an image.
		/// </summary>
		/// <value>
		/// The default value is <see langword="false"/>.
		/// </value>
		public bool IsImageOnTab {
			get { return (bool)GetValue(IsImageOnTabProperty); }
			set { SetValue(IsImageOnTabProperty, value); }
		}




		/// <summary>Returns the value of the <see cref="TabbedMdiHost.TabPlacement"/> attached property for a specified <see cref="DependencyObject"/>.</summary>
		/// <param name="obj">The object from which the property value is read.</param>
		/// <returns>The value of the <see cref="TabbedMdiHost.TabPlacement"/> attached property for the specified <see cref="DependencyObject"/>.</returns>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public static TabPlacement GetTabPlacement(DependencyObject obj) {
			if (obj == null)
				throw new ArgumentNullException("obj");
			return (TabPlacement)obj.GetValue(TabPlacementProperty);
		}

		/// <summary>Sets the value of the <see cref="TabbedMdiHost.TabPlacement"/> attached property to a specified <see cref="DependencyObject"/>.</summary>
		/// <param name="obj">The object to which the attached property is written.</param>
		/// <param name="value">A <see cref="TabPlacement"/> value specifying the tab orientation. This value is typical sourced from a <see cref="DockSite"/> element and inherited. </param>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public static void SetTabPlacement(DependencyObject obj, TabPlacement value) {
			if (obj == null)
				throw new ArgumentNullException("obj");
			obj.SetValue(TabPlacementProperty, value);
		}

		/// <summary>
		/// Gets or sets the location of the tabs associated with the child content.
		/// </summary>
		/// <value>
		/// The default value is <see cref="QuaneniaSoftware.Windows.Controls.Docking.TabPlacement.Top"/>.
		/// </value>
		public TabPlacement TabPlacement {
			get { return (TabPlacement)GetValue(TabPlacementProperty); }
			set { SetValue(TabPlacementProperty, value); }
		}

		/// <summary>
		/// Gets the <see cref="Workspace"/> that this <see cref="TabbedMdiHost"/> is contained within.
		/// </summary>
		/// <value>The <see cref="Workspace"/> that this <see cref="TabbedMdiHost"/> is contained within.</value>
		public Workspace Workspace {
			get {
				return Workspace.GetWorkspace(this);
			}
		}

		#endregion
		
	}
}
