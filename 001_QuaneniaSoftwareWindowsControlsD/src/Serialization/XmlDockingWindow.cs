/*
 * Adds three attributes to the sized state of a docking window: whether it is open, its name and
 * its title. Absent attributes leave IsOpen false and the strings null. A null string writes no
 * attribute.
 */
using System.Xml.Serialization;

namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization
{
	/// <summary>
	/// Represents the serializable state of a <see cref="DockingWindow"/> instance.
	/// </summary>
	public abstract class XmlDockingWindow : XmlSizedDockingObject
	{
		private bool isOpen;
		private string name;
		private string title;

		/// <summary>
		/// Gets or sets a value indicating whether the window is open.
		/// </summary>
		/// <value>true if the window is open; otherwise, false.</value>
		[XmlAttribute]
		public bool IsOpen
		{
			get { return isOpen; }
			set { isOpen = value; }
		}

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

		/// <summary>
		/// Gets or sets the title.
		/// </summary>
		/// <value>The title.</value>
		[XmlAttribute]
		public string Title
		{
			get { return title; }
			set { title = value; }
		}
	}
}
