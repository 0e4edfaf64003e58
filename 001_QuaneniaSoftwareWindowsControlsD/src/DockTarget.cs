using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Represents the result of a dock hit test: the element to dock to and the direction relative to it.
	/// </summary>
	internal class DockTarget {

		private UIElement element;
		private Direction direction;

		/// <summary>
		/// A target that docks nowhere.
		/// </summary>
		public static readonly DockTarget Empty = new DockTarget(null, Direction.None);

		/// <summary>
		/// Initializes a new instance of the <see cref="DockTarget"/> class.
		/// </summary>
		/// <param name="element">The element to dock to.</param>
		/// <param name="direction">The direction relative to <paramref name="element"/>.</param>
		public DockTarget(UIElement element, Direction direction) {
			this.element = element;
			this.direction = direction;
		}

		/// <summary>
		/// Returns the direction relative to the target element.
		/// </summary>
		/// <returns>The direction relative to the target element.</returns>
		public Direction GetDirection() {
			return this.direction;
		}

		/// <summary>
		/// Returns the target element.
		/// </summary>
		/// <returns>The target element.</returns>
		public UIElement GetElement() {
			return this.element;
		}

		/// <summary>
		/// Returns the target element, to be used as an <see cref="IDockTarget"/>.
		/// </summary>
		/// <returns>The target element.</returns>
		public object GetTarget() {
			return this.element;
		}

	}

}
