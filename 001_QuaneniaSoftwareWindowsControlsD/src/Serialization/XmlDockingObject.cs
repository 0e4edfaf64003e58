/*
 * Holds the GUID that every serialized docking element carries; XmlSerializer writes it as a
 * UniqueId attribute on the XML element of whichever subclass is saved.
 */
using System;
using System.Xml.Serialization;
using QuaneniaSoftware.Windows.Serialization;

namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization
{
	/// <summary>
	/// Represents the serializable state of a <see cref="DockingObject"/> instance.
	/// </summary>
	public abstract class XmlDockingObject : XmlObjectBase
	{
		private Guid uniqueId;

		/// <summary>
		/// Gets or sets the unique ID.
		/// </summary>
		/// <value>The unique ID.</value>
		[XmlAttribute]
		public Guid UniqueId
		{
			get { return uniqueId; }
			set { uniqueId = value; }
		}
	}
}
