// Stand-in for the shared base library (not in the commit): visual/logical tree search helpers.
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace QuaneniaSoftware.Windows.Media {
	/// <summary>
	/// Provides helper methods for walking the visual tree.
	/// </summary>
	public static class VisualTreeHelperExtended {

		/// <summary>
		/// Returns the parent of an object: its visual parent for a visual, else its logical parent.
		/// </summary>
		private static DependencyObject GetParent(DependencyObject obj) {
			if (IsVisual(obj)) {
				DependencyObject parent = VisualTreeHelper.GetParent(obj);
				if (parent != null)
					return parent;
			}
			return LogicalTreeHelper.GetParent(obj);
		}

		/// <summary>
		/// Returns the nearest ancestor (excluding the object itself) that is of the specified type.
		/// </summary>
		/// <param name="obj">The object to start from.</param>
		/// <param name="ancestorType">The type of ancestor to find.</param>
		/// <returns>The ancestor found, or null.</returns>
		public static DependencyObject GetAncestor(DependencyObject obj, Type ancestorType) {
			if (obj == null)
				return null;
			return GetCurrentOrAncestor(GetParent(obj), ancestorType);
		}

		/// <summary>
		/// Returns the object itself, if it is of the specified type, else its nearest ancestor of that type.
		/// </summary>
		/// <param name="obj">The object to start from.</param>
		/// <param name="ancestorType">The type of ancestor to find.</param>
		/// <returns>The object or ancestor found, or null.</returns>
		public static DependencyObject GetCurrentOrAncestor(DependencyObject obj, Type ancestorType) {
			while (obj != null) {
				if (ancestorType.IsInstanceOfType(obj))
					return obj;
				obj = GetParent(obj);
			}
			return null;
		}

		/// <summary>
		/// Returns the first visual descendant (depth first) that is of the specified type.
		/// </summary>
		/// <param name="obj">The object whose descendants are searched.</param>
		/// <param name="descendantType">The type of descendant to find.</param>
		/// <returns>The descendant found, or null.</returns>
		public static DependencyObject GetFirstDescendant(DependencyObject obj, Type descendantType) {
			if (!IsVisual(obj))
				return null;
			int count = VisualTreeHelper.GetChildrenCount(obj);
			for (int index = 0; index < count; index++) {
				DependencyObject child = VisualTreeHelper.GetChild(obj, index);
				if (descendantType.IsInstanceOfType(child))
					return child;
				DependencyObject descendant = GetFirstDescendant(child, descendantType);
				if (descendant != null)
					return descendant;
			}
			return null;
		}

		/// <summary>
		/// Returns the topmost visual of the tree holding the object (for popup content, the popup's root).
		/// </summary>
		/// <param name="obj">The object to start from.</param>
		/// <returns>The root visual (a non-visual object is first walked up its logical tree).</returns>
		public static DependencyObject GetRoot(DependencyObject obj) {
			if (obj == null)
				return null;
			while (true) {
				DependencyObject parent = IsVisual(obj) ? VisualTreeHelper.GetParent(obj) : LogicalTreeHelper.GetParent(obj);
				if (parent == null)
					return obj;
				obj = parent;
			}
		}

		/// <summary>
		/// Returns whether the mouse position of the event lies over the visible element.
		/// </summary>
		/// <param name="obj">The element to test; a non-<see cref="UIElement"/> is never under the mouse.</param>
		/// <param name="e">The mouse event data that gives the position.</param>
		/// <returns>true if the mouse is over the element; otherwise false.</returns>
		public static bool IsMouseOver(DependencyObject obj, MouseEventArgs e) {
			UIElement element = obj as UIElement;
			if (element == null || e == null || !element.IsVisible)
				return false;
			return new Rect(element.RenderSize).Contains(e.GetPosition(element));
		}

		/// <summary>
		/// Returns whether the object is a <see cref="Visual"/> or a <see cref="Visual3D"/>.
		/// </summary>
		/// <param name="obj">The object to test.</param>
		/// <returns>true if the object is part of a visual tree type; otherwise false.</returns>
		public static bool IsVisual(DependencyObject obj) {
			return (obj is Visual) || (obj is Visual3D);
		}
	}
}
