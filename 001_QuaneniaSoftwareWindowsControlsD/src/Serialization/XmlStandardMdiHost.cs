/*
 * Stores a standard MDI host as a flat list of child docking objects, written as repeated
 * UIElement elements, the same shape that docking window containers use.
 */
using QuaneniaSoftware.Windows.Serialization;
using System.Xml.Serialization;

namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization
{
	/// <summary>
	/// Represents the serializable state of a <see cref="StandardMdiHost"/> instance.
	/// </summary>
	[XmlType("StandardMdiHost")]
	public class XmlStandardMdiHost : XmlObjectBase
	{
		/// <summary>
		/// Get-only; XmlSerializer fills it in place.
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
