using QuaneniaSoftware.Windows.Controls.Docking;

/// <summary>
/// Represents a host of document windows (multiple document interface).
/// </summary>
internal interface IMdiHost {

	/// <summary>
	/// Activates the specified document window.
	/// </summary>
	/// <param name="window">The window to activate.</param>
	/// <param name="focus">Whether the window should be focused.</param>
	/// <returns><c>true</c> if the window was activated; otherwise, <c>false</c>.</returns>
	bool Activate(DockingWindow window, bool focus);

	/// <summary>
	/// Removes the specified document window from the host.
	/// </summary>
	/// <param name="window">The window to remove.</param>
	/// <returns><c>true</c> if the window was removed; otherwise, <c>false</c>.</returns>
	bool Remove(DockingWindow window);

	/// <summary>
	/// Gets the containers of document windows within the host.
	/// </summary>
	/// <value>The containers of document windows within the host.</value>
	IMdiContainer[] Containers { get; }

	/// <summary>
	/// Gets a value indicating whether the host has any containers.
	/// </summary>
	/// <value><c>true</c> if the host has any containers; otherwise, <c>false</c>.</value>
	bool HasContainers { get; }

	/// <summary>
	/// Opens the specified document window in the host.
	/// </summary>
	/// <param name="window">The window to open.</param>
	void Open(DockingWindow window);

	/// <summary>
	/// Selects the document window that follows the specified window, before the latter is closed.
	/// </summary>
	/// <param name="window">The window that is about to be closed.</param>
	void SelectNextDocument(DockingWindow window);

}
