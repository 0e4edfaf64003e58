/*
 * Stores a tabbed MDI host as one optional Content element holding any XmlObjectBase subclass;
 * when Content is null, XmlSerializer writes no Content element.
 */
using System.Xml.Serialization;
using QuaneniaSoftware.Windows.Serialization;

namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization
{
	/// <summary>
	/// Represents the serializable state of a <see cref="TabbedMdiHost"/> instance.
	/// </summary>
	[XmlType("TabbedMdiHost")]
	public class XmlTabbedMdiHost : XmlObjectBase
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
