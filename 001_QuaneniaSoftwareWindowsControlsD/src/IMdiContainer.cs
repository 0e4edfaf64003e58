namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Represents a container of document windows within an MDI host.
	/// </summary>
	internal interface IMdiContainer {

		/// <summary>
		/// Gets the docking windows within the container.
		/// </summary>
		/// <value>The docking windows within the container.</value>
		DockingWindow[] Windows { get; }

		/// <summary>
		/// Gets a value indicating whether the container holds any docking windows.
		/// </summary>
		/// <value><c>true</c> if the container holds any docking windows; otherwise, <c>false</c>.</value>
		bool HasWindows { get; }

	}

}
