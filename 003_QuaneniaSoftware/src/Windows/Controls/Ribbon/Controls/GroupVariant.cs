using System.Collections;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {

	/// <summary>
	/// Represents a size variant of a <see cref="Group"/> with its priority.
	/// </summary>
	public class GroupVariant {

		/// <summary>
		/// Initializes a new instance of the <see cref="GroupVariant"/> class.
		/// </summary>
		public GroupVariant() {
			this.Size = VariantSize.Large;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GroupVariant"/> class.
		/// </summary>
		/// <param name="priority">The priority of the variant.</param>
		/// <param name="size">The size of the variant.</param>
		public GroupVariant(int priority, VariantSize size) {
			this.Priority = priority;
			this.Size = size;
		}

		/// <summary>
		/// Gets or sets the priority of the variant.
		/// </summary>
		public int Priority { get; set; }

		/// <summary>
		/// Gets or sets the size of the variant.
		/// </summary>
		public VariantSize Size { get; set; }

		/// <summary>
		/// Gets or sets the number of layout steps of the variant.
		/// </summary>
		internal int StepCount { get; set; }

		/// <summary>
		/// Compares <see cref="GroupVariant"/> objects by their priority.
		/// </summary>
		internal class GroupVariantComparer : IComparer {

			/// <summary>
			/// Compares two variants by their priority.
			/// </summary>
			public int Compare(object x, object y) {
				return ((GroupVariant)x).Priority.CompareTo(((GroupVariant)y).Priority);
			}

		}

	}

}
