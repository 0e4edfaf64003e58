using System.Xml.Serialization;

namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization
{
	/// <summary>
	/// Represents the serializable state of a <see cref="Track"/> instance.
	/// </summary>
	[XmlType("Track")]
	public class XmlTrack : XmlDockingObject
	{
	}
}
