namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Represents an element to which docking windows can be docked.
	/// </summary>
	public interface IDockTarget {

		/// <summary>
		/// Gets the <see cref="DockSite"/> that owns the target.
		/// </summary>
		/// <value>The <see cref="DockSite"/> that owns the target.</value>
		DockSite DockSite { get; }

	}

}
