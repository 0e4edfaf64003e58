// Stand-in for the shared base library (not in the commit): an observable collection whose notifications can be deferred.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace QuaneniaSoftware.Windows {
	/// <summary>
	/// An <see cref="ObservableCollection{T}"/> whose change notifications can be deferred between
	/// <see cref="BeginUpdate"/> and <see cref="EndUpdate"/>.
	/// </summary>
	/// <typeparam name="T">The type of the items.</typeparam>
	public class DeferrableObservableCollection<T> : ObservableCollection<T> {
		private int updateCount;
		private bool changedDuringUpdate;

		/// <summary>
		/// Initializes a new instance of the <see cref="DeferrableObservableCollection{T}"/> class.
		/// </summary>
		public DeferrableObservableCollection() {
		}

		/// <summary>
		/// Adds the items to the end of the collection, one <c>Add</c> notification per item (or one <c>Reset</c>
		/// at the end of an update).
		/// </summary>
		/// <param name="items">The items to add.</param>
		public void AddRange(IEnumerable<T> items) {
			if (items == null)
				throw new ArgumentNullException("items");
			foreach (T item in items)
				this.Add(item);
		}

		/// <summary>
		/// Starts an update: change notifications are held back until the matching <see cref="EndUpdate"/>.
		/// </summary>
		public void BeginUpdate() {
			updateCount++;
		}

		/// <summary>
		/// Ends an update; the last one raises one <c>Reset</c> notification if the collection changed.
		/// </summary>
		public void EndUpdate() {
			if (updateCount == 0)
				return;
			if (--updateCount == 0 && changedDuringUpdate) {
				changedDuringUpdate = false;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Count"));
				this.OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
				this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
			}
		}

		/// <inheritdoc/>
		protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e) {
			if (updateCount > 0) {
				changedDuringUpdate = true;
				return;
			}
			base.OnCollectionChanged(e);
		}

		/// <inheritdoc/>
		protected override void OnPropertyChanged(PropertyChangedEventArgs e) {
			if (updateCount > 0)
				return;
			base.OnPropertyChanged(e);
		}
	}
}
