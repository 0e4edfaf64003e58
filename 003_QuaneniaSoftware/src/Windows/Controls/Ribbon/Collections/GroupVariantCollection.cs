using System.Collections.ObjectModel;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Collections {

	/// <summary>
	/// Represents a collection of <see cref="GroupVariant"/> objects.
	/// </summary>
	public class GroupVariantCollection : Collection<GroupVariant> {
	}

}
