/*
 * Saves one floating (rafting) window: its GUID, its location on screen, its size, a docking state
 * and a single content element of any XmlObjectBase type. Location and size are kept as WPF Point
 * and Size values for code to use. They are written as text attributes through string twins built
 * on the base class helpers. Location is nullable, so a host without a location round-trips as
 * having none, while the Size text must always parse.
 */
using System.ComponentModel;
using System.Windows;
using System.Xml.Serialization;
using QuaneniaSoftware.Windows.Serialization;

namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization
{
	/// <summary>
	/// Represents a collection of XmlRaftingHost items.
	/// </summary>
	public class XmlRaftingHostCollection : DeferrableObservableCollection<XmlRaftingHost>
	{
	}

	/// <summary>
	/// Represents the serializable state of a <see cref="RaftingHost"/> instance.
	/// </summary>
	[XmlType("RaftingHost")]
	public class XmlRaftingHost : XmlDockingObject
	{
		private XmlObjectBase content;
		private Point? location;
		private Size size;
		private DockingWindowState state;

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

		/// <summary>
		/// Gets or sets the location.
		/// </summary>
		/// <value>The location.</value>
		[XmlIgnore]
		public Point? Location
		{
			get { return location; }
			set { location = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="Location"/> as a serializable string value.
		/// </summary>
		/// <value>The <see cref="Location"/> as a serializable string value.</value>
		/// <remarks>This property is used by the serializer; it is not designed to be used by your code.</remarks>
		[XmlAttribute("Location")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public string LocationSerializable
		{
			get { return PointToString(Location); }
			// Unlike the size twins, the result of StringToPoint is stored without .Value, so text
			// that yields no point leaves Location null instead of throwing.
			set { Location = StringToPoint(value); }
		}

		/// <summary>
		/// Gets or sets the size.
		/// </summary>
		/// <value>The size.</value>
		[XmlIgnore]
		public Size Size
		{
			get { return size; }
			set { size = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="Size"/> as a serializable string value.
		/// </summary>
		/// <value>The <see cref="Size"/> as a serializable string value.</value>
		/// <remarks>This property is used by the serializer; it is not designed to be used by your code.</remarks>
		[XmlAttribute("Size")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public string SizeSerializable
		{
			get { return SizeToString(Size); }
			// Uses .Value, so the Size attribute must yield a size or loading throws.
			set { Size = StringToSize(value).Value; }
		}

		/// <summary>
		/// Gets or sets the state.
		/// </summary>
		/// <value>The state.</value>
		[XmlAttribute]
		public DockingWindowState State
		{
			get { return state; }
			// When the State attribute is absent, the field keeps the enum's zero value.
			set { state = value; }
		}
	}
}
