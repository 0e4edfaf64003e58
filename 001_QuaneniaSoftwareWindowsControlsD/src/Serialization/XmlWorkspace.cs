/*
 * Stores the workspace: the five sizes from the sized base class plus one Content element holding
 * any XmlObjectBase subclass, which is left out of the XML when null.
 */
using System.Xml.Serialization;
using QuaneniaSoftware.Windows.Serialization;

namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization
{
	/// <summary>
	/// Represents the serializable state of a <see cref="Workspace"/> instance.
	/// </summary>
	[XmlType("Workspace")]
	public class XmlWorkspace : XmlSizedDockingObject
	{
		private XmlObjectBase content;

		/// <summary>
		/// Gets or sets the content.
		/// </summary>
		/// <value>The content.</value>
		[XmlElement("Content")]
		public XmlObjectBase Content
		{
			get { return content; }
			set { content = value; }
		}
	}
}
