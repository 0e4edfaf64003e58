using System.Xml.Serialization;

namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization
{
	/// <summary>
	/// Represents a collection of XmlToolWindowContainer items.
	/// </summary>
	public class XmlToolWindowContainerCollection : DeferrableObservableCollection<XmlToolWindowContainer>
	{
	}

	/// <summary>
	/// Represents the serializable state of a <see cref="ToolWindowContainer"/> instance.
	/// </summary>
	[XmlType("ToolWindowContainer")]
	public class XmlToolWindowContainer : XmlDockingWindowContainer
	{
	}
}
