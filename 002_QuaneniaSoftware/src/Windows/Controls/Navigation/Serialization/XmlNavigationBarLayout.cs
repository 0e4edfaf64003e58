using System.Xml.Serialization;
using QuaneniaSoftware.Windows.Serialization;
using QuaneniaSoftware.Windows.Controls.Navigation;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Serialization {
    /// <summary>
    /// Represents a layout of a <see cref="NavigationBar"/>.
    /// </summary>
    [XmlType("NavigationBarLayout")]
    public class XmlNavigationBarLayout : XmlObjectBase {

        private XmlNavigationPaneCollection items = new XmlNavigationPaneCollection();
        private int maxLargePaneCount = 5;
        private string selectedPaneName;

        /// <summary>
        /// Gets a collection of <see cref="XmlNavigationPane"/> objects.
        /// </summary>
        /// <value>A collection of <see cref="XmlNavigationPane"/> objects.</value>
        [XmlElement("NavigationPane")]
        public XmlNavigationPaneCollection Items {
            get { return items; }
        }

        /// <summary>
        /// Gets or sets the maximum large pane count for an onscreen updated <see cref="NavigationBar"/>.
        /// </summary>
        /// <value>The maximum large pane count for an onscreen updated <see cref="NavigationBar"/>.</value>
        [XmlAttribute]
        public int MaxLargePaneCount {
            get { return maxLargePaneCount; }
            set { maxLargePaneCount = value; }
        }

        /// <summary>
        /// Gets or sets the selected <see cref="NavigationPane"/> name.
        /// </summary>
        /// <value>The selected <see cref="NavigationPane"/> name.</value>
        [XmlAttribute]
        public string SelectedPaneName {
            get { return selectedPaneName; }
            set { selectedPaneName = value; }
        }
    }
}
