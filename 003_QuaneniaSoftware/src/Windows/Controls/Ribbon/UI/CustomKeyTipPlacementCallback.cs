using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.UI {
	/// <summary>
	/// Represents a method that places the key tip of an element.
	/// </summary>
	/// <param name="keyTipSize">The size of the key tip.</param>
	/// <param name="target">The element that the key tip belongs to.</param>
	/// <param name="point">The default position of the key tip's top-left corner, relative to <paramref name="target"/>.</param>
	/// <returns>The position of the key tip's top-left corner, relative to <paramref name="target"/>.</returns>
	public delegate Point CustomKeyTipPlacementCallback(Size keyTipSize, UIElement target, Point point);
}
