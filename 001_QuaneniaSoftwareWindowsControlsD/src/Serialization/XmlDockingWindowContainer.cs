/*
 * Adds a child list to the sized docking state; each child is written as a repeated UIElement
 * element with no wrapping element.
 */
using System.Xml.Serialization;

namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization
{
	/// <summary>
	/// Represents the serializable state of a <see cref="DockingWindowContainer"/> instance.
	/// </summary>
	public abstract class XmlDockingWindowContainer : XmlSizedDockingObject
	{
		/// <summary>
		/// Created once because XmlSerializer fills a get-only collection by adding to this
		/// existing instance.
		/// </summary>
		private readonly XmlDockingObjectCollection children = new XmlDockingObjectCollection();

		/// <summary>
		/// Gets a collection of child elements.
		/// </summary>
		/// <value>A collection of child elements.</value>
		[XmlElement("UIElement")]
		public XmlDockingObjectCollection Children
		{
			get { return children; }
		}
	}
}
