using QuaneniaSoftware.Windows.Serialization;

namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization
{
	/// <summary>
	/// Represents a collection of XmlObjectBase items.
	/// </summary>
	public class XmlDockingObjectCollection : DeferrableObservableCollection<XmlObjectBase>
	{
	}
}
