/*
 * Finds and builds the containers, placeholders and hosts a DockSite works with.
 * FindMdiContainerDown and FindMdiContainerUp walk split containers to find the nearest tabbed MDI
 * container with windows before or after an element. Two placeholder dictionaries keyed by window
 * id, one for docked and one for floating or undocked windows, are filled by RegisterToolWindow
 * and pruned by RemoveUnrecordedPlaceholders. Layout moves are bracketed by a DockHostRegistry,
 * which is registered before the change and raised after it. The factory methods choose hosted
 * variants when the resolved options ask for them, and guide hosts are cached per element until
 * ClearPreviewHosts destroys them together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;
using QuaneniaSoftware.Windows.Themes;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	public partial class DockSite : Control, IDockTarget {
		
		#region Public Methods

		/// <summary>
		/// Searches earlier siblings in the parent split container, nearest first, and looks one
		/// level into sibling split containers. It then repeats from the parent, and returns null
		/// once Parent is not a FrameworkElement.
		/// </summary>
		internal static TabbedMdiContainer FindMdiContainerDown(FrameworkElement startObject) {
			if (startObject == null)
				return null;

			SplitContainer parentSplitContainer = startObject.Parent as SplitContainer;
			if (parentSplitContainer != null) {
				int index = parentSplitContainer.Children.IndexOf(startObject);
				if (index != -1) {
					index--;
					while (index >= 0) {
						TabbedMdiContainer container = parentSplitContainer.Children[index] as TabbedMdiContainer;
						if ((container != null) && container.HasWindows)
							return container;
						SplitContainer splitContainer = parentSplitContainer.Children[index] as SplitContainer;
						if (splitContainer != null) {
							container = FindNestedMdiContainer(splitContainer, splitContainer.Orientation);
							if (container != null)
								return container;
						}
						index--;
					}
				}
			}
			
			return FindMdiContainerDown(startObject.Parent as FrameworkElement);
		}

		/// <summary>
		/// Looks only at direct children, scanning from the end. The last child with windows is
		/// nearest to a start object that lies after this container. As called here, orientation is
		/// the container's own, so the first test holds; otherwise only a single child with windows
		/// qualifies.
		/// </summary>
		private static TabbedMdiContainer FindNestedMdiContainer(FrameworkElement startObject, Orientation orientation) {
			SplitContainer parentSplitContainer = startObject as SplitContainer;
			if (parentSplitContainer != null) {
				int count = 0;
				for (int index = parentSplitContainer.Children.Count - 1; index >= 0; index--) {
					TabbedMdiContainer container = parentSplitContainer.Children[index] as TabbedMdiContainer;
					if ((container != null) && container.HasWindows)
						count++;
				}

				if ((parentSplitContainer.Orientation == orientation) || (count == 1)) {
					for (int index = parentSplitContainer.Children.Count - 1; index >= 0; index--) {
						TabbedMdiContainer container = parentSplitContainer.Children[index] as TabbedMdiContainer;
						if ((container != null) && container.HasWindows)
							return container;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Mirror of FindMdiContainerDown, searching later siblings, nearest first.
		/// </summary>
		internal static TabbedMdiContainer FindMdiContainerUp(FrameworkElement startObject) {
			if (startObject == null)
				return null;

			SplitContainer parentSplitContainer = startObject.Parent as SplitContainer;
			if (parentSplitContainer != null) {
				int index = parentSplitContainer.Children.IndexOf(startObject);
				if (index != -1) {
					index++;
					while (index < parentSplitContainer.Children.Count) {
						TabbedMdiContainer container = parentSplitContainer.Children[index] as TabbedMdiContainer;
						if ((container != null) && container.HasWindows)
							return container;
						SplitContainer splitContainer = parentSplitContainer.Children[index] as SplitContainer;
						if (splitContainer != null) {
							container = FindMdiContainerInOrientation(splitContainer, splitContainer.Orientation);
							if (container != null)
								return container;
						}
						index++;
					}
				}
			}
			
			return FindMdiContainerUp(startObject.Parent as FrameworkElement);
		}

		/// <summary>
		/// Mirror of FindNestedMdiContainer, scanning from the first child, which is nearest to a
		/// start object that lies before this container.
		/// </summary>
		private static TabbedMdiContainer FindMdiContainerInOrientation(FrameworkElement startObject, Orientation orientation) {
			SplitContainer parentSplitContainer = startObject as SplitContainer;
			if (parentSplitContainer != null) {
				int count = 0;
				for (int index = 0; index < parentSplitContainer.Children.Count; index++) {
					TabbedMdiContainer container = parentSplitContainer.Children[index] as TabbedMdiContainer;
					if ((container != null) && container.HasWindows)
						count++;
				}

				if ((parentSplitContainer.Orientation == orientation) || (count == 1)) {
					for (int index = 0; index < parentSplitContainer.Children.Count; index++) {
						TabbedMdiContainer container = parentSplitContainer.Children[index] as TabbedMdiContainer;
						if ((container != null) && container.HasWindows)
							return container;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// A DockingWindow is wrapped in a new TabbedMdiContainer or ToolWindowContainer sized like
		/// the window. Any other content, such as an existing container, comes back unchanged.
		/// </summary>
		private static DependencyObject CreateContainerFor(DependencyObject content, bool useMdiContainers) {
			DockingWindow window = content as DockingWindow;
			if (window != null) {
				DockingWindowContainer container = null;
				if (useMdiContainers)
					container = new TabbedMdiContainer();
				else
					container = new ToolWindowContainer();
				CopyControlSize(window, container);
				container.Items.Add(window);
				return container;
			}

			return content;
		}

		/// <summary>
		/// Any state other than Docked, Undocked or Floating has no dictionary, and callers then
		/// skip the entry.
		/// </summary>
		private Dictionary<Guid, DockItemEntry> GetPlaceholdersForState(DockingWindowState state) {
			switch (state) {
				case DockingWindowState.Docked:
					return this.dockedPlaceholders;
				
				case DockingWindowState.Undocked:
				case DockingWindowState.Floating:
					return this.floatingPlaceholders;
			}

			return null;
		}

		/// <summary>
		/// newIndex is a position after the removal: moving A in [A, B, C] to 2 gives [B, C] and
		/// then [B, C, A]. A window missing from its parent's items throws. An unchanged index
		/// returns without raising LayoutChanged.
		/// </summary>
		internal static void MoveWindowToIndex(DockingWindow window, int newIndex) {
			DockHostRegistry registry = new DockHostRegistry();
			registry.RegisterDockHost(window);
			DockingWindowContainer parentContainer = window.ParentContainer;
			int oldIndex = parentContainer.Items.IndexOf(window);
			if ((oldIndex < 0) || (oldIndex >= parentContainer.Items.Count))
				throw new ArgumentOutOfRangeException("content");

			if (newIndex == oldIndex) {
				return;
			}
			
			// BeginInit and EndInit bracket the removal and the insert. IsSelected is read before
			// and written back after, so the window keeps its selection across the move.
			try {
				parentContainer.BeginInit();
				bool isSelected = window.IsSelected;
				parentContainer.Items.RemoveAt(oldIndex);
				parentContainer.Items.Insert(newIndex, window);
				window.IsSelected = isSelected;
			}
			finally {
				parentContainer.EndInit();
			}

			registry.RaiseLayoutChanged();
		}

		/// <summary>
		/// Removes each placeholder entry whose id is not in the dictionary for its inherited
		/// state, and registers its host for the layout event. Entries in a state with no
		/// dictionary stay.
		/// </summary>
		private void RemoveUnrecordedPlaceholders(DockHostRegistry registry) {
			if (DockSite.MdiContainerFilter == null) {
				DockSite.MdiContainerFilter = new Predicate<DependencyObject>(DockSite.IsDockItemEntry);
			}

			List<DependencyObject> list = this.FindDockTargets(DockSite.MdiContainerFilter, false);
			IEnumerator enumerator = list.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					DockItemEntry entry = (DockItemEntry)enumerator.Current;
					DockingWindowState state = DockingWindow.GetState(entry);
					Dictionary<Guid, DockItemEntry> dictionaryForState = this.GetPlaceholdersForState(state);
					if (dictionaryForState != null) {
						if (!dictionaryForState.ContainsKey(entry.GetId())) {
							registry.RegisterDockHost(entry);
							RemoveFromParent(entry);
						}
					}
				}
			}
			finally {
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null) {
					disposable.Dispose();
				}
			}
		}

		/// <summary>
		/// Open docking windows under root get State set to their inherited attached state when the
		/// two differ. Closed windows keep theirs.
		/// </summary>
		private static void ApplyWindowStateTree(DependencyObject root) {
			if (root == null)
				return;

			if (DockSite.DockingWindowFilter == null) {
				DockSite.DockingWindowFilter = new Predicate<DependencyObject>(DockSite.IsDockingWindow);
			}

			List<DependencyObject> windows = FindVisualDescendants(root, DockSite.DockingWindowFilter, true);
			RestoreWindowStates(windows);
		}

		private static void RestoreWindowStates(IList windows) {
			if (windows == null)
				return;

			foreach (DockingWindow window in windows) {
				if (window.IsOpen) {
					DockingWindowState state = DockingWindow.GetState(window);
					if (window.State != state)
						window.State = state;
				}
			}
		}

		/// <summary>
		/// An entry is stored under its id, replacing any earlier entry with the same id. Any other
		/// DockingWindowItem removes the stored entry with its id. Other objects, and states with
		/// no dictionary, are ignored.
		/// </summary>
		internal void RegisterToolWindow(DependencyObject obj, DockingWindowState state) {
			Dictionary<Guid, DockItemEntry> dictionaryForState = this.GetPlaceholdersForState(state);
			if (dictionaryForState == null) {
				return;
			}

			DockItemEntry entry = obj as DockItemEntry;
			if (entry != null) {
				dictionaryForState[entry.GetId()] = entry;
			}
			else {
				if (!(obj is DockingWindowItem)) {
					return;
				}

				dictionaryForState.Remove(GetUniqueId(obj));
			}

		}

		/// <summary>
		/// Creates an instance of <see cref="DockHost"/>.
		/// </summary>
		/// <returns>A new <see cref="DockHost"/>.</returns>
		internal static DockHost CreateDockHost() {
			return new DockHost();
		}

		/// <summary>
		/// Wraps target in a DocumentDropFilter and passes option through to it.
		/// </summary>
		internal static DockTargetBase CreateDockTargetAdapter(DependencyObject target, bool option) {
			return new DocumentDropFilter(target, option);
		}

		/// <summary>
		/// Creates an instance of <see cref="QuaneniaSoftware.Windows.Controls.Docking.Preview.IPreviewWindow"/>.
		/// </summary>
		/// <returns>A new <see cref="QuaneniaSoftware.Windows.Controls.Docking.Preview.IPreviewWindow"/>.</returns>
		internal QuaneniaSoftware.Windows.Controls.Docking.Preview.IPreviewWindow CreatePreviewWindow(DependencyObject popupItem) {
			// With hosted rafting windows the preview is a HostedPreviewWindow, otherwise a
			// PreviewWindow.
			if (this.UseHostedRaftingWindowsResolved) {
				return new HostedPreviewWindow(popupItem);
			}

			return CreateDefaultPreviewWindow(popupItem);
		}

		private static QuaneniaSoftware.Windows.Controls.Docking.Preview.IPreviewWindow CreateDefaultPreviewWindow(DependencyObject popupItem) {
			return new PreviewWindow(popupItem);
		}

		internal RaftingHost CreateRaftingHost() {
			RaftingHost raftingHost = new RaftingHost();
			raftingHost.DockSite = this;
			return raftingHost;
		}

		/// <summary>
		/// Binds the floating window's tool window options, splitter size, data context and theme
		/// to this dock site's values, so later changes on the site reach it.
		/// </summary>
		private IRaftingWindow BindRaftingWindow(RaftingHost raftingHost) {
			FloatingToolWindow window = new FloatingToolWindow(raftingHost);
			window.SetBinding(DockSite.CanToolWindowsAttachProperty, DockingUtilities.CreateBinding(this, DockSite.CanToolWindowsAttachProperty));
			window.SetBinding(DockSite.CanToolWindowsAutoHideProperty, DockingUtilities.CreateBinding(this, DockSite.CanToolWindowsAutoHideProperty));
			window.SetBinding(DockSite.CanToolWindowsBecomeDocumentsProperty, DockingUtilities.CreateBinding(this, DockSite.CanToolWindowsBecomeDocumentsProperty));
			window.SetBinding(DockSite.CanToolWindowsCloseProperty, DockingUtilities.CreateBinding(this, DockSite.CanToolWindowsCloseProperty));
			window.SetBinding(DockSite.CanToolWindowsDockBottomProperty, DockingUtilities.CreateBinding(this, DockSite.CanToolWindowsDockBottomProperty));
			window.SetBinding(DockSite.CanToolWindowsDockLeftProperty, DockingUtilities.CreateBinding(this, DockSite.CanToolWindowsDockLeftProperty));
			window.SetBinding(DockSite.CanToolWindowsDockRightProperty, DockingUtilities.CreateBinding(this, DockSite.CanToolWindowsDockRightProperty));
			window.SetBinding(DockSite.CanToolWindowsDockTopProperty, DockingUtilities.CreateBinding(this, DockSite.CanToolWindowsDockTopProperty));
			window.SetBinding(DockSite.CanToolWindowsDragProperty, DockingUtilities.CreateBinding(this, DockSite.CanToolWindowsDragProperty));
			window.SetBinding(DockSite.CanToolWindowsRaftProperty, DockingUtilities.CreateBinding(this, DockSite.CanToolWindowsRaftProperty));
			window.SetBinding(DockSite.CanToolWindowTabsDragProperty, DockingUtilities.CreateBinding(this, DockSite.CanToolWindowTabsDragProperty));
			window.SetBinding(DockSite.CanToolWindowTabsToggleStateOnDoubleClickProperty, DockingUtilities.CreateBinding(this, DockSite.CanToolWindowTabsToggleStateOnDoubleClickProperty));
			window.SetBinding(DockSite.SplitterSizeProperty, DockingUtilities.CreateBinding(this, DockSite.SplitterSizeProperty));
			window.SetBinding(DockSite.ToolWindowsHaveOptionsProperty, DockingUtilities.CreateBinding(this, DockSite.ToolWindowsHaveOptionsProperty));
			window.SetBinding(DockSite.ToolWindowsHaveTitleBarsProperty, DockingUtilities.CreateBinding(this, DockSite.ToolWindowsHaveTitleBarsProperty));
			window.SetBinding(DockSite.ToolWindowTransitionSelectorProperty, DockingUtilities.CreateBinding(this, DockSite.ToolWindowTransitionSelectorProperty));
			window.SetBinding(FrameworkElement.DataContextProperty, DockingUtilities.CreateBinding(this, FrameworkElement.DataContextProperty));
			window.SetBinding(ThemeManager.ThemeProperty, DockingUtilities.CreateBinding(this, ThemeManager.ThemeProperty));
			return window;
		}

		internal static DockTargetBase CreateElementAdapter(DependencyObject target) {
			return new ToolWindowDropFilter(target);
		}

		/// <summary>
		/// Creates an <see cref="IRaftingWindow"/>.
		/// </summary>
		/// <param name="raftingHost">The <see cref="RaftingHost"/> for the <see cref="IRaftingWindow"/>.</param>
		/// <returns>An <see cref="IRaftingWindow"/>.</returns>
		protected internal virtual IRaftingWindow CreateRaftingWindow(RaftingHost raftingHost) {
			// The default returns a RaftingWindowControl when hosted rafting windows are resolved,
			// and otherwise a FloatingToolWindow bound by BindRaftingWindow.
			if (this.UseHostedRaftingWindowsResolved) {
				return new QuaneniaSoftware.Windows.Controls.Docking.Primitives.RaftingWindowControl(raftingHost);
			}
			return this.BindRaftingWindow(raftingHost);
		}

		/// <summary>
		/// Destroys every cached guide host, which removes its adorner or popup, and then forgets
		/// the guided host and the cross target.
		/// </summary>
		internal void ClearPreviewHosts() {
			// Forget the last target too: the next drag shows the preview even over the same target
			this.ResetActiveTarget();
			foreach (DockGuideHost handler in this.guidePreviews.Values) {
				handler.Destroy();
			}
			this.guidedDockHost = null;
			this.crossTarget = null;
			this.guidePreviews.Clear();
		}

		/// <summary>
		/// Creates one DockGuideHost per element on first request and keeps it until
		/// ClearPreviewHosts. With hosted previews off it always uses a popup. With them on it uses
		/// the element's adorner layer, or a popup when the element has none.
		/// </summary>
		private DockGuideHost GetPreviewHost(UIElement element) {
			DockGuideHost handler;
			if (!this.guidePreviews.TryGetValue(element, out handler)) {
				handler = new DockGuideHost(element, !UseHostedPreviewsResolved);
				this.guidePreviews[element] = handler;
			}

			return handler;
		}
		#endregion
	}
}
