/*
 * Converts a DockSite's layout to and from a tree of Xml layout nodes. SerializeObject and
 * DeserializeObject pick a handler for each node by its runtime type and recurse through nested
 * containers. Saving walks the tool windows, the dock host content, the auto-hide host and each
 * rafting window. Loading clears the site, reapplies tool window settings by name, then rebuilds
 * auto-hide tabs, main content and floating hosts in that order. Most methods that build or
 * restore a node raise ObjectSerializedHandler or ObjectDeserializedHandler once it is complete,
 * so listeners see children before their parents. The two fields pass state between the recursive
 * load calls.
 */
namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization
{
	using QuaneniaSoftware.Products.Docking;
	using QuaneniaSoftware.Windows.Controls.Docking.Primitives;
	using QuaneniaSoftware.Windows.Serialization;
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using System.Windows;

	/// <summary>
	/// Serializes and deserializes the layout of a <see cref="DockSite"/> so that a user's
	/// customizations can be stored for future sessions.
	/// </summary>
	public class DockSiteLayoutSerializer : XmlSerializerBase<DockSite, XmlDockSiteLayout>
	{
		/// <summary>
		/// The site's existing Workspace, captured at the start of DeserializeLayout and cleared in
		/// its finally block. DeserializeWorkspace reuses this instance instead of creating one,
		/// and returns null whenever the field is null.
		/// </summary>
		private global::QuaneniaSoftware.Windows.Controls.Docking.Workspace workspace;
		/// <summary>
		/// Set when DeserializeWorkspace installs a restored MDI host into the workspace.
		/// DeserializeLayout checks it afterwards to decide whether document-state tool windows
		/// still have to be opened one by one.
		/// </summary>
		private bool documentWindowsOpened;

		/// <summary>
		/// Initializes a new instance of the <b>DockSiteLayoutSerializer</b> class.
		/// </summary>
		public DockSiteLayoutSerializer()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <b>DockSiteLayoutSerializer</b> class from
		/// a specified <see cref="XmlDockSiteLayout"/>.
		/// </summary>
		/// <param name="layout">The layout to serialize.</param>
		public DockSiteLayoutSerializer(XmlDockSiteLayout layout) : base(layout)
		{
		}

		/// <summary>
		/// Rebuilds the auto-hide tab strips. Each saved strip becomes a collection of restored
		/// containers, appended to the side named by its Side value. ApplyAutoHideDocks is called
		/// once, after every strip has been added.
		/// </summary>
		private void DeserializeAutoHideHost(DockSite dockSite, XmlAutoHideHost xmlAutoHideHost)
		{
			foreach (XmlAutoHideTabStrip xmlAutoHideTabStrip in xmlAutoHideHost.Children)
			{
				// A new collection for each strip, so containers from one side are never added to
				// another.
				ToolWindowContainerCollection toolWindowContainerCollection = new ToolWindowContainerCollection();
				foreach (XmlToolWindowContainer xmlToolWindowContainer in xmlAutoHideTabStrip.Children)
				{
					ToolWindowContainer toolWindowContainer = this.DeserializeToolWindowContainer(dockSite, xmlToolWindowContainer);
					// A container whose saved tool windows are no longer on the site comes back
					// with no items and is not added. For example, a strip saved with two
					// containers, one holding A and one holding only B, restores just the first
					// container when B is gone.
					if (toolWindowContainer != null && toolWindowContainer.Items.Count > 0)
					{
						toolWindowContainerCollection.Add(toolWindowContainer);
					}
				}

				// A Side outside these four cases adds nothing to the host.
				switch (xmlAutoHideTabStrip.Side)
				{
				case System.Windows.Controls.Dock.Left:
					dockSite.AutoHideHost.LeftContainers.AddRange(toolWindowContainerCollection);
					break;
				case System.Windows.Controls.Dock.Top:
					dockSite.AutoHideHost.TopContainers.AddRange(toolWindowContainerCollection);
					break;
				case System.Windows.Controls.Dock.Right:
					dockSite.AutoHideHost.RightContainers.AddRange(toolWindowContainerCollection);
					break;
				case System.Windows.Controls.Dock.Bottom:
					dockSite.AutoHideHost.BottomContainers.AddRange(toolWindowContainerCollection);
					break;
				}
			}

			// Runs after all sides are filled, so it sees the complete set of containers.
			dockSite.ApplyAutoHideDocks();

			if (base.ObjectDeserializedHandler != null)
			{
				base.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(dockSite.AutoHideHost, xmlAutoHideHost));
			}
		}

		/// <summary>
		/// Copies the saved per-state sizes (auto-hide, docked, document, undocked) onto the
		/// element, then its current ControlSize. This is the inverse of StoreControlSizes, so both
		/// must handle the same states.
		/// </summary>
		private static void ApplyControlSizes(DependencyObject obj, XmlSizedDockingObject xmlObject)
		{
			DockSite.SetControlSizeForState(obj, xmlObject.AutoHideSize, DockingWindowState.AutoHide);
			DockSite.SetControlSizeForState(obj, xmlObject.DockedSize, DockingWindowState.Docked);
			DockSite.SetControlSizeForState(obj, xmlObject.DocumentSize, DockingWindowState.Document);
			DockSite.SetControlSizeForState(obj, xmlObject.UndockedSize, DockingWindowState.Undocked);
			obj.SetValue(DockSite.ControlSizeProperty, xmlObject.Size);
		}

		/// <summary>
		/// Chooses the Deserialize method by the node's runtime type and returns the restored
		/// element. An unknown node type or a null node returns null, which callers treat as a
		/// child to skip.
		/// </summary>
		private object DeserializeObject(DockSite dockSite, XmlObjectBase xmlObject)
		{
			XmlSplitContainer xmlSplitContainer = xmlObject as XmlSplitContainer;
			if (xmlSplitContainer != null)
				return this.DeserializeSplitContainer(dockSite, xmlSplitContainer);

			XmlToolWindowContainer xmlToolWindowContainer = xmlObject as XmlToolWindowContainer;
			if (xmlToolWindowContainer != null)
				return this.DeserializeToolWindowContainer(dockSite, xmlToolWindowContainer);

			XmlWorkspace xmlWorkspace = xmlObject as XmlWorkspace;
			if (xmlWorkspace != null)
				return this.DeserializeWorkspace(dockSite, xmlWorkspace);

			XmlTabbedMdiHost xmlTabbedMdiHost = xmlObject as XmlTabbedMdiHost;
			if (xmlTabbedMdiHost != null)
				return this.DeserializeTabbedMdiHost(dockSite, xmlTabbedMdiHost);

			XmlTabbedMdiContainer xmlTabbedMdiContainer = xmlObject as XmlTabbedMdiContainer;
			if (xmlTabbedMdiContainer != null)
				return this.DeserializeTabbedMdiContainer(dockSite, xmlTabbedMdiContainer);

			XmlStandardMdiHost xmlStandardMdiHost = xmlObject as XmlStandardMdiHost;
			if (xmlStandardMdiHost != null)
				return this.DeserializeStandardMdiHost(dockSite, xmlStandardMdiHost);

			return null;
		}

		/// <summary>
		/// Rebuilds the whole layout. The site is cleared, with affected hosts recorded in
		/// dockHostRegistry, and tool window settings are reapplied by name. Then the auto-hide
		/// host, main content and rafting hosts are rebuilt, open document windows are ensured, and
		/// one layout-changed notification is raised.
		/// </summary>
		private void DeserializeLayout(DockSite dockSite, XmlDockSiteLayout xmlLayout)
		{
			// Collects the hosts affected by ClearLayout so that their layout change is raised
			// once, after the new layout is built.
			global::DockHostRegistry dockHostRegistry = new global::DockHostRegistry();
			// Captured before ClearLayout runs, so DeserializeWorkspace can place the existing
			// instance back into the rebuilt tree.
			workspace = dockSite.Workspace;
			// Reset on each call because the same serializer can apply its layout more than once.
			documentWindowsOpened = false;
			try
			{
				dockSite.ClearLayout(dockHostRegistry);
				Dictionary<Guid, XmlToolWindow> missingToolWindows = new Dictionary<Guid, XmlToolWindow>();
				foreach (XmlToolWindow xmlToolWindow in xmlLayout.ToolWindows)
				{
					// Saved windows are matched to live ones by Name, which SerializeToolWindow
					// requires to be non-empty. A saved window with no live match is not created.
					ToolWindow toolWindow = dockSite.ToolWindows[xmlToolWindow.Name];
					if (toolWindow != null)
					{
						// Copies each saved UniqueId onto its window here, before the containers
						// below look windows up by UniqueId.
						this.ApplyToolWindow(xmlToolWindow, toolWindow);
					}
					else
					{
						missingToolWindows.Add(xmlToolWindow.UniqueId, xmlToolWindow);
					}
				}

				// Auto-hide tabs first, then the main content, then floating hosts. Each of these
				// looks tool windows up by UniqueId, so all of them rely on the loop above having
				// run.
				if (xmlLayout.AutoHideHost != null)
				{
					this.DeserializeAutoHideHost(dockSite, xmlLayout.AutoHideHost);
				}

				if (xmlLayout.Content != null)
				{
					// The root can be any node type DeserializeObject knows. An unknown type sets
					// Content to null.
					dockSite.Content = this.DeserializeObject(dockSite, xmlLayout.Content);
				}

				foreach (XmlRaftingHost xmlRaftingHost in xmlLayout.RaftingHosts)
				{
					this.DeserializeRaftingHost(dockSite, xmlRaftingHost);
				}

				// Fallback for when DeserializeWorkspace did not swap in an MDI host but the
				// workspace still shows one. This happens when there was no saved workspace node
				// or its content was not restored. Windows saved as open in Document state are
				// opened so they reappear.
				if (!documentWindowsOpened && dockSite.Workspace != null && dockSite.Workspace.Content is global::IMdiHost)
				{
					foreach (XmlToolWindow xmlToolWindow in xmlLayout.ToolWindows)
					{
						// A window saved as closed, or open in any other state, is left as
						// ApplyToolWindow set it.
						if (xmlToolWindow.IsOpen && xmlToolWindow.State == DockingWindowState.Document)
						{
							ToolWindow toolWindow = dockSite.ToolWindows[xmlToolWindow.Name];
							if (toolWindow != null)
							{
								toolWindow.Open();
							}
						}
					}
					documentWindowsOpened = true;
				}

				// Raised only after everything has been rebuilt, so listeners see the final
				// layout.
				dockHostRegistry.RaiseLayoutChanged();

				// The root handler fires last, after every nested node has raised its own event.
				if (base.ObjectDeserializedHandler != null)
				{
					base.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(dockSite, xmlLayout));
				}
			}
			finally
			{
				// The workspace reference is dropped even if rebuilding throws. Because
				// DeserializeWorkspace returns null while the field is null, the workspace is only
				// touched during DeserializeLayout.
				workspace = null;
			}
		}

		/// <summary>
		/// Creates one floating host through the site, then restores its undocked size, location
		/// and id and fills it with the saved content. A host whose content restores to nothing is
		/// detached from the site and returned without raising the event or processing a drop.
		/// </summary>
		private void DeserializeRaftingHost(DockSite dockSite, XmlRaftingHost xmlRaftingHost)
		{
			RaftingHost raftingHost = dockSite.CreateRaftingHost();
			DockSite.SetControlSizeForState(raftingHost, xmlRaftingHost.Size, DockingWindowState.Undocked);
			raftingHost.Location = xmlRaftingHost.Location;
			raftingHost.UniqueId = xmlRaftingHost.UniqueId;
			if (xmlRaftingHost.Content != null)
			{
				raftingHost.Content = (this.DeserializeObject(dockSite, xmlRaftingHost.Content) as DependencyObject);
			}

			// Covers both a missing content node and content that DeserializeObject could not
			// restore.
			if (raftingHost.Content == null)
			{
				((DockHost)raftingHost).DockSite = null;
				return;
			}

			if (base.ObjectDeserializedHandler != null)
			{
				base.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(raftingHost, xmlRaftingHost));
			}

			// Docks the host back into the site. The second argument is true only when the saved
			// host state was Undocked.
			dockSite.ProcessDropTarget(raftingHost, xmlRaftingHost.State == DockingWindowState.Undocked, raftingHost.Location, false);
		}

		/// <summary>
		/// Builds a new split container with its orientation, id and sizes, then restores each
		/// child in saved order. Each slot size comes from the child's ControlSize: the width for a
		/// horizontal split, the height otherwise. For example, in a horizontal split with children
		/// saved at 200x400 and 600x400, the slots get 200 and 600.
		/// </summary>
		private global::QuaneniaSoftware.Windows.Controls.Docking.SplitContainer DeserializeSplitContainer(DockSite dockSite, XmlSplitContainer xmlSplitContainer)
		{
			SplitContainer splitContainer = new SplitContainer();
			splitContainer.Orientation = xmlSplitContainer.Orientation;
			splitContainer.UniqueId = xmlSplitContainer.UniqueId;
			ApplyControlSizes(splitContainer, xmlSplitContainer);
			foreach (XmlObjectBase current in xmlSplitContainer.Children)
			{
				// A child that cannot be restored, or that is not a FrameworkElement, is skipped.
				// The split can therefore end up with fewer slots than were saved.
				FrameworkElement frameworkElement = (this.DeserializeObject(dockSite, current) as FrameworkElement);
				if (frameworkElement != null)
				{
					// For split, tool window, tabbed MDI container and workspace children,
					// ApplyControlSizes in the child's deserializer has already set this value.
					Size controlSize = DockSite.GetControlSize(frameworkElement);
					if (splitContainer.Orientation == System.Windows.Controls.Orientation.Horizontal)
					{
						SplitContainer.SetSlotSize(frameworkElement, controlSize.Width);
					}
					else
					{
						SplitContainer.SetSlotSize(frameworkElement, controlSize.Height);
					}
					splitContainer.Children.Add(frameworkElement);
				}
			}

			if (base.ObjectDeserializedHandler != null)
			{
				base.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(splitContainer, xmlSplitContainer));
			}
			return splitContainer;
		}

		/// <summary>
		/// Restores a standard MDI host from its tool window references. Other node kinds, and
		/// references to windows no longer on the site, are ignored. No sizes are applied because
		/// SerializeStandardMdiHost stores none.
		/// </summary>
		private StandardMdiHost DeserializeStandardMdiHost(DockSite dockSite, XmlStandardMdiHost xmlStandardMdiHost)
		{
			StandardMdiHost standardMdiHost = new StandardMdiHost();
			foreach (XmlObjectBase current in xmlStandardMdiHost.Children)
			{
				XmlToolWindowRef xmlToolWindowRef = current as XmlToolWindowRef;
				if (xmlToolWindowRef != null)
				{
					ToolWindow toolWindow = this.DeserializeToolWindowRef(dockSite, xmlToolWindowRef);
					if (toolWindow != null)
					{
						standardMdiHost.Items.Add(toolWindow);
					}
				}
			}

			if (base.ObjectDeserializedHandler != null)
			{
				base.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(standardMdiHost, xmlStandardMdiHost));
			}
			return standardMdiHost;
		}

		/// <summary>
		/// Restores a document tab group the same way DeserializeToolWindowContainer does.
		/// References become the site's tool windows and tracks become DockItemEntry items, both in
		/// saved order. Either kind is dropped when no tool window with its UniqueId exists.
		/// </summary>
		private TabbedMdiContainer DeserializeTabbedMdiContainer(DockSite dockSite, XmlTabbedMdiContainer xmlTabbedMdiContainer)
		{
			TabbedMdiContainer tabbedMdiContainer = new TabbedMdiContainer();
			tabbedMdiContainer.UniqueId = xmlTabbedMdiContainer.UniqueId;
			ApplyControlSizes(tabbedMdiContainer, xmlTabbedMdiContainer);
			foreach (XmlObjectBase current in xmlTabbedMdiContainer.Children)
			{
				XmlToolWindowRef xmlToolWindowRef = current as XmlToolWindowRef;
				if (xmlToolWindowRef != null)
				{
					ToolWindow toolWindow = this.DeserializeToolWindowRef(dockSite, xmlToolWindowRef);
					if (toolWindow != null)
					{
						tabbedMdiContainer.Items.Add(toolWindow);
					}
				}
				else
				{
					XmlTrack xmlTrack = current as XmlTrack;
					if (xmlTrack != null)
					{
						global::DockItemEntry entry = this.DeserializeTrack(dockSite, xmlTrack);
						if (entry != null)
						{
							tabbedMdiContainer.Items.Add(entry);
						}
					}
				}
			}

			if (base.ObjectDeserializedHandler != null)
			{
				base.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(tabbedMdiContainer, xmlTabbedMdiContainer));
			}
			return tabbedMdiContainer;
		}

		/// <summary>
		/// Restores the host and its single content subtree. Content that DeserializeObject cannot
		/// restore leaves Content null.
		/// </summary>
		private TabbedMdiHost DeserializeTabbedMdiHost(DockSite dockSite, XmlTabbedMdiHost xmlTabbedMdiHost)
		{
			TabbedMdiHost tabbedMdiHost = new TabbedMdiHost();
			if (xmlTabbedMdiHost.Content != null)
			{
				tabbedMdiHost.Content = (this.DeserializeObject(dockSite, xmlTabbedMdiHost.Content) as DependencyObject);
			}

			if (base.ObjectDeserializedHandler != null)
			{
				base.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(tabbedMdiHost, xmlTabbedMdiHost));
			}
			return tabbedMdiHost;
		}

		/// <summary>
		/// Copies state, last state, rafting location, title, unique id and per-state sizes from
		/// the saved node onto an existing window. IsOpen is not applied here; in this class it is
		/// read only by the document-window fallback in DeserializeLayout.
		/// </summary>
		private ToolWindow ApplyToolWindow(XmlToolWindow xmlToolWindow, ToolWindow toolWindow)
		{
			((DockingWindow)toolWindow).State = xmlToolWindow.State;
			((DockingWindow)toolWindow).LastState = xmlToolWindow.LastState;
			toolWindow.RaftingLocation = xmlToolWindow.RaftingLocation;
			toolWindow.Title = xmlToolWindow.Title;
			((DockingWindow)toolWindow).UniqueId = xmlToolWindow.UniqueId;
			ApplyControlSizes(toolWindow, xmlToolWindow);

			if (base.ObjectDeserializedHandler != null)
			{
				base.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(toolWindow, xmlToolWindow));
			}
			return toolWindow;
		}

		/// <summary>
		/// Builds a container with its id and sizes, then adds items in saved order. A reference
		/// becomes the site's ToolWindow with that UniqueId and a track becomes a DockItemEntry;
		/// either is dropped when no such window exists. The result can be empty:
		/// DeserializeAutoHideHost discards empty containers, but other callers keep them.
		/// </summary>
		private ToolWindowContainer DeserializeToolWindowContainer(DockSite dockSite, XmlToolWindowContainer xmlToolWindowContainer)
		{
			ToolWindowContainer toolWindowContainer = new ToolWindowContainer();
			toolWindowContainer.UniqueId = xmlToolWindowContainer.UniqueId;
			ApplyControlSizes(toolWindowContainer, xmlToolWindowContainer);
			foreach (XmlObjectBase current in xmlToolWindowContainer.Children)
			{
				XmlToolWindowRef xmlToolWindowRef = current as XmlToolWindowRef;
				if (xmlToolWindowRef != null)
				{
					ToolWindow toolWindow = this.DeserializeToolWindowRef(dockSite, xmlToolWindowRef);
					if (toolWindow != null)
					{
						toolWindowContainer.Items.Add(toolWindow);
					}
				}
				else
				{
					XmlTrack xmlTrack = current as XmlTrack;
					if (xmlTrack != null)
					{
						global::DockItemEntry entry = this.DeserializeTrack(dockSite, xmlTrack);
						if (entry != null)
						{
							toolWindowContainer.Items.Add(entry);
						}
					}
				}
			}

			if (base.ObjectDeserializedHandler != null)
			{
				base.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(toolWindowContainer, xmlToolWindowContainer));
			}
			return toolWindowContainer;
		}

		/// <summary>
		/// Resolves a reference by UniqueId alone; the saved Name is not consulted. Returns null,
		/// without raising the event, when the window is gone.
		/// </summary>
		private ToolWindow DeserializeToolWindowRef(DockSite dockSite, XmlToolWindowRef xmlToolWindowRef)
		{
			ToolWindow toolWindow = dockSite.ToolWindows[xmlToolWindowRef.UniqueId];
			if (toolWindow == null)
			{
				return null;
			}

			if (base.ObjectDeserializedHandler != null)
			{
				base.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(toolWindow, xmlToolWindowRef));
			}
			return toolWindow;
		}

		/// <summary>
		/// A track is kept only while a tool window with its UniqueId is on the site. The entry
		/// returned carries only that id.
		/// </summary>
		private global::DockItemEntry DeserializeTrack(DockSite dockSite, XmlTrack xmlTrack)
		{
			if (dockSite.ToolWindows[xmlTrack.UniqueId] == null)
			{
				return null;
			}

			global::DockItemEntry entry = new global::DockItemEntry();
			entry.SetUniqueId(xmlTrack.UniqueId);

			if (base.ObjectDeserializedHandler != null)
			{
				base.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(entry, xmlTrack));
			}
			return entry;
		}

		/// <summary>
		/// Reuses the site's existing workspace instead of creating one. It detaches the workspace
		/// from its current parent so the caller can place it in the new tree, then restores its id
		/// and sizes. Returns null when there is no workspace to reuse.
		/// </summary>
		private Workspace DeserializeWorkspace(DockSite dockSite, XmlWorkspace xmlWorkspace)
		{
			if (workspace == null)
			{
				return null;
			}

			// The saved MDI host is rebuilt only when the live workspace currently holds an
			// IMdiHost. Otherwise the saved content is ignored.
			global::IMdiHost mdiHost = workspace.Content is global::IMdiHost ? this.DeserializeObject(dockSite, xmlWorkspace.Content) as global::IMdiHost : null;
			if (mdiHost != null)
			{
				// The restored host already holds its document windows, so the flag makes
				// DeserializeLayout skip opening them again.
				workspace.switchMdiHost(mdiHost);
				documentWindowsOpened = true;
			}

			// The workspace must leave its current parent before it can be added elsewhere. That
			// parent may be the site's root content or a SplitContainer; any other parent throws
			// ArgumentException, which aborts the whole load.
			if (dockSite.Content == workspace)
			{
				dockSite.Content = null;
			}
			else
			{
				SplitContainer splitContainer = (workspace.Parent as SplitContainer);
				if (splitContainer == null)
				{
					throw new ArgumentException(SR.GetString(SRName.ExceptionParentControlNotSupported, new object[]
					{
						workspace.Parent
					}));
				}
				splitContainer.RemoveChild(workspace);
			}

			// Sizes are applied before returning, so a parent split reads them when it sets the
			// workspace's slot.
			workspace.UniqueId = xmlWorkspace.UniqueId;
			ApplyControlSizes(workspace, xmlWorkspace);

			if (base.ObjectDeserializedHandler != null)
			{
				base.ObjectDeserializedHandler(this, new ItemSerializationEventArgs(workspace, xmlWorkspace));
			}
			return workspace;
		}

		/// <summary>
		/// Writes one tab strip for each side that has containers, in the order left, top, right,
		/// bottom. A side with no containers produces no strip.
		/// </summary>
		private XmlAutoHideHost SerializeAutoHideHost(AutoHideHost autoHideHost)
		{
			if (autoHideHost == null)
			{
				throw new ArgumentNullException(global::Module.DecodeString("⩄╆⍈", 11));
			}

			XmlAutoHideHost xmlAutoHideHost = new XmlAutoHideHost();
			if (autoHideHost.LeftContainers.Count > 0)
			{
				XmlAutoHideTabStrip xmlAutoHideTabStrip = this.SerializeAutoHideTabStrip(autoHideHost.LeftContainers, System.Windows.Controls.Dock.Left);
				if (xmlAutoHideTabStrip != null)
				{
					xmlAutoHideHost.Children.Add(xmlAutoHideTabStrip);
				}
			}
			if (autoHideHost.TopContainers.Count > 0)
			{
				XmlAutoHideTabStrip xmlAutoHideTabStrip = this.SerializeAutoHideTabStrip(autoHideHost.TopContainers, System.Windows.Controls.Dock.Top);
				if (xmlAutoHideTabStrip != null)
				{
					xmlAutoHideHost.Children.Add(xmlAutoHideTabStrip);
				}
			}
			if (autoHideHost.RightContainers.Count > 0)
			{
				XmlAutoHideTabStrip xmlAutoHideTabStrip = this.SerializeAutoHideTabStrip(autoHideHost.RightContainers, System.Windows.Controls.Dock.Right);
				if (xmlAutoHideTabStrip != null)
				{
					xmlAutoHideHost.Children.Add(xmlAutoHideTabStrip);
				}
			}
			if (autoHideHost.BottomContainers.Count > 0)
			{
				XmlAutoHideTabStrip xmlAutoHideTabStrip = this.SerializeAutoHideTabStrip(autoHideHost.BottomContainers, System.Windows.Controls.Dock.Bottom);
				if (xmlAutoHideTabStrip != null)
				{
					xmlAutoHideHost.Children.Add(xmlAutoHideTabStrip);
				}
			}

			if (base.ObjectSerializedHandler != null)
			{
				base.ObjectSerializedHandler(this, new ItemSerializationEventArgs(autoHideHost, xmlAutoHideHost));
			}
			return xmlAutoHideHost;
		}

		/// <summary>
		/// Writes every container on one side, including empty ones. The strip is tagged with its
		/// side so DeserializeAutoHideHost can return the containers to the same place.
		/// </summary>
		private XmlAutoHideTabStrip SerializeAutoHideTabStrip(ToolWindowContainerCollection containers, System.Windows.Controls.Dock side)
		{
			if (containers == null)
			{
				throw new ArgumentNullException(global::Module.DecodeString("⩄╆⍈", 11));
			}

			XmlAutoHideTabStrip xmlAutoHideTabStrip = new XmlAutoHideTabStrip();
			xmlAutoHideTabStrip.Side = side;
			foreach (ToolWindowContainer toolWindowContainer in containers)
			{
				XmlToolWindowContainer xmlToolWindowContainer = this.SerializeToolWindowContainer(toolWindowContainer);
				if (xmlToolWindowContainer != null)
				{
					xmlAutoHideTabStrip.Children.Add(xmlToolWindowContainer);
				}
			}

			if (base.ObjectSerializedHandler != null)
			{
				base.ObjectSerializedHandler(this, new ItemSerializationEventArgs(containers, xmlAutoHideTabStrip));
			}
			return xmlAutoHideTabStrip;
		}

		/// <summary>
		/// The inverse of ApplyControlSizes: reads the same four per-state sizes and the current
		/// ControlSize into the node.
		/// </summary>
		private static void StoreControlSizes(XmlSizedDockingObject xmlObject, DependencyObject obj)
		{
			xmlObject.AutoHideSize = DockSite.GetControlSizeForState(obj, DockingWindowState.AutoHide);
			xmlObject.DockedSize = DockSite.GetControlSizeForState(obj, DockingWindowState.Docked);
			xmlObject.DocumentSize = DockSite.GetControlSizeForState(obj, DockingWindowState.Document);
			xmlObject.UndockedSize = DockSite.GetControlSizeForState(obj, DockingWindowState.Undocked);
			xmlObject.Size = DockSite.GetControlSize(obj);
		}

		/// <summary>
		/// The counterpart of DeserializeObject. It picks a method by the element's runtime type
		/// and returns null for anything else, including null and RaftingHost; SerializeLayout
		/// handles rafting hosts separately.
		/// </summary>
		private XmlObjectBase SerializeObject(object obj)
		{
			SplitContainer splitContainer = obj as SplitContainer;
			if (splitContainer != null)
				return this.SerializeSplitContainer(splitContainer);

			ToolWindowContainer toolWindowContainer = obj as ToolWindowContainer;
			if (toolWindowContainer != null)
				return this.SerializeToolWindowContainer(toolWindowContainer);

			Workspace workspaceObject = obj as Workspace;
			if (workspaceObject != null)
				return this.SerializeWorkspace(workspaceObject);

			TabbedMdiHost tabbedMdiHost = obj as TabbedMdiHost;
			if (tabbedMdiHost != null)
				return this.SerializeTabbedMdiHost(tabbedMdiHost);

			TabbedMdiContainer tabbedMdiContainer = obj as TabbedMdiContainer;
			if (tabbedMdiContainer != null)
				return this.SerializeTabbedMdiContainer(tabbedMdiContainer);

			StandardMdiHost standardMdiHost = obj as StandardMdiHost;
			if (standardMdiHost != null)
				return this.SerializeStandardMdiHost(standardMdiHost);

			return null;
		}

		/// <summary>
		/// Captures each non-null tool window, the dock host's content tree, the auto-hide host and
		/// one node per rafting window. Per-window settings live only in the ToolWindows list,
		/// while containers hold references to windows.
		/// </summary>
		private XmlDockSiteLayout SerializeLayout(DockSite dockSite)
		{
			if (dockSite == null)
			{
				throw new ArgumentNullException(global::Module.DecodeString("儽∿⡁", 4));
			}

			XmlDockSiteLayout xmlDockSiteLayout = new XmlDockSiteLayout();
			for (int i = 0; i < dockSite.ToolWindows.Count; i++)
			{
				ToolWindow toolWindow = dockSite.ToolWindows[i];
				if (toolWindow != null)
				{
					xmlDockSiteLayout.ToolWindows.Add(this.SerializeToolWindow(toolWindow));
				}
			}
			// The tree is read from DockHost.Content; DeserializeLayout writes the restored tree
			// back through dockSite.Content.
			xmlDockSiteLayout.Content = this.SerializeObject(dockSite.DockHost.Content);
			xmlDockSiteLayout.AutoHideHost = this.SerializeAutoHideHost(dockSite.AutoHideHost);
			// Each rafting window contributes its RaftingHost; a null host makes
			// SerializeRaftingHost throw.
			IRaftingWindow[] array = dockSite.GetRaftingWindows();
			for (int j = 0; j < array.Length; j++)
			{
				IRaftingWindow raftingWindow = array[j];
				XmlRaftingHost item = this.SerializeRaftingHost(raftingWindow.RaftingHost);
				if (item != null)
				{
					xmlDockSiteLayout.RaftingHosts.Add(item);
				}
			}
			if (base.ObjectSerializedHandler != null)
			{
				base.ObjectSerializedHandler(this, new ItemSerializationEventArgs(dockSite, xmlDockSiteLayout));
			}
			return xmlDockSiteLayout;
		}

		/// <summary>
		/// Records the floating host's location, rendered size, docking state, id and content. The
		/// size is the actual RenderSize, which DeserializeRaftingHost restores as the Undocked
		/// control size.
		/// </summary>
		private XmlRaftingHost SerializeRaftingHost(RaftingHost raftingHost)
		{
			if (raftingHost == null)
			{
				throw new ArgumentNullException(global::Module.DecodeString("⍋ⱍ㩏", 18));
			}

			XmlRaftingHost result = new XmlRaftingHost();
			result.Location = raftingHost.Location;
			result.Size = raftingHost.RenderSize;
			result.State = DockingWindow.GetState(raftingHost);
			result.UniqueId = raftingHost.UniqueId;
			result.Content = this.SerializeObject(raftingHost.Content);

			if (base.ObjectSerializedHandler != null)
			{
				base.ObjectSerializedHandler(this, new ItemSerializationEventArgs(raftingHost, result));
			}
			return result;
		}

		/// <summary>
		/// Writes orientation, id and sizes, then each child in order. Children of unsupported
		/// types are left out, so the saved split can have fewer children than the live one.
		/// </summary>
		private XmlSplitContainer SerializeSplitContainer(SplitContainer splitContainer)
		{
			if (splitContainer == null)
			{
				throw new ArgumentNullException(global::Module.DecodeString("吺弼唾", 1));
			}

			XmlSplitContainer xmlSplitContainer = new XmlSplitContainer();
			xmlSplitContainer.Orientation = splitContainer.Orientation;
			xmlSplitContainer.UniqueId = splitContainer.UniqueId;
			StoreControlSizes(xmlSplitContainer, splitContainer);
			foreach (FrameworkElement current in splitContainer.Children)
			{
				XmlObjectBase xmlObjectBase = this.SerializeObject(current);
				if (xmlObjectBase != null)
				{
					xmlSplitContainer.Children.Add(xmlObjectBase);
				}
			}

			if (base.ObjectSerializedHandler != null)
			{
				base.ObjectSerializedHandler(this, new ItemSerializationEventArgs(splitContainer, xmlSplitContainer));
			}
			return xmlSplitContainer;
		}

		/// <summary>
		/// Writes only the tool window references. Items that are not ToolWindows, and the host's
		/// sizes, are not saved.
		/// </summary>
		private XmlStandardMdiHost SerializeStandardMdiHost(StandardMdiHost standardMdiHost)
		{
			if (standardMdiHost == null)
			{
				throw new ArgumentNullException(global::Module.DecodeString("❇⡉♋", 14));
			}

			XmlStandardMdiHost xmlStandardMdiHost = new XmlStandardMdiHost();
			foreach (object item in standardMdiHost.Items)
			{
				ToolWindow toolWindow = item as ToolWindow;
				if (toolWindow != null)
				{
					XmlToolWindowRef xmlToolWindowRef = this.SerializeToolWindowRef(toolWindow);
					if (xmlToolWindowRef != null)
					{
						xmlStandardMdiHost.Children.Add(xmlToolWindowRef);
					}
				}
			}

			if (base.ObjectSerializedHandler != null)
			{
				base.ObjectSerializedHandler(this, new ItemSerializationEventArgs(standardMdiHost, xmlStandardMdiHost));
			}
			return xmlStandardMdiHost;
		}

		/// <summary>
		/// Keeps mixed items in their order: ToolWindows become references, DockItemEntries become
		/// tracks, and anything else is skipped. DeserializeTabbedMdiContainer reads them back in
		/// that same order.
		/// </summary>
		private XmlTabbedMdiContainer SerializeTabbedMdiContainer(TabbedMdiContainer tabbedMdiContainer)
		{
			if (tabbedMdiContainer == null)
			{
				throw new ArgumentNullException(global::Module.DecodeString("⼿⁁⹃", 6));
			}

			XmlTabbedMdiContainer xmlTabbedMdiContainer = new XmlTabbedMdiContainer();
			xmlTabbedMdiContainer.UniqueId = tabbedMdiContainer.UniqueId;
			StoreControlSizes(xmlTabbedMdiContainer, tabbedMdiContainer);
			foreach (object item in tabbedMdiContainer.Items)
			{
				ToolWindow toolWindow = item as ToolWindow;
				if (toolWindow != null)
				{
					XmlToolWindowRef xmlToolWindowRef = this.SerializeToolWindowRef(toolWindow);
					if (xmlToolWindowRef != null)
					{
						xmlTabbedMdiContainer.Children.Add(xmlToolWindowRef);
					}
				}
				else
				{
					global::DockItemEntry entry = item as global::DockItemEntry;
					if (entry != null)
					{
						XmlTrack xmlTrack = this.SerializeTrack(entry);
						if (xmlTrack != null)
						{
							xmlTabbedMdiContainer.Children.Add(xmlTrack);
						}
					}
				}
			}

			if (base.ObjectSerializedHandler != null)
			{
				base.ObjectSerializedHandler(this, new ItemSerializationEventArgs(tabbedMdiContainer, xmlTabbedMdiContainer));
			}
			return xmlTabbedMdiContainer;
		}

		/// <summary>
		/// Writes only the content subtree; the host itself has no id or sizes in the layout.
		/// </summary>
		private XmlTabbedMdiHost SerializeTabbedMdiHost(TabbedMdiHost tabbedMdiHost)
		{
			if (tabbedMdiHost == null)
			{
				throw new ArgumentNullException(global::Module.DecodeString("倾⍀⥂", 5));
			}

			XmlTabbedMdiHost xmlTabbedMdiHost = new XmlTabbedMdiHost();
			xmlTabbedMdiHost.Content = this.SerializeObject(tabbedMdiHost.Content);

			if (base.ObjectSerializedHandler != null)
			{
				base.ObjectSerializedHandler(this, new ItemSerializationEventArgs(tabbedMdiHost, xmlTabbedMdiHost));
			}
			return xmlTabbedMdiHost;
		}

		/// <summary>
		/// Writes the full record for a tool window, once per window, from SerializeLayout. A
		/// missing Name throws SerializationException because DeserializeLayout matches saved
		/// windows to live ones by Name.
		/// </summary>
		private XmlToolWindow SerializeToolWindow(ToolWindow toolWindow)
		{
			if (toolWindow == null)
			{
				throw new ArgumentNullException(global::Module.DecodeString("⩄╆⍈", 11));
			}
			if (string.IsNullOrEmpty(toolWindow.Name))
			{
				throw new SerializationException(global::Module.DecodeString("", 11));
			}

			XmlToolWindow xmlToolWindow = new XmlToolWindow();
			xmlToolWindow.Name = toolWindow.Name;
			// On load this value only drives the document-window fallback in DeserializeLayout.
			xmlToolWindow.IsOpen = toolWindow.IsOpen;
			xmlToolWindow.LastState = toolWindow.LastState;
			xmlToolWindow.RaftingLocation = toolWindow.RaftingLocation;
			xmlToolWindow.State = toolWindow.State;
			xmlToolWindow.Title = toolWindow.Title;
			xmlToolWindow.UniqueId = toolWindow.UniqueId;
			StoreControlSizes(xmlToolWindow, toolWindow);

			if (base.ObjectSerializedHandler != null)
			{
				base.ObjectSerializedHandler(this, new ItemSerializationEventArgs(toolWindow, xmlToolWindow));
			}
			return xmlToolWindow;
		}

		/// <summary>
		/// Writes the container's id, sizes and items in order, as references or tracks. A
		/// container with no items still produces a node.
		/// </summary>
		private XmlToolWindowContainer SerializeToolWindowContainer(ToolWindowContainer toolWindowContainer)
		{
			if (toolWindowContainer == null)
			{
				throw new ArgumentNullException(global::Module.DecodeString("⩄╆⍈", 11));
			}

			XmlToolWindowContainer xmlToolWindowContainer = new XmlToolWindowContainer();
			xmlToolWindowContainer.UniqueId = toolWindowContainer.UniqueId;
			StoreControlSizes(xmlToolWindowContainer, toolWindowContainer);
			foreach (object item in toolWindowContainer.Items)
			{
				ToolWindow toolWindow = item as ToolWindow;
				if (toolWindow != null)
				{
					XmlToolWindowRef xmlToolWindowRef = this.SerializeToolWindowRef(toolWindow);
					if (xmlToolWindowRef != null)
					{
						xmlToolWindowContainer.Children.Add(xmlToolWindowRef);
					}
				}
				else
				{
					global::DockItemEntry entry = item as global::DockItemEntry;
					if (entry != null)
					{
						XmlTrack xmlTrack = this.SerializeTrack(entry);
						if (xmlTrack != null)
						{
							xmlToolWindowContainer.Children.Add(xmlTrack);
						}
					}
				}
			}

			if (base.ObjectSerializedHandler != null)
			{
				base.ObjectSerializedHandler(this, new ItemSerializationEventArgs(toolWindowContainer, xmlToolWindowContainer));
			}
			return xmlToolWindowContainer;
		}

		/// <summary>
		/// Stores both Name and UniqueId, although loading resolves the reference by UniqueId
		/// alone.
		/// </summary>
		private XmlToolWindowRef SerializeToolWindowRef(ToolWindow toolWindow)
		{
			if (toolWindow == null)
			{
				throw new ArgumentNullException(global::Module.DecodeString("╉⹋\u244D", 16));
			}

			XmlToolWindowRef xmlToolWindowRef = new XmlToolWindowRef();
			xmlToolWindowRef.Name = toolWindow.Name;
			xmlToolWindowRef.UniqueId = toolWindow.UniqueId;

			if (base.ObjectSerializedHandler != null)
			{
				base.ObjectSerializedHandler(this, new ItemSerializationEventArgs(toolWindow, xmlToolWindowRef));
			}
			return xmlToolWindowRef;
		}

		/// <summary>
		/// A track keeps only the id returned by GetId, which DeserializeTrack checks against the
		/// site's tool windows.
		/// </summary>
		private XmlTrack SerializeTrack(global::DockItemEntry entry)
		{
			if (entry == null)
			{
				throw new ArgumentNullException(global::Module.DecodeString("❇⡉♋", 14));
			}

			XmlTrack xmlTrack = new XmlTrack();
			xmlTrack.UniqueId = entry.GetId();

			if (base.ObjectSerializedHandler != null)
			{
				base.ObjectSerializedHandler(this, new ItemSerializationEventArgs(entry, xmlTrack));
			}
			return xmlTrack;
		}

		/// <summary>
		/// Writes the workspace's id, sizes and content. On load, the content is restored only if
		/// the live workspace then holds an IMdiHost.
		/// </summary>
		private XmlWorkspace SerializeWorkspace(Workspace workspaceObject)
		{
			if (workspaceObject == null)
			{
				throw new ArgumentNullException(global::Module.DecodeString("❇⡉♋", 14));
			}

			XmlWorkspace xmlWorkspace = new XmlWorkspace();
			xmlWorkspace.UniqueId = workspaceObject.UniqueId;
			StoreControlSizes(xmlWorkspace, workspaceObject);
			xmlWorkspace.Content = this.SerializeObject(workspaceObject.Content);

			if (base.ObjectSerializedHandler != null)
			{
				base.ObjectSerializedHandler(this, new ItemSerializationEventArgs(workspaceObject, xmlWorkspace));
			}
			return xmlWorkspace;
		}

		/// <summary>
		/// Applies the layout to the specified <see cref="DockSite"/>.
		/// </summary>
		/// <param name="obj">The object to which to apply the internal root node.</param>
		/// <remarks>Calling this method will take the deserialized layout and apply it to the specified object.
		/// This is what causes a <see cref="DockSite"/> to take on the settings deserialized from an <see cref="XmlDockSiteLayout"/>.
		/// Nothing is applied if there is no root node.</remarks>
		/// <exception cref="T:System.ArgumentException">There were invalid objects or properties encountered while applying the
		/// internal root node to the specified object.</exception>
		public override void ApplyTo(DockSite obj)
		{
			// With no root node the site is left as it is, not cleared.
			if (base.RootNode == null)
				return;
			this.DeserializeLayout(obj, base.RootNode);
		}

		/// <summary>
		/// Creates a new <see cref="XmlDockSiteLayout"/> for a specified <see cref="DockSite"/>.
		/// </summary>
		/// <param name="obj">The object for which to create a root node.</param>
		/// <returns>An <see cref="XmlDockSiteLayout"/> that represents the specified <see cref="DockSite"/>.</returns>
		/// <remarks>This method creates the root node out of child visuals of the specified object.
		/// It is the equivalent of "serializing" the specified object, barring the traditional use
		/// of the <see cref="System.Xml.Serialization.XmlSerializer"/> class.</remarks>
		/// <exception cref="T:System.ArgumentNullException">The value in the <paramref name="obj" /> parameter cannot be null.</exception>
		public override XmlDockSiteLayout CreateRootNodeFor(DockSite obj)
		{
			return this.SerializeLayout(obj);
		}

		/// <summary>
		/// Gets an <see cref="System.Xml.Serialization.XmlSerializer"/> that corresponds to the object type.
		/// </summary>
		protected override global::System.Xml.Serialization.XmlSerializer GetXmlSerializer()
		{
			// Children are read and written through base types such as XmlObjectBase, so
			// XmlSerializer must be given every concrete node type up front. A new node type has
			// to be added here as well as to SerializeObject and DeserializeObject.
			System.Type[] extraTypes = new Type[]
			{
				typeof(XmlAutoHideHost),
				typeof(XmlAutoHideTabStrip),
				typeof(XmlRaftingHost),
				typeof(XmlSplitContainer),
				typeof(XmlStandardMdiHost),
				typeof(XmlTabbedMdiContainer),
				typeof(XmlTabbedMdiHost),
				typeof(XmlToolWindow),
				typeof(XmlToolWindowContainer),
				typeof(XmlToolWindowRef),
				typeof(XmlTrack),
				typeof(XmlWorkspace)
			};
			return new System.Xml.Serialization.XmlSerializer(typeof(XmlDockSiteLayout), extraTypes);
		}
	}
}
