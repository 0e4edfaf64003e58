/*
 * Adds tool window state to a docking window: the current state, the last state and an optional
 * rafting location. The location is kept as a nullable Point and written through a string twin
 * built on the base class PointToString and StringToPoint helpers.
 */
using System.ComponentModel;
using System.Windows;
using System.Xml.Serialization;
using QuaneniaSoftware.Windows.Serialization;

namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization
{
	/// <summary>
	/// Represents the serializable state of a <see cref="ToolWindow"/> instance.
	/// </summary>
	[XmlType("ToolWindow")]
	public class XmlToolWindow : XmlDockingWindow
	{
		/// <summary>
		/// State and LastState are separate fields that nothing here ties together; each keeps the
		/// enum's zero value when its attribute is absent.
		/// </summary>
		private DockingWindowState lastState;
		private Point? raftingLocation;
		private DockingWindowState state;

		/// <summary>
		/// Gets or sets the last state.
		/// </summary>
		/// <value>The last state.</value>
		[XmlAttribute]
		public DockingWindowState LastState
		{
			get { return lastState; }
			set { lastState = value; }
		}

		/// <summary>
		/// Gets or sets the rafting location.
		/// </summary>
		/// <value>The rafting location.</value>
		[XmlIgnore]
		public Point? RaftingLocation
		{
			get { return raftingLocation; }
			set { raftingLocation = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="RaftingLocation"/> as a serializable string value.
		/// </summary>
		/// <value>The <see cref="RaftingLocation"/> as a serializable string value.</value>
		/// <remarks>This property is used by the serializer; it is not designed to be used by your code.</remarks>
		[XmlAttribute("RaftingLocation")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public string RaftingLocationSerializable
		{
			get { return PointToString(RaftingLocation); }
			// The nullable result is stored as is, so text that yields no point leaves
			// RaftingLocation null instead of throwing.
			set { RaftingLocation = StringToPoint(value); }
		}

		/// <summary>
		/// Gets or sets the state.
		/// </summary>
		/// <value>The state.</value>
		[XmlAttribute]
		public DockingWindowState State
		{
			get { return state; }
			set { state = value; }
		}
	}
}
