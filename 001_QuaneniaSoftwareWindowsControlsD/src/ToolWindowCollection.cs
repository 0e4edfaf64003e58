namespace QuaneniaSoftware.Windows.Controls.Docking {

	using System.Collections.ObjectModel;
	using QuaneniaSoftware;

	/// <summary>
	/// Represents a collection of <see cref="ToolWindow"/> instances.
	/// </summary>
	public class ToolWindowCollection : DockingWindowBaseCollection<ToolWindow> {

		/// <summary>
		/// Initializes a new instance of the <see cref="ToolWindowCollection"/> class.
		/// </summary>
		public ToolWindowCollection() {
		}

	}

	/// <summary>
	/// Represents an indexable and enumerable read-only collection of <see cref="ToolWindow"/> instances.
	/// </summary>
	public class ReadOnlyToolWindowCollection : ReadOnlyDockingWindowBaseCollection<ToolWindow> {

		/// <summary>
		/// Initializes a new instance of the <see cref="ReadOnlyToolWindowCollection"/> class.
		/// </summary>
		/// <param name="list">A list of <see cref="ToolWindow"/> instances that should be contained in the instance.</param>
		public ReadOnlyToolWindowCollection(ObservableCollection<ToolWindow> list) : base(list) {
		}

	}

}
