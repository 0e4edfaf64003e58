using System.Windows.Input;

using QuaneniaSoftware.Products.Docking;
using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>Lists the commands available in the <b>Docking</b> product.</summary>
	public static class DockingCommands {

		// Fields
		private static RoutedUICommand activateNextDocument;
		private static RoutedUICommand activatePreviousDocument;
		private static RoutedUICommand activatePrimaryDocument;
		private static RoutedCommand activateWindow;
		private static RoutedUICommand closePrimaryDocument;
		private static RoutedCommand closeWindow;
		private static RoutedCommand destroyWindow;
		private static RoutedUICommand makeDockable;
		private static RoutedUICommand makeDocument;
		private static RoutedUICommand makeFloating;
		private static RoutedCommand moveToNewHorizontalContainer;
		private static RoutedCommand moveToNewVerticalContainer;
		private static RoutedCommand moveToNextContainer;
		private static RoutedCommand moveToPreviousContainer;
		private static RoutedCommand openDocumentsMenu;
		private static RoutedCommand openOptionsMenu;
		private static RoutedCommand openWindow;
		private static RoutedUICommand toggleWindowAutoHideState;

		/// <summary>Gets a command that can be used to activate the next document.</summary>
		/// <value>A command that can be used to activate the next document.</value>
		/// <remarks>
		/// This command requires <b>DockSite</b> as its owner.
		/// </remarks>
		public static RoutedUICommand ActivateNextDocument {
			get {
				if (null != activateNextDocument)
					return activateNextDocument;
				activateNextDocument = new RoutedUICommand(SR.GetString(SRName.UICommandActivateNextDocumentText), "ActivateNextDocument", typeof(DockSite));
				return activateNextDocument;
			}
		}

		/// <summary>Gets a command that can be used to activate the previous document.</summary>
		/// <value>A command that can be used to activate the previous document.</value>
		/// <remarks>
		/// This command requires <b>DockSite</b> as its owner.
		/// </remarks>
		public static RoutedUICommand ActivatePreviousDocument {
			get {
				if (null != activatePreviousDocument)
					return activatePreviousDocument;
				activatePreviousDocument = new RoutedUICommand(SR.GetString(SRName.UICommandActivatePreviousDocumentText), "ActivatePreviousDocument", typeof(DockSite));
				return activatePreviousDocument;
			}
		}

		/// <summary>Gets a command that can be used to activate the primary document.</summary>
		/// <value>A command that can be used to activate the primary document.</value>
		/// <remarks>
		/// This command requires <b>DockSite</b> as its owner.
		/// </remarks>
		public static RoutedUICommand ActivatePrimaryDocument {
			get {
				if (null != activatePrimaryDocument)
					return activatePrimaryDocument;
				activatePrimaryDocument = new RoutedUICommand(SR.GetString(SRName.UICommandActivatePrimaryDocumentText), "ActivatePrimaryDocument", typeof(DockSite));
				return activatePrimaryDocument;
			}
		}

		/// <summary>Gets a command that can be used to activate a dockable window.</summary>
		/// <value>A command that can be used to activate a dockable window.</value>
		/// <remarks>
		/// This command requires <b>DockSite</b> as its owner.
		/// </remarks>
		public static RoutedCommand ActivateWindow {
			get {
				if (null == activateWindow)
					activateWindow = new RoutedCommand("ActivateWindow", typeof(DockSite));
				return activateWindow;
			}
		}

		/// <summary>Gets a command that can be used to close the primary document.</summary>
		/// <value>A command that can be used to close the primary document.</value>
		/// <remarks>
		/// This command requires <b>DockSite</b> as its owner.
		/// </remarks>
		public static RoutedUICommand ClosePrimaryDocument {
			get {
				if (null != closePrimaryDocument)
					return closePrimaryDocument;
				closePrimaryDocument = new RoutedUICommand(SR.GetString(SRName.UICommandClosePrimaryDocumentText), "ClosePrimaryDocument", typeof(DockSite));
				return closePrimaryDocument;
			}
		}

		/// <summary>Gets a command that can be used to close a dockable window.</summary>
		/// <value>A command that can be used to close a dockable window.</value>
		/// <remarks>
		/// This command requires <b>DockSite</b> as its owner.
		/// </remarks>
		public static RoutedCommand CloseWindow {
			get {
				if (null != closeWindow)
					return closeWindow;
				closeWindow = new RoutedUICommand(SR.GetString(SRName.UICommandCloseWindowText), "CloseWindow", typeof(DockSite));
				return closeWindow;
			}
		}

		/// <summary>Gets a command that can be used to destroy a dockable window.</summary>
		/// <value>A command that can be used to destroy a dockable window.</value>
		/// <remarks>
		/// This command requires <b>DockSite</b> as its owner.
		/// </remarks>
		public static RoutedCommand DestroyWindow {
			get {
				if (null == destroyWindow)
					destroyWindow = new RoutedCommand("DestroyWindow", typeof(DockSite));
				return destroyWindow;
			}
		}

		/// <summary>Gets a command that can be used to toggle a dockable window between tabbed and auto-Hide states.</summary>
		/// <value>A command that can be used to toggle a dockable window between tabbed and auto-Hide states.</value>
		/// <remarks>
		/// This command requires <b>DockSite</b> as its owner.
		/// </remarks>
		public static RoutedUICommand ToggleWindowAutoHideState {
			get {
				if (null != toggleWindowAutoHideState)
					return toggleWindowAutoHideState;
				toggleWindowAutoHideState = new RoutedUICommand(SR.GetString(SRName.UICommandToggleWindowAutoHideStateText), "ToggleWindowAutoHideState", typeof(DockSite));
				return toggleWindowAutoHideState;
			}
		}

		/// <summary>Gets a command that can be used to toggle the setting of a dockable window's document state.</summary>
		/// <value>A command that can be used to toggle the setting of a dockable window's document state.</value>
		/// <remarks>
		/// This command requires <b>DockSite</b> as its owner.
		/// </remarks>
		public static RoutedUICommand MakeDockable {
			get {
				if (null != makeDockable)
					return makeDockable;
				makeDockable = new RoutedUICommand(SR.GetString(SRName.UICommandMakeDockableWindowText), "MakeDockable", typeof(DockSite));
				return makeDockable;
			}
		}

		/// <summary>Gets a command that can be used to toggle the setting of a dockable window's document state.</summary>
		/// <value>A command that can be used to toggle the setting of a dockable window's document state.</value>
		/// <remarks>
		/// This command requires <b>DockSite</b> as its owner.
		/// </remarks>
		public static RoutedUICommand MakeDocument {
			get {
				if (null != makeDocument)
					return makeDocument;
				makeDocument = new RoutedUICommand(SR.GetString(SRName.UICommandMakeDocumentWindowText), "MakeDocument", typeof(DockSite));
				return makeDocument;
			}
		}

		/// <summary>Gets a command that can be used to toggle a dockable window between docked and floating states.</summary>
		/// <value>A command that can be used to toggle a dockable window between docked and floating states.</value>
		/// <remarks>
		/// This command requires <b>DockSite</b> as its owner.
		/// </remarks>
		public static RoutedUICommand MakeFloating {
			get {
				if (null != makeFloating)
					return makeFloating;
				makeFloating = new RoutedUICommand(SR.GetString(SRName.UICommandMakeFloatingWindowText), "MakeFloating", typeof(DockSite));
				return makeFloating;
			}
		}

		/// <summary>Gets a command that can be used to move a dockable window to a new horizontal container.</summary>
		/// <value>A command that can be used to move a dockable window to a new horizontal container.</value>
		/// <remarks>
		/// This command requires <b>DockSite</b> as its owner.
		/// </remarks>
		public static RoutedCommand MoveToNewHorizontalContainer {
			get {
				if (null != moveToNewHorizontalContainer)
					return moveToNewHorizontalContainer;
				moveToNewHorizontalContainer = new RoutedUICommand(SR.GetString(SRName.UICommandMoveToNewHorizontalContainerText), "MoveToNewHorizontalContainer", typeof(DockSite));
				return moveToNewHorizontalContainer;
			}
		}

		/// <summary>Gets a command that can be used to move a dockable window to a new vertical container.</summary>
		/// <value>A command that can be used to move a dockable window to a new vertical container.</value>
		/// <remarks>
		/// This command requires <b>DockSite</b> as its owner.
		/// </remarks>
		public static RoutedCommand MoveToNewVerticalContainer {
			get {
				if (null != moveToNewVerticalContainer)
					return moveToNewVerticalContainer;
				moveToNewVerticalContainer = new RoutedUICommand(SR.GetString(SRName.UICommandMoveToNewVerticalContainerText), "MoveToNewVerticalContainer", typeof(DockSite));
				return moveToNewVerticalContainer;
			}
		}

		/// <summary>Gets a command that can be used to move a dockable window to the next container.</summary>
		/// <value>A command that can be used to move a dockable window to the next container.</value>
		/// <remarks>
		/// This command requires <b>DockSite</b> as its owner.
		/// </remarks>
		public static RoutedCommand MoveToNextContainer {
			get {
				if (null != moveToNextContainer)
					return moveToNextContainer;
				moveToNextContainer = new RoutedUICommand(SR.GetString(SRName.UICommandMoveToNextContainerText), "MoveToNextContainer", typeof(DockSite));
				return moveToNextContainer;
			}
		}

		/// <summary>Gets a command that can be used to move a dockable window to the previous container.</summary>
		/// <value>A command that can be used to move a dockable window to the previous container.</value>
		/// <remarks>
		/// This command requires <b>DockSite</b> as its owner.
		/// </remarks>
		public static RoutedCommand MoveToPreviousContainer {
			get {
				if (null != moveToPreviousContainer)
					return moveToPreviousContainer;
				moveToPreviousContainer = new RoutedUICommand(SR.GetString(SRName.UICommandMoveToPreviousContainerText), "MoveToPreviousContainer", typeof(DockSite));
				return moveToPreviousContainer;
			}
		}

		/// <summary>Gets a command that can be used to open the documents menu.</summary>
		/// <value>A command that can be used to open the documents menu.</value>
		/// <remarks>
		/// This command requires <b>DockSite</b> as its owner.
		/// </remarks>
		public static RoutedCommand OpenDocumentsMenu {
			get {
				if (null != openDocumentsMenu)
					return openDocumentsMenu;
				openDocumentsMenu = new RoutedUICommand(SR.GetString(SRName.UICommandOpenDocumentsMenuText), "OpenDocumentsMenu", typeof(DockSite));
				return openDocumentsMenu;
			}
		}

		/// <summary>Gets a command that can be used to open the options menu.</summary>
		/// <value>A command that can be used to open the options menu.</value>
		/// <remarks>
		/// This command requires <b>DockSite</b> as its owner.
		/// </remarks>
		public static RoutedCommand OpenOptionsMenu {
			get {
				if (null != openOptionsMenu)
					return openOptionsMenu;
				openOptionsMenu = new RoutedUICommand(SR.GetString(SRName.UICommandOpenOptionsMenuText), "OpenOptionsMenu", typeof(DockSite));
				return openOptionsMenu;
			}
		}

		/// <summary>Gets a command that can be used to open a dockable window.</summary>
		/// <value>A command that can be used to open a dockable window.</value>
		/// <remarks>
		/// This command requires <b>DockSite</b> as its owner.
		/// </remarks>
		public static RoutedCommand OpenWindow {
			get {
				if (null != openWindow)
					return openWindow;
				openWindow = new RoutedUICommand(SR.GetString(SRName.UICommandOpenWindowText), "OpenWindow", typeof(DockSite));
				return openWindow;
			}
		}
	}
}
