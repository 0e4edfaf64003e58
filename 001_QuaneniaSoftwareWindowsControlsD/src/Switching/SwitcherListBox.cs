using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls.Primitives;

using QuaneniaSoftware.Windows.Input;

namespace QuaneniaSoftware.Windows.Controls.Docking.Switching {

	/// <summary>Implements a list box used for keyboard and mouse switching.</summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SwitcherListBox : ListBox {

		/// <summary>Occurs when the <see cref="ListBox.SelectedIndex"/> property changes.</summary>
		/// <param name="e">A <see cref="SelectionChangedEventArgs"/> that contains the event data.</param>
		protected override void OnSelectionChanged(SelectionChangedEventArgs e) {
			base.OnSelectionChanged(e);
			Invalidate();
			this.EnsureSelectionVisibility();

			if (this.SelectedIndex == -1) return;

			var listBoxItem = this.ItemContainerGenerator.ContainerFromIndex(this.SelectedIndex) as ListBoxItem;

			if (listBoxItem == null) return;
			if (!listBoxItem.Focusable) return;

			this.UpdateLayout(); // Ensures the item is generated prior to focus, B101860

			listBoxItem.Focus();
		}

		/// <summary>
		/// Responds to the KeyDown event.
		/// </summary>
		/// <param name="e">
		/// Event data for the event.
		/// </param>
		protected override void OnKeyDown(KeyEventArgs e) {
		}

		/// <summary>Selects the first item.</summary>
		/// <returns>A value indicating if the first item was selected.</returns>
		public bool SelectFirst() {
			return this.SelectIndex(0);
		}

		/// <summary>Selects the item at the specified index.</summary>
		/// <param name="index">The index of the item to select.</param>
		/// <returns>A value indicating if the item was selected.</returns>
		public bool SelectIndex(int index) {
			if ((index >= 0) && (index < this.Items.Count)) {
				if (this.IsKeyboardFocusWithin) this.Focus();
				this.SelectedIndex = index;
				return true;
			}
			return false;
		}

		/// <summary>Selects the last item.</summary>
		/// <returns>A value indicating if the last item was selected.</returns>
		public bool SelectLast() {
			return this.SelectIndex(this.Items.Count - 1);
		}

		/// <summary>Selects the next item.</summary>
		/// <returns>A value indicating if the next item was selected.</returns>
		public bool SelectNext() {
			return this.SelectIndex(this.SelectedIndex + 1);
		}

		/// <summary>Selects the previous item.</summary>
		/// <returns>A value indicating if the previous item was selected.</returns>
		public bool SelectPrevious() {
			return this.SelectIndex(this.SelectedIndex - 1);
		}

		/// <summary>
		/// Ensures that the selected item is visible.
		/// </summary>
		internal virtual void EnsureSelectionVisibility() {
		}

		/// <summary>
		/// Invalidates the list box.
		/// </summary>
		internal virtual void Invalidate() {
		}

		/// <summary>
		/// Performed when the <see cref="ItemsControl.Items"/> property has changed.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e) {
			base.OnItemsChanged(e);
			this.Invalidate();
		}

		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static SwitcherListBox() {
			IsTabStopProperty.OverrideMetadata(typeof(SwitcherListBox), new FrameworkPropertyMetadata(false));
			DefaultStyleKeyProperty.OverrideMetadata(typeof(SwitcherListBox), new FrameworkPropertyMetadata(typeof(SwitcherListBox)));

			Selector.SelectedItemProperty.OverrideMetadata(typeof(SwitcherListBox), new FrameworkPropertyMetadata(null, null, delegate(DependencyObject o, object value) {
				return value;
			}));
		}
	}
}
