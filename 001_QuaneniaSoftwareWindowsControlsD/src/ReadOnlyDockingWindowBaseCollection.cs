using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// Represents a read-only collection of <see cref="DockingWindow"/> items that can be accessed by index or by name.
	/// </summary>
	public class ReadOnlyDockingWindowBaseCollection<T> : ReadOnlyObservableCollection<T> where T: DockingWindow {

		/// <summary>
		/// Initializes a new instance of the <b>ReadOnlyDockingWindowBaseCollection</b> class.
		/// </summary>
		/// <param name="list">The wrapped <see cref="ObservableCollection{T}"/>.</param>
		public ReadOnlyDockingWindowBaseCollection(ObservableCollection<T> list)
			: base(list)
		{
		}

		/// <summary>
		/// Gets the dockable window with the specified name.
		/// </summary>
		/// <value>The name of the window to get.</value>
		public T this[string name] {
			get {
				int index = IndexOf(name);
				if (index != -1) return this[index];
				return default(T);
			}
		}

		/// <summary>
		/// Gets the dockable window with the specified unique identifier.
		/// </summary>
		/// <value>The unique identifier of the window to get.</value>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers")]
		public T this[Guid uniqueId] {
			get {
				int index = IndexOf(uniqueId);
				if (index != -1) return this[index];
				return default(T);
			}
		}

		/// <summary>
		/// Returns a value indicating whether the collection contains a <see cref="DockingWindow"/> item with the specified name.
		/// </summary>
		/// <param name="name">The name to check for.</param>
		/// <returns>
		/// <see langword="true"/> if the <see cref="ReadOnlyDockingWindowBaseCollection{T}"/> contains a <see cref="DockingWindow"/> item with the specified name; otherwise, <see langword="false"/>.
		/// </returns>
		public bool Contains(string name) {
			return (this.IndexOf(name) != -1);
		}

		/// <summary>
		/// Returns a value indicating whether the collection contains a <see cref="DockingWindow"/> item with the specified unique identifier.
		/// </summary>
		/// <param name="uniqueId">The unique identifier to check for.</param>
		/// <returns>
		/// <see langword="true"/> if the <see cref="ReadOnlyDockingWindowBaseCollection{T}"/> contains a <see cref="DockingWindow"/> item with the specified unique identifier; otherwise, <see langword="false"/>.
		/// </returns>
		public bool Contains(Guid uniqueId) {
			return (this.IndexOf(uniqueId) != -1);
		}

		/// <summary>
		/// Returns the index of the <see cref="DockingWindow"/> item with the specified name from within the collection.
		/// </summary>
		/// <param name="name">The name of the object to locate.</param>
		/// <returns>
		/// The index of the specified <see cref="DockingWindow"/> item with the specified name from within the <see cref="ReadOnlyDockingWindowBaseCollection{T}"/>, if found; otherwise, -1.
		/// </returns>
		public int IndexOf(string name) {
			int index = 0;
			foreach (T dockingWindow in this) {
				if (dockingWindow.Name == name)
					return index;

				index++;
			}
			return -1;
		}

		/// <summary>
		/// Returns the index of the <see cref="DockingWindow"/> item with the specified unique identifier from within the collection.
		/// </summary>
		/// <param name="uniqueId">The unique identifier of the object to locate.</param>
		/// <returns>
		/// The index of the specified <see cref="DockingWindow"/> item with the specified unique identifier from within the <see cref="ReadOnlyDockingWindowBaseCollection{T}"/>, if found; otherwise, -1.
		/// </returns>
		public int IndexOf(Guid uniqueId) {
			int index = 0;
			foreach (T dockingWindow in this) {
				if (dockingWindow.UniqueId == uniqueId)
					return index;

				index++;
			}
			return -1;
		}

		/// <summary>
		/// Returns a copy of the collection as an array.
		/// </summary>
		/// <returns>An array copy of the collection.</returns>
		public T[] ToArray() {
			T[] array = new T[this.Count];
			this.CopyTo(array, 0);
			return array;
		}

		/// <summary>
		/// Returns a copy of the collection as an array sorted by last focused <see cref="DateTime"/>.
		/// </summary>
		/// <param name="sortByLastFocusedDateTime">if set to <see langword="true"/>, sorts by last focused <see cref="DateTime"/>.</param>
		/// <returns>An array copy of the collection.</returns>
		/// <remarks>Setting <paramref name="sortByLastFocusedDateTime"/> to <see langword="true"/> is primarily useful for displaying the list of open windows to the user in a way that is relative to how the application's interface has recently been utilized.</remarks>
		public T[] ToArray(bool sortByLastFocusedDateTime) {
			T[] array = new T[this.Count];
			this.CopyTo(array, 0);
			if (sortByLastFocusedDateTime) Array.Sort(array, new DockingWindow.LastFocusedDateTimeComparer(array));
			return array;
		}
	}

	/// <summary>
	/// Represents a collection of <see cref="ToolWindowContainer"/> objects.
	/// </summary>
	public class ToolWindowContainerCollection : DeferrableObservableCollection<ToolWindowContainer> {

		/// <summary>
		/// Initializes a new instance of the <b>ToolWindowContainerCollection</b> class.
		/// </summary>
		public ToolWindowContainerCollection() {
		}
	}
}
