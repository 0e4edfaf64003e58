/*
 * Holds one auto-hide tab strip: the side it sits on and its tool window containers, each written
 * as a repeated ToolWindowContainer element; the typed collection lets a host keep a list of
 * strips.
 */
using System.Windows.Controls;
using System.Xml.Serialization;
using QuaneniaSoftware.Windows.Serialization;

namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization
{
	/// <summary>
	/// Represents a collection of XmlAutoHideTabStrip items.
	/// </summary>
	public class XmlAutoHideTabStripCollection : DeferrableObservableCollection<XmlAutoHideTabStrip>
	{
	}

	/// <summary>
	/// Represents the serializable state of an <see cref="AutoHideTabStrip"/> instance.
	/// </summary>
	[XmlType("AutoHideTabStrip")]
	public class XmlAutoHideTabStrip : XmlObjectBase
	{
		/// <summary>
		/// Get-only, so XmlSerializer adds loaded containers to this instance.
		/// </summary>
		private readonly XmlToolWindowContainerCollection children = new XmlToolWindowContainerCollection();
		/// <summary>
		/// Right stays when the Side attribute is absent, because XmlSerializer calls the setter
		/// only for attributes it finds.
		/// </summary>
		private Dock    side = Dock.Right;

		/// <summary>
		/// Gets a collection of child elements.
		/// </summary>
		/// <value>A collection of child elements.</value>
		[XmlElement("ToolWindowContainer")]
		public XmlToolWindowContainerCollection Children
		{
			get { return children; }
		}

		/// <summary>
		/// Gets or sets the side.
		/// </summary>
		/// <value>The side.</value>
		[XmlAttribute]
	    public Dock Side
		{
		    get { return side; }
		    set { side = value; }
	    }
	}
}
