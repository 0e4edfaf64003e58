using System.Xml.Serialization;
using QuaneniaSoftware.Windows.Serialization;

namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization
{
	/// <summary>
	/// Represents a collection of XmlToolWindow items.
	/// </summary>
	public class XmlToolWindowCollection : DeferrableObservableCollection<XmlToolWindow>
	{
	}

	/// <summary>
	/// Represents a layout of a <see cref="DockSite"/>: its tool windows, the content of its dock host,
	/// its auto-hide host and its rafting hosts.
	/// </summary>
	[XmlType("DockSiteLayout")]
	public class XmlDockSiteLayout : XmlObjectBase
	{
		private XmlToolWindowCollection toolWindows = new XmlToolWindowCollection();
		private XmlObjectBase content;
		private XmlAutoHideHost autoHideHost;
		private XmlRaftingHostCollection raftingHosts = new XmlRaftingHostCollection();

		/// <summary>
		/// Gets the collection of tool windows.
		/// </summary>
		/// <value>The collection of tool windows.</value>
		[XmlElement("ToolWindow")]
		public XmlToolWindowCollection ToolWindows
		{
			get { return toolWindows; }
		}

		/// <summary>
		/// Gets or sets the content of the dock host.
		/// </summary>
		/// <value>The content of the dock host.</value>
		[XmlElement("Content")]
		public XmlObjectBase Content
		{
			get { return content; }
			set { content = value; }
		}

		/// <summary>
		/// Gets or sets the auto-hide host.
		/// </summary>
		/// <value>The auto-hide host.</value>
		[XmlElement("AutoHideHost")]
		public XmlAutoHideHost AutoHideHost
		{
			get { return autoHideHost; }
			set { autoHideHost = value; }
		}

		/// <summary>
		/// Gets the collection of rafting hosts.
		/// </summary>
		/// <value>The collection of rafting hosts.</value>
		[XmlElement("RaftingHost")]
		public XmlRaftingHostCollection RaftingHosts
		{
			get { return raftingHosts; }
		}
	}
}
