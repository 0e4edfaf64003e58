namespace QuaneniaSoftware.Windows.Controls.Navigation.Serialization
{
    /// <summary>
    /// Contains serializable information about a <see cref="NavigationPane"/>.
    /// </summary>
    [System.Xml.Serialization.XmlType("NavigationPane")]
    public class XmlNavigationPane : QuaneniaSoftware.Windows.Serialization.XmlObjectBase
    {
        private string name;

        private System.Windows.Visibility visibility;

        /// <summary>
        /// Gets or sets the <see cref="NavigationPane"/> name that a serialized NavigationPaneCollection maintains.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="NavigationPane"/> visibility that a serialized NavigationPaneCollection maintains.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public System.Windows.Visibility Visibility
        {
            get
            {
                return visibility;
            }

            set
            {
                visibility = value;
            }
        }
    }
}
