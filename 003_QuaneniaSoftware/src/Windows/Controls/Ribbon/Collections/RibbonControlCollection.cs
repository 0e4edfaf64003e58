using System.Collections.ObjectModel;
using System.Windows;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Collections {

	/// <summary>
	/// Represents a collection of ribbon controls that are logical children of their owner.
	/// </summary>
	/// <typeparam name="T">The type of the controls.</typeparam>
	public class RibbonControlCollection<T> : ObservableCollection<T> where T : DependencyObject {

		private readonly DependencyObject owner;
		private readonly ControlContext context;

		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonControlCollection{T}"/> class.
		/// </summary>
		/// <param name="owner">The control that owns the collection.</param>
		/// <param name="context">The context given to the items of the collection.</param>
		public RibbonControlCollection(DependencyObject owner, ControlContext context) {
			this.owner = owner;
			this.context = context;
		}

		/// <summary>
		/// Removes all items from the collection.
		/// </summary>
		protected override void ClearItems() {
			foreach (T item in this)
				this.OnItemRemoved(item);
			base.ClearItems();
		}

		/// <summary>
		/// Inserts an item into the collection at the specified index.
		/// </summary>
		protected override void InsertItem(int index, T item) {
			base.InsertItem(index, item);
			this.OnItemAdded(item);
		}

		/// <summary>
		/// Removes the item at the specified index of the collection.
		/// </summary>
		protected override void RemoveItem(int index) {
			this.OnItemRemoved(this[index]);
			base.RemoveItem(index);
		}

		/// <summary>
		/// Replaces the item at the specified index.
		/// </summary>
		protected override void SetItem(int index, T item) {
			this.OnItemRemoved(this[index]);
			base.SetItem(index, item);
			this.OnItemAdded(item);
		}

		private void OnItemAdded(T item) {
			IVariantControl variantControl = item as IVariantControl;
			if (variantControl != null)
				variantControl.Context = this.context;
			ControlBase ownerControl = this.owner as ControlBase;
			if (ownerControl != null)
				ownerControl.AddLogicalChildInternal(item);
		}

		private void OnItemRemoved(T item) {
			ControlBase ownerControl = this.owner as ControlBase;
			if (ownerControl != null)
				ownerControl.RemoveLogicalChildInternal(item);
		}

	}

}
