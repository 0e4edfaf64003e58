namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Marks an element that takes part in the docking layout: a docking window, a container of them, a placeholder or the workspace.
	/// </summary>
	internal interface DockingWindowItem {
	}

}
