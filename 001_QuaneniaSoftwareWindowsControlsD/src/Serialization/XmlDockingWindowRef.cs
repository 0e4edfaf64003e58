/*
 * Stores a reference to a docking window by its Name attribute plus the inherited UniqueId; a null
 * Name writes no attribute.
 */
using System.Xml.Serialization;

namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization
{
	/// <summary>
	/// Represents the serializable state of a <see cref="DockingWindowRef"/> instance.
	/// </summary>
	public abstract class XmlDockingWindowRef : XmlDockingObject
	{
		private string name;

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		[XmlAttribute]
		public string Name
		{
			get { return name; }
			set { name = value; }
		}
	}
}
