using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;
using SR = QuaneniaSoftware.Products.Docking.SR;
using SRName = QuaneniaSoftware.Products.Docking.SRName;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	public partial class DockSite : System.Windows.Controls.Control, IDockTarget {

		/// <summary>
		/// Performs the specified search for descendants of the specified dependency object.
		/// </summary>
		/// <param name="dependencyObject">The dependency object.</param>
		/// <param name="predicate">The predicate used to find descendants.</param>
		/// <param name="depthFirst"><see langword="true"/> if the search will be depth first; otherwise, <see langword="false"/>.</param>
		/// <returns>An array of found descendants.</returns>
		internal static List<DependencyObject> FindVisualDescendants(DependencyObject dependencyObject, Predicate<DependencyObject> predicate, bool depthFirst) {
			Stack<DependencyObject> stack = new Stack<DependencyObject>();
			List<DependencyObject> result = new List<DependencyObject>();
			stack.Push(dependencyObject);

			while (stack.Count > 0) {
				DependencyObject currentDependencyObject = stack.Pop();

				// Execute the predicate
				if ((currentDependencyObject != null) && (predicate(currentDependencyObject)))
					result.Add(currentDependencyObject);

				if (currentDependencyObject is DockHost) {
					stack.Push(((DockHost)currentDependencyObject).Content as DependencyObject);
				} else if (currentDependencyObject is SplitContainer) {
					List<FrameworkElement> children = new List<FrameworkElement>(((SplitContainer)currentDependencyObject).Children);
					if (depthFirst) children.Reverse();
					foreach (FrameworkElement child in children)
						stack.Push(child);
				} else if (currentDependencyObject is DockingWindowContainer) {
					ArrayList items = new ArrayList(((DockingWindowContainer)currentDependencyObject).Items);
					if (depthFirst) items.Reverse();
					foreach (object item in items)
						stack.Push((DependencyObject)item);
				} else if (currentDependencyObject is Workspace) {
					stack.Push(((Workspace)currentDependencyObject).Content as DependencyObject);
				} else if (currentDependencyObject is TabbedMdiHost) {
					stack.Push(((TabbedMdiHost)currentDependencyObject).Content as DependencyObject);
				}
			}
			
			return result;
		}

		/// <summary>
		/// Gets the dock hosts.
		/// </summary>
		internal DockHost[] DockHosts {
			get { return this.dockHosts.ToArray(); }
		}

		/// <summary>
		/// Ensures the window stack is updated.
		/// </summary>
		internal void RefreshDockingWindows() {
			if (this.mruDockingWindows == null) {
				this.mruDockingWindows = new DockingWindowCollection();
				this.mruDockingWindows.AddRange(this.allDockingWindows.ToArray(true));
			}
		}

		/// <summary>
		/// Returns the first docking window in the most-recently used stack.
		/// </summary>
		/// <returns>The first docking window in the most-recently used stack.</returns>
		internal DockingWindow GetFirstDockingWindow() {
			this.RefreshDockingWindows();
			return (this.mruDockingWindows.Count > 0 ? this.mruDockingWindows[0] : null);
		}

		/// <summary>
		/// Returns the last docking window in the most-recently used stack.
		/// </summary>
		/// <returns>The last docking window in the most-recently used stack.</returns>
		internal DockingWindow GetLastDockingWindow() {
			this.RefreshDockingWindows();
			return (this.mruDockingWindows.Count > 0 ? this.mruDockingWindows[this.mruDockingWindows.Count - 1] : null);
		}

		/// <summary>
		/// Returns the raftling windows.
		/// </summary>
		/// <returns>An <see cref="IRaftingWindow"/> array.</returns>
		internal IRaftingWindow[] GetRaftingWindows() {
			List<IRaftingWindow> result = new List<IRaftingWindow>();
			foreach (DockHost dockHost in this.dockHosts) {
				RaftingHost raftingHost = dockHost as RaftingHost;
				if ((raftingHost != null) && (raftingHost.RaftingWindow != null)) result.Add(raftingHost.RaftingWindow);
			}
			return result.ToArray();
		}

		/// <summary>
		/// Gets the internal document window stack.
		/// </summary>
		internal IMdiHost MdiHost {
			get { return this.mdiContainer; }
		}

		/// <summary>
		/// Handles the <c>CollectionChanged</c> event for the tool windows collection.
		/// </summary>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">The event arguments.</param>
		private void OnToolWindowsChanged(object sender, NotifyCollectionChangedEventArgs e) {
			this.ProcessCollectionChange(e);
		}

		/// <summary>
		/// Handles the <c>Activated</c> event of a <see cref="RaftingHost"/>.
		/// </summary>
		private void OnRaftingHostActivated(object sender, EventArgs e) {
			// Move to the front of the dock hosts list so that it gets priority
			RaftingHost raftingHost = (RaftingHost)sender;
			this.dockHosts.Remove(raftingHost);
			this.dockHosts.Insert(0, raftingHost);
		}
		
		/// <summary>
		/// Handles the <c>CollectionChanged</c> event for the document windows collection.
		/// </summary>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">The event arguments.</param>
		private void OnDocumentWindowsChanged(object sender, NotifyCollectionChangedEventArgs e) {
			this.ProcessCollectionChange(e);
		}

		/// <summary>
		/// Processes a change in one of the docking window collections.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		private void ProcessCollectionChange(NotifyCollectionChangedEventArgs e) {
			this.ValidateUniqueIds();
			
			switch (e.Action) {
				case NotifyCollectionChangedAction.Add:
					// Register any new windows
					foreach (object item in e.NewItems) {
						DockingWindow window = item as DockingWindow;
						if (window != null) this.SetRegisteredDockSite(window, true);
					}
					break;

				case NotifyCollectionChangedAction.Remove:
					// Close and unregister any old windows
					foreach (object item in e.OldItems) {
						DockingWindow window = item as DockingWindow;
						if (window != null) {
							if (window.IsOpen) window.Close();
							this.SetRegisteredDockSite(window, false);
						}
					}
					break;
				
				case NotifyCollectionChangedAction.Replace:
				case NotifyCollectionChangedAction.Reset:
					if (DesignerProperties.GetIsInDesignMode(this)) return;
					throw new NotSupportedException();
			}
		}
		
		/// <summary>
		/// Called when the specified window has been added to a docking collection.
		/// </summary>
		/// <param name="window">The window.</param>
		private void AddWindowToCollections(DockingWindow window) {
			// Attach the window to the collection
			this.SetRegisteredDockSite(window, true);

			// Check if it's a tool window
			ToolWindow toolWindow = window as ToolWindow;

			// Add the window to the appropriate collection
			if (toolWindow != null) {
				if (!this.toolWindows.Contains(toolWindow))
					this.toolWindows.Add(toolWindow);
			} else {
				DocumentWindow documentWindow = window as DocumentWindow;
				if ((documentWindow != null) && (!this.documentWindows.Contains(documentWindow)))
					this.documentWindows.Add(documentWindow);
			}
		}
		
		/// <summary>
		/// Records the specified dependency object with the dock site.
		/// </summary>
		/// <param name="dependencyObject">The dependency object that has been added.</param>
		private void AttachElement(DependencyObject dependencyObject) {
			DockingWindow window = dependencyObject as DockingWindow;
			if (window != null) {
				if (!window.IsContainerForItem) this.AddWindowToCollections(window);
				return;
			}

			// Record the slot kept by a placeholder that is placed in the layout (e.g. by the layout serializer),
			// for the state of its parent: the inherited state of the placeholder itself may not be updated yet
			global::DockItemEntry entry = dependencyObject as global::DockItemEntry;
			if (entry != null) {
				DependencyObject parent = LogicalTreeHelper.GetParent(entry);
				if (parent != null) this.RegisterToolWindow(entry, DockingWindow.GetState(parent));
				return;
			}

			// Record all dock hosts
			DockHost dockHost = dependencyObject as DockHost;
			if (dockHost != null) {
				RaftingHost raftingHost = dockHost as RaftingHost;
				this.dockHosts.Add(dockHost);
				dockHost.LayoutChanged += new RoutedEventHandler(this.OnDockHostLayoutChanged);
				if (raftingHost != null) raftingHost.Activated += new EventHandler(this.OnRaftingHostActivated);
			} else {
				Workspace workspace = dependencyObject as Workspace;
				if (workspace != null) {
					if (this.workspace != null)
						throw new InvalidOperationException(SR.GetString(SRName.ExDockSiteMultipleWorkspaces));
					this.workspace = workspace;
				} else {
					IMdiHost mdiHost = dependencyObject as IMdiHost;
					if (mdiHost != null) this.mdiContainer = mdiHost;
				}
			}
		}
		
		/// <summary>
		/// Removes the specified dependency object from the dock site.
		/// </summary>
		/// <param name="dependencyObject">The dependency object that has been removed.</param>
		private void DetachElement(DependencyObject dependencyObject) {
			// Record removal of dock hosts
			DockHost dockHost = dependencyObject as DockHost;
			if (dockHost != null) {
				RaftingHost raftingHost = dockHost as RaftingHost;
				this.dockHosts.Remove(dockHost);
				dockHost.LayoutChanged -= new RoutedEventHandler(this.OnDockHostLayoutChanged);
				if (raftingHost != null) raftingHost.Activated -= new EventHandler(this.OnRaftingHostActivated);
			} else if (dependencyObject is Workspace) {
				this.workspace = null;
			} else {
				IMdiHost mdiHost = dependencyObject as IMdiHost;
				if ((mdiHost != null) && (mdiHost == this.mdiContainer))
					this.mdiContainer = null;
			}
		}
		
		/// <summary>
		/// Called when the specified window has been removed from a docking collection.
		/// </summary>
		/// <param name="window">The window.</param>
		internal void RemoveWindowFromCollections(DockingWindow window) {
			// Detach the window from the collection
			this.SetRegisteredDockSite(window, false);

			// Check if it's a tool window
			ToolWindow toolWindow = window as ToolWindow;
			
			// Remove the window from the appropriate collection
			if (toolWindow != null) {
				if (this.toolWindows.Contains(toolWindow))
					this.toolWindows.Remove(toolWindow);
			} else {
				DocumentWindow documentWindow = window as DocumentWindow;
				if ((documentWindow != null) && (this.documentWindows.Contains(documentWindow)))
					this.documentWindows.Remove(documentWindow);
			}
		}

		/// <summary>
		/// Attaches the specified docking window.
		/// </summary>
		/// <param name="window">The window.</param>
		/// <param name="attach">If <see langword="true"/>, attaches; otherwise, detaches.</param>
		private void SetRegisteredDockSite(DockingWindow window, bool attach) {
			// Validate the window's collection
			if (attach) {
				if (window.RegisteredDockSite != this) {
					if (window.RegisteredDockSite != null) {
						// A window cannot be in more than one dock site
						throw new InvalidOperationException(SR.GetString(SRName.ExDockSiteMultipleDockSites, window.Title));
					} else {
						// Register this dock site with the window
						window.RegisteredDockSite = this;
					}
				}
			} else {
				if (window.RegisteredDockSite == this) window.RegisteredDockSite = null;
			}
		}
		
		/// <summary>
		/// Verifies that windows are not duplicated.
		/// </summary>
		private void ValidateUniqueIds() {
			Dictionary<Guid, bool> uniqueIds = new Dictionary<Guid, bool>();

			// Verify tools
			foreach (ToolWindow window in this.toolWindows) {
				if (uniqueIds.ContainsKey(window.UniqueId))
					throw new InvalidOperationException(SR.GetString(SRName.ExDockSiteDuplicateUniqueIdentifier, window.UniqueId));
				uniqueIds[window.UniqueId] = true;
			}

			// Verify documents
			foreach (DocumentWindow window in this.documentWindows) {
				if (uniqueIds.ContainsKey(window.UniqueId))
					throw new InvalidOperationException(SR.GetString(SRName.ExDockSiteDuplicateUniqueIdentifier, window.UniqueId));
				uniqueIds[window.UniqueId] = true;
			}
		}
		
		#region ActivateNextDocument
		
		/// <summary>
		/// Activates the next document window.
		/// </summary>
		public bool ActivateNextDocument() {
			return this.ActivateNextDocument(this.LastActiveDocument);
		}

		/// <summary>
		/// Activates the next document window.
		/// </summary>
		/// <param name="window">The window, relative to which other document windows will be found to activate.</param>
		public bool ActivateNextDocument(DockingWindow window) {
			DockingWindow nextDocument = this.FindNextDocument(window);

			// If no next document, wrap to the first
			if (nextDocument == null) nextDocument = this.GetFirstDockingWindow();
			return this.ActivateWindow(nextDocument);
		}

		#endregion

		#region ActivatePreviousDocument
		
		/// <summary>
		/// Activates the previous document window.
		/// </summary>
		public bool ActivatePreviousDocument() {
			return this.ActivatePreviousDocument(this.LastActiveDocument);
		}

		/// <summary>
		/// Activates the previous document window.
		/// </summary>
		/// <param name="window">The window, relative to which other document windows will be found to activate.</param>
		public bool ActivatePreviousDocument(DockingWindow window) {
			DockingWindow previousDocument = this.FindPreviousDocument(window);

			// If no previous document, wrap to the last
			if (previousDocument == null) previousDocument = this.GetLastDockingWindow();
			return this.ActivateWindow(previousDocument);
		}
		
		#endregion

		#region ActivatePrimaryDocument
		
		/// <summary>
		/// Activates the primary document window.
		/// </summary>
		public bool ActivatePrimaryDocument() {
			DockingWindow lastActive = this.LastActiveDocument;
			if (lastActive == null) lastActive = this.GetFirstDockingWindow();
			if (this.ActivateWindow(lastActive)) return true;

			// Otherwise, attempt to give focus to main workspace
			if (this.workspace != null) return this.workspace.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
			return false;
		}

		#endregion
		
		/// <summary>
		/// Closes the primary document window.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the operation succeeds and closes the window; otherwise, <see langword="false"/>.
		/// </returns>
		/// <remarks>This will attempt to close the <see cref="LastActiveDocument"/>; if that is not set, then it will
		/// attempt to close the first document in the most-recently used stack.</remarks>
		public bool ClosePrimaryDocument() {
			DockingWindow window = this.LastActiveDocument;
			if (window == null) window = this.GetFirstDockingWindow();
			return this.CloseWindow(window, DockingWindowCloseReason.ClosePrimaryDocument, false);
		}
		
		/// <summary>
		/// Gets the document windows.
		/// </summary>
		public DocumentWindowCollection DocumentWindows {
			get { return this.documentWindows; }
		}
		
		/// <summary>
		/// Finds the next document based on the most-recently used (MRU) stack.
		/// </summary>
		/// <param name="window">The window.</param>
		/// <returns>The next <see cref="DockingWindow"/>; or <see langword="null"/> if none exist.</returns>
		public DockingWindow FindNextDocument(DockingWindow window) {
			this.RefreshDockingWindows();
			
			int index = this.mruDockingWindows.IndexOf(window);
			if (index == -1) return null;
			if (index >= this.mruDockingWindows.Count - 1) return null;
			
			return this.mruDockingWindows[index + 1];
		}
	}
}
