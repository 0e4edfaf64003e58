using System.Xml.Serialization;

namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization
{
	/// <summary>
	/// Represents a collection of XmlToolWindowRef items.
	/// </summary>
	public class XmlToolWindowRefCollection : DeferrableObservableCollection<XmlToolWindowRef>
	{
	}

	/// <summary>
	/// Represents the serializable state of a <see cref="ToolWindowRef"/> instance.
	/// </summary>
	[XmlType("ToolWindowRef")]
	public class XmlToolWindowRef : XmlDockingWindowRef
	{
	}
}
