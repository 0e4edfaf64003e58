using System.Xml.Serialization;

namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization
{
	/// <summary>
	/// Represents the serializable state of a <see cref="TabbedMdiContainer"/> instance.
	/// </summary>
	[XmlType("TabbedMdiContainer")]
	public class XmlTabbedMdiContainer : XmlDockingWindowContainer
	{
	}
}
