/*
 * Stores a split pane: its sizes, its orientation, and its children as repeated UIElement elements
 * whose order in the XML is the order of the list.
 */
using System.Windows.Controls;
using System.Xml.Serialization;

namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization
{
	/// <summary>
	/// Represents the serializable state of a <see cref="SplitContainer"/> instance.
	/// </summary>
	[XmlType("SplitContainer")]
	public class XmlSplitContainer : XmlSizedDockingObject
	{
		private readonly XmlDockingObjectCollection children = new XmlDockingObjectCollection();
		/// <summary>
		/// Horizontal, the enum's zero value, stays when the Orientation attribute is absent.
		/// </summary>
		private Orientation orientation;

		/// <summary>
		/// Gets a collection of child elements.
		/// </summary>
		/// <value>A collection of child elements.</value>
		[XmlElement("UIElement")]
		public XmlDockingObjectCollection Children
		{
			get { return children; }
		}

		/// <summary>
		/// Gets or sets the orientation.
		/// </summary>
		/// <value>The orientation.</value>
		[XmlAttribute]
		public Orientation Orientation
		{
			get { return orientation; }
			set { orientation = value; }
		}
	}
}
