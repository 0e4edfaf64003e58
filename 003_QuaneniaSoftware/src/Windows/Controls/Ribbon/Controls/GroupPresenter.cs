using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {

	/// <summary>
	/// Represents the items host of the groups of a <see cref="Tab"/>; it picks the variant size of each group so that the groups fit in the width.
	/// </summary>
	public class GroupPresenter : ItemsControl {

		private bool isUpdatingVariants;

		static GroupPresenter() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(GroupPresenter), new FrameworkPropertyMetadata(typeof(GroupPresenter)));
			UIElement.FocusableProperty.OverrideMetadata(typeof(GroupPresenter), new FrameworkPropertyMetadata(false));
		}

		/// <summary>
		/// Returns whether the item is its own container.
		/// </summary>
		protected override bool IsItemItsOwnContainerOverride(object item) {
			return (item is Group);
		}

		/// <summary>
		/// Lays the groups out again after their items or variants changed.
		/// </summary>
		/// <param name="suspendUpdateLayout">Whether the layout is left for the next layout pass.</param>
		internal void UpdateClonesLayout(bool suspendUpdateLayout) {
			this.InvalidateMeasure();
			if (!suspendUpdateLayout)
				this.UpdateLayout();
		}

		private List<Group> GetGroups() {
			List<Group> groups = new List<Group>();
			for (int index = 0; index < this.Items.Count; index++) {
				Group group = this.ItemContainerGenerator.ContainerFromIndex(index) as Group;
				if ((group != null) && (group.Visibility != Visibility.Collapsed))
					groups.Add(group);
			}
			return groups;
		}

		private static List<VariantSize> GetAllowedSizes(Group group) {
			// Large first; then medium and small by default, or the group's variants in the order of their priority
			List<VariantSize> sizes = new List<VariantSize>();
			sizes.Add(VariantSize.Large);
			if (group.Variants.Count == 0) {
				sizes.Add(VariantSize.Medium);
				sizes.Add(VariantSize.Small);
			}
			else {
				List<int> priorities = new List<int>();
				foreach (GroupVariant variant in group.Variants)
					if (!priorities.Contains(variant.Priority))
						priorities.Add(variant.Priority);
				priorities.Sort();
				foreach (int priority in priorities) {
					VariantSize size = group.CalculateVariantForWidth(priority).Size;
					if (sizes[sizes.Count - 1] != size)
						sizes.Add(size);
				}
			}
			if (group.IsCollapsible && (!sizes.Contains(VariantSize.Collapsed)))
				sizes.Add(VariantSize.Collapsed);
			sizes.RemoveAll(size => size < group.MinimumVariantSize);
			return sizes;
		}

		/// <summary>
		/// Measures the groups, reducing the largest groups (right-most first) until they fit in the available width.
		/// </summary>
		protected override Size MeasureOverride(Size constraint) {
			if (this.isUpdatingVariants)
				return base.MeasureOverride(constraint);

			List<Group> groups = this.GetGroups();
			if (groups.Count == 0)
				return base.MeasureOverride(constraint);

			this.isUpdatingVariants = true;
			try {
				foreach (Group group in groups)
					group.MeasureVariants(group.Variants.Count == 0);

				// Start every group at its widest state
				int count = groups.Count;
				List<VariantSize>[] allowedSizes = new List<VariantSize>[count];
				int[] sizeIndexes = new int[count];
				int[] columnIndexes = new int[count];
				for (int index = 0; index < count; index++) {
					allowedSizes[index] = GroupPresenter.GetAllowedSizes(groups[index]);
					columnIndexes[index] = Math.Max(0, groups[index].CalculateVariantCount(VariantSize.Large) - 1);
				}

				while (true) {
					double width = 0;
					for (int index = 0; index < count; index++)
						width += groups[index].CalculateWidth(allowedSizes[index][sizeIndexes[index]], columnIndexes[index]);
					if (width <= constraint.Width)
						break;

					// Reduce the group of the largest size, the right-most one first; gallery columns go before the size
					int reduceIndex = -1;
					for (int index = count - 1; index >= 0; index--) {
						bool canReduce = (columnIndexes[index] > 0) || (sizeIndexes[index] < allowedSizes[index].Count - 1);
						if (!canReduce)
							continue;
						if ((reduceIndex < 0) || (allowedSizes[index][sizeIndexes[index]] > allowedSizes[reduceIndex][sizeIndexes[reduceIndex]]))
							reduceIndex = index;
					}
					if (reduceIndex < 0)
						break;
					if (columnIndexes[reduceIndex] > 0)
						columnIndexes[reduceIndex]--;
					else
						sizeIndexes[reduceIndex]++;
				}

				for (int index = 0; index < count; index++) {
					groups[index].OnGroupVariantChanged(allowedSizes[index][sizeIndexes[index]], columnIndexes[index], columnIndexes[index] == 0);
				}
			}
			finally {
				this.isUpdatingVariants = false;
			}

			return base.MeasureOverride(constraint);
		}

	}

}
