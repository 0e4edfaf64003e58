// Stand-in for the shared base library (not in the commit): keeps the recent documents of an application.
using System.Collections;
using System.Collections.ObjectModel;

namespace QuaneniaSoftware.Windows.DocumentManagement {
	/// <summary>
	/// Keeps the recently used documents of an application and the list of them to show, pinned documents first.
	/// </summary>
	public class RecentDocumentManager {
		private readonly ObservableCollection<IDocumentReference> documents = new ObservableCollection<IDocumentReference>();
		private readonly ObservableCollection<IDocumentReference> filteredDocuments = new ObservableCollection<IDocumentReference>();

		/// <summary>
		/// Initializes a new instance of the <see cref="RecentDocumentManager"/> class.
		/// </summary>
		public RecentDocumentManager() {
			documents.CollectionChanged += (sender, e) => this.RebindFilteredDocuments();
		}

		/// <summary>
		/// Gets the recent documents, the most recent first.
		/// </summary>
		public ObservableCollection<IDocumentReference> Documents {
			get { return documents; }
		}

		/// <summary>
		/// Gets the documents to show: the pinned ones, then the others, each in the order of <see cref="Documents"/>.
		/// </summary>
		public IEnumerable FilteredDocuments {
			get { return filteredDocuments; }
		}

		/// <summary>
		/// Rebuilds <see cref="FilteredDocuments"/>, e.g. after a document was pinned or unpinned.
		/// </summary>
		public void RebindFilteredDocuments() {
			filteredDocuments.Clear();
			foreach (IDocumentReference document in documents) {
				if ((document != null) && (document.IsPinnedRecentDocument))
					filteredDocuments.Add(document);
			}
			foreach (IDocumentReference document in documents) {
				if ((document != null) && (!document.IsPinnedRecentDocument))
					filteredDocuments.Add(document);
			}
		}
	}
}
