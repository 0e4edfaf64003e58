namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Specifies the direction in which an element is docked relative to a target.
	/// </summary>
	public enum Direction {

		/// <summary>No direction; the element is not docked to the target.</summary>
		None,

		/// <summary>The left side of the target.</summary>
		Left,

		/// <summary>The top side of the target.</summary>
		Top,

		/// <summary>The right side of the target.</summary>
		Right,

		/// <summary>The bottom side of the target.</summary>
		Bottom,

		/// <summary>Inside the target, as one of its items.</summary>
		Content,

	}

}
