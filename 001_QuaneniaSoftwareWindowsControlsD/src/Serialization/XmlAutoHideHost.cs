/*
 * Stores the auto-hide host as its list of tab strips, each saved as a repeated AutoHideTabStrip
 * element directly under the host element.
 */
using System.Xml.Serialization;
using QuaneniaSoftware.Windows.Serialization;

namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization
{
	/// <summary>
	/// Represents the serializable state of an <see cref="AutoHideHost"/> instance.
	/// </summary>
	[XmlType("AutoHideHost")]
	public class XmlAutoHideHost : XmlObjectBase
	{
		/// <summary>
		/// Get-only; the serializer adds loaded strips to this existing instance.
		/// </summary>
		private readonly XmlAutoHideTabStripCollection children = new XmlAutoHideTabStripCollection();

		/// <summary>
		/// Gets a collection of child elements.
		/// </summary>
		/// <value>A collection of child elements.</value>
		[XmlElement("AutoHideTabStrip")]
		public XmlAutoHideTabStripCollection Children
		{
			get { return children; }
		}
	}
}
