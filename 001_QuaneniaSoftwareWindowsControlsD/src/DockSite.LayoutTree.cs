/*
 * Edits the docking layout tree: moving windows into one container, splitting a target to dock
 * beside it, detaching elements with upward cleanup of emptied containers, and pulling a subtree
 * out of the layout. RemoveFromParent is the shared removal step; most paths end there and it
 * recurses up through containers left empty or with one child. ResolveDockingElement dispatches by
 * element type. For split and tool window containers a copy takes the original's place in the
 * layout, the children move into the copy, and each child is resolved and added back to the
 * original, which is then returned detached. ProcessDropTarget wraps floating between two dock
 * host registrations and then raises a layout change.
 */
using QuaneniaSoftware.Products.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>Provides support for a container in a containership hierarchy to act as a dock site for <see cref="DockingWindow" /> objects.</summary>
	#pragma warning disable 1591 // Ignore missing XML comments
    public partial class DockSite : Control, IDockTarget {

        // Private methods

        private static void InitializeContainers(DependencyObject root, DependencyObject target) {
            // Every DockingWindow under root is detached from its current container first, and
            // only then are all of them added to the target. Each source container gets BeginInit
            // once, tracked by UniqueId, so several windows leaving it are batched into one
            // update.
            DockingWindowContainer targetContainer = (DockingWindowContainer)target;
            if (DocumentWindowFilter == null) {
                // The filter is created lazily once and then reused.
                DocumentWindowFilter = new Predicate<DependencyObject>(IsDockingWindow);
            }
            List<DependencyObject> windows = FindVisualDescendants(root, DocumentWindowFilter, true);
            Dictionary<Guid, DockingWindowContainer> containers = new Dictionary<Guid, DockingWindowContainer>();
            foreach (DependencyObject item in windows) {
                DockingWindow window = (DockingWindow)item;
                DockingWindowContainer parentContainer = window.ParentContainer;
                if (parentContainer != null) {
                    if (!containers.ContainsKey(parentContainer.UniqueId)) {
                        containers[parentContainer.UniqueId] = parentContainer;
                        parentContainer.BeginInit();
                    }
                    parentContainer.Items.Remove(window);
                }
            }
            // Every source container is ended before any window is added to the target.
            foreach (DockingWindowContainer container in containers.Values) {
                container.EndInit();
            }
            foreach (DependencyObject item in windows) {
                DockingWindow window = (DockingWindow)item;
                targetContainer.Items.Add(window);
            }
        }

        private void AddToolWindowContainer(DependencyObject element, DependencyObject target, Direction direction) {
            HierarchyRootContainer root = (HierarchyRootContainer)target;
            // A split container with a single allowed child is unwrapped, possibly through several
            // levels, so docking acts on the real content.
            DependencyObject splitTarget = this.ResolveSplitTarget((root.Content as FrameworkElement), direction);

            // With nothing to split at the dock host root, a ToolWindow gets a new
            // ToolWindowContainer as root content and docks into it. An unparented
            // ToolWindowContainer becomes the root content itself and needs no further docking.
            if ((splitTarget == null) && (object.ReferenceEquals(root, this.DockHost))) {
                ToolWindow toolWindow = (element as ToolWindow);
                if (toolWindow != null) {
                    ToolWindowContainer toolWindowContainer = new ToolWindowContainer();
                    root.Content = toolWindowContainer;
                    splitTarget = toolWindowContainer;
                }
                else {
                    ToolWindowContainer tabbedContainer = (element as ToolWindowContainer);
                    if ((tabbedContainer != null) && (tabbedContainer.Parent == null)) {
                        root.Content = tabbedContainer;
                        return;
                    }
                }
            }

            this.DockAtTarget(element, splitTarget, direction);
        }
        
        private static void SetRaftingContent(DependencyObject element, DependencyObject target) {
            RaftingHost host = (RaftingHost)target;
            // The second argument is false here, but true in InsertIntoSplitContainer when the
            // target is a TabbedMdiContainer.
            host.Content = CreateContainerFor(element, false);
        }
        
        [SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        private static void InsertIntoSplitContainer(DependencyObject element, DependencyObject target, Direction direction) {
            DependencyObject parent = LogicalTreeHelper.GetParent(target);
            SplitContainer parentContainer = (parent as SplitContainer);

            // The target must be hosted in a split container or a root container
            if ((parentContainer == null) && (!(parent is HierarchyRootContainer))) {
                object[] args = new object[] {parent.GetType()};
                throw new InvalidOperationException(SR.GetString(SRName.ExInvalidSplitParentType, args));
            }

            // Left/Right need a horizontal split and Top/Bottom a vertical one; Bottom and Right
            // place the element after the target, Top and Left before it.
            bool isHorizontal = ((direction == Direction.Left) || (direction == Direction.Right));
            bool isVertical = ((direction == Direction.Top) || (direction == Direction.Bottom));
            bool insertAfter = ((direction == Direction.Bottom) || (direction == Direction.Right));

            SplitContainer container = (target as SplitContainer);
            // When the target is already a split with the matching orientation, the element goes
            // beside its outermost child. For example, Right on a horizontal split with three
            // children targets children[2] and inserts after it; Left targets children[0] and
            // inserts before it.
            if ((container != null) && 
                ((isHorizontal && (container.Orientation == Orientation.Horizontal)) || (isVertical && (container.Orientation == Orientation.Vertical)))) {
                // Since we were handed a split container with a matching orientation, dock next to its outermost child
                ObservableCollection<FrameworkElement> children = container.Children;
                int index = (insertAfter ? (container.Children.Count - 1) : 0);
                target = children[index];
            }
            else {
                // Get existing container, or create a new one
                container = parentContainer;
                // The parent split is reused only when its orientation matches the direction.
                // Otherwise the target is wrapped in a new split container, which takes the
                // target's size and its place in the parent, with the target as its first child.
                if ((container == null) || 
                    (isHorizontal && (container.Orientation != Orientation.Horizontal)) || 
                    (isVertical && (container.Orientation != Orientation.Vertical))) {
                    container = new SplitContainer();
                    container.Orientation = (isHorizontal ? Orientation.Horizontal : Orientation.Vertical);
                    Size size = GetControlSize(target);
                    SetControlSize(container, size);

                    ReplaceInParent(container, target);
                    container.AppendChild(target as FrameworkElement, size);
                }
            }

            // A split container with the same orientation can be merged directly
            SplitContainer elementContainer = (element as SplitContainer);
            // A split container of the same orientation has its children moved into this
            // container, so no split is nested inside another of the same direction.
            if ((elementContainer != null) && (elementContainer.Orientation == container.Orientation)) {
                container.TransferChild(elementContainer, (target as FrameworkElement), insertAfter);
                return;
            }

            container.InsertChildNextTo((CreateContainerFor(element, target is TabbedMdiContainer) as FrameworkElement), (target as FrameworkElement), insertAfter);
        }

        private DependencyObject ResolveSplitTarget(DependencyObject element, Direction direction) {
            SplitContainer splitContainer = (element as SplitContainer);
            if (splitContainer != null) {
                List<FrameworkElement> children = splitContainer.GetAllowedChildren();
                // Recursion stops at the first element that is not a split container, or at a
                // split whose number of allowed children is not exactly one.
                if (children.Count == 1) return this.ResolveSplitTarget(children[0], direction);
            }

            return element;
        }
        
        private static bool CanDockTo(DependencyObject element, DependencyObject target, Direction direction) {
            // Any direction other than Content is accepted for distinct non-null elements. Content
            // is refused only when the target container already holds the element.
            if ((element == null) || (target == null) || (element == target) || (direction == Direction.None)) return false;

            if (direction != Direction.Content) return true;

            DockingWindowContainer container = (target as DockingWindowContainer);
            return ((container == null) || (!container.Items.Contains(element)));
        }

        private void RemoveFromParent(DependencyObject element) {
            // Keyboard focus is cleared before the element leaves the tree.
            global::DockingUtilities.ClearKeyboardFocus(element);

            // If it has a parent...
            DependencyObject parent = LogicalTreeHelper.GetParent(element);

            // AutoHideHost?
            AutoHideHost autoHideHost = (parent as AutoHideHost);
            if (autoHideHost != null) {
                ToolWindowContainerCollection containers = autoHideHost.GetContainers(element);
                containers.Remove(element as ToolWindowContainer);
                return;
            }

            // HierarchyRootContainer?
            HierarchyRootContainer root = (parent as HierarchyRootContainer);
            // A root container holds a single piece of content, so removing the child clears it.
            if (root != null) {
                root.Content = null;
                return;
            }

            // SplitContainer
            SplitContainer splitContainer = (parent as SplitContainer);
            if (splitContainer != null) {
                splitContainer.RemoveChild(element as FrameworkElement);

                // If the SplitContainer is empty, we need to remove it as well...
                if (splitContainer.Children.Count == 0) {
                    this.RemoveFromParent(splitContainer);
                    return;
                }

                // A split left with one child is dissolved, and that child takes the split
                // container's place in its parent.
                if (splitContainer.Children.Count == 1) {
                    // Get the remaining child
                    FrameworkElement remainingChild = splitContainer.Children[0];

                    // Remove it; reparent in the split container's place
                    splitContainer.RemoveChild(remainingChild);
                    ReplaceInParent(remainingChild, splitContainer);
                }
                return;
            }

            // DockingWindowContainer?
            DockingWindowContainer windowContainer = (parent as DockingWindowContainer);
            if (windowContainer != null) {
                // EndInit runs in finally, so the container's update batch is closed even if
                // Remove throws.
                try {
                    windowContainer.BeginInit();
                    windowContainer.Items.Remove(element);
                }
                finally {
                    windowContainer.EndInit();
                }
                // Only containers flagged RemoveOnEmptyContainer are removed once empty. Others
                // stay in place with no items.
                if ((windowContainer.RemoveOnEmptyContainer) && (windowContainer.Items.IsEmpty)) {
                    this.RemoveFromParent(windowContainer);
                }
                return;
            }

            // Not a support container type?
            object[] args = new object[] {parent.GetType()};
            // Any parent type not handled above throws.
            throw new InvalidOperationException(SR.GetString(SRName.ExUnsupportedParentContainerType, args));
        }

        private DependencyObject DetachAndReturn(DependencyObject element) {
            // Remove it
            this.RemoveFromParent(element);
            return element;
        }

        private DependencyObject RemoveIfEmpty(DependencyObject element) {
            // The container is always removed from its parent. The return value only tells the
            // caller whether it still holds items worth keeping.
            DockingWindowContainer container = (DockingWindowContainer)element;

            // Remove the container
            this.RemoveFromParent(container);

            // Return null, if all children have been removed from the container
            if (container.Items.IsEmpty) return null;

            // Otherwise, return the container
            return container;
        }

        private DependencyObject CollapseSplitContainer(DependencyObject element) {
            SplitContainer original = (element as SplitContainer);

            // The copy takes the original's place in the layout, and all children move into it
            // first. Each child is then resolved against the copy, which can remove or collapse
            // the copy itself. Non-null results go into the now-detached original.
            SplitContainer copy = (CreateControlCopy(original) as SplitContainer);
            copy.Orientation = original.Orientation;
            ReplaceInParent(copy, original);

            List<FrameworkElement> children = new List<FrameworkElement>(original.Children);
            foreach (FrameworkElement child in children) {
                original.Children.Remove(child);
                copy.Children.Add(child);
            }

            List<DependencyObject> resolvedChildren = children.ConvertAll(new Converter<FrameworkElement, DependencyObject>(this.ResolveDockingElement));
            foreach (DependencyObject resolvedChild in resolvedChildren) {
                if (resolvedChild != null) {
                    original.Children.Add((FrameworkElement)resolvedChild);
                }
            }

            // If the original split container is not empty, return it
            if (original.Children.Count > 0) return original;

            // Otherwise, return null
            return null;
        }

        private DependencyObject WrapDocumentWindow(DependencyObject element) {
            // A tool window that is not a document leaves a DockItemEntry in its old position. A
            // document window is simply removed. The window itself is returned either way.
            if (DockingWindow.GetState(element) != DockingWindowState.Document) {
                DockItemEntry entry = new DockItemEntry(element);
                ReplaceInParent(entry, element);
            }
            else this.RemoveFromParent(element);

            return element;
        }

        private DependencyObject MergeToolWindowContainer(DependencyObject element) {
            ToolWindowContainer original = (element as ToolWindowContainer);

            // Clone it
            ToolWindowContainer copy = (CreateControlCopy(original) as ToolWindowContainer);

            ReplaceInParent(copy, original);

            try {
                original.BeginInit();
                copy.BeginInit();

                // Items are snapshotted into a list because the loop empties original.Items while
                // iterating.
                List<object> items = new List<object>((new ArrayList(original.Items)).ToArray());
                foreach (object item in items) {
                    original.Items.Remove(item);
                    copy.Items.Add(item);
                }

                // Each item is resolved after it sits in the copy, so placeholders and removals
                // act on the copy. Only non-null results return to the original, which is now out
                // of the layout.
                List<object> resolvedItems = items.ConvertAll(new Converter<object, object>(this.ResolveDockingItem));
                foreach (object resolvedItem in resolvedItems) {
                    if (resolvedItem != null) {
                        original.Items.Add(resolvedItem);
                    }
                }
            }
            finally {
                // Both containers are ended in reverse order of BeginInit, even on failure.
                copy.EndInit();
                original.EndInit();
            }

            // If the original tool window container is empty, return null
            if (original.Items.IsEmpty) return null;

            // Otherwise, return the original tool window container
            return original;
        }

        private DependencyObject ResolveDockingElement(DependencyObject element) {
            // Order matters: more specific types are checked before the types they derive from,
            // for example ToolWindow before DockingWindow. DockItemEntry placeholders resolve to
            // null and are dropped.
            if (element is SplitContainer) return this.CollapseSplitContainer(element);
            if (element is ToolWindowContainer) return this.MergeToolWindowContainer(element);
            if (element is ToolWindow) return this.WrapDocumentWindow(element);
            if (element is DockingWindowContainer) return this.RemoveIfEmpty(element);
            if (element is DockingWindow) return this.DetachAndReturn(element);
            if (element is global::DockItemEntry) return null;

            object[] args = new object[] {element.GetType()};
            throw new InvalidOperationException(SR.GetString(SRName.ExUnsupportedDockingElementType, args));
        }
        
        internal void CloseRaftingWindows(DockingWindowCloseReason reason) {
            // The windows are read once into an array before the loop, so closing one does not
            // change the sequence being looped over.
            IRaftingWindow[] raftingWindows = this.GetRaftingWindows();
            for (int index = 0; index < raftingWindows.Length; index++) {
                IRaftingWindow raftingWindow = raftingWindows[index];
                // Windows already closing are skipped so Close is not called on them again.
                if (raftingWindow.IsClosing) continue;
                raftingWindow.Close(reason);
            }
        }

        internal DependencyObject ProcessDropTarget(DependencyObject element, bool isSecondary, Point? location, bool activate) {
            global::DockHostRegistry registry = new global::DockHostRegistry();
            // Dock hosts under the dragged element are recorded before floating.
            // FloatRaftingHostAt may return a different element, which is registered afterward.
            registry.RegisterDockHost(element);

            element = this.FloatRaftingHostAt(element, isSecondary, location, activate);

            // Placeholders are cleaned against the registry before the new element is added to it
            // and before the layout change is raised.
            this.RemoveUnrecordedPlaceholders(registry);
            registry.RegisterDockHost(element);
            registry.RaiseLayoutChanged();
            // Window states are applied last, after the layout change has been raised.
            ApplyWindowStateTree(element);

            return element;
        }
    }

}
