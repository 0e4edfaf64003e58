/*
 * Supplies a concrete, non-generic collection type for XmlNavigationPane entries, adding nothing
 * to its deferrable observable base.
 */
namespace QuaneniaSoftware.Windows.Controls.Navigation.Serialization
{
    public class XmlNavigationPaneCollection : QuaneniaSoftware.Windows.DeferrableObservableCollection<XmlNavigationPane>
    {
        public XmlNavigationPaneCollection() : base()
        {
        }
    }
}
