// Stand-in for the shared base library (not in the commit): a document in a recent-document list.

namespace QuaneniaSoftware.Windows.DocumentManagement {
	/// <summary>
	/// Provides the members of a reference to a document that a <see cref="RecentDocumentManager"/> lists.
	/// </summary>
	public interface IDocumentReference {

		/// <summary>
		/// Gets or sets whether the document is pinned to the recent-document list.
		/// </summary>
		bool IsPinnedRecentDocument { get; set; }
	}
}
