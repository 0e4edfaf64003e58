// Stand-in for the shared base library (not in the commit): picks the transition for a content change.
using System.Collections.ObjectModel;

namespace QuaneniaSoftware.Windows.Media.Animation {
	/// <summary>
	/// Provides a way to choose a <see cref="Transition"/> for a content change in a <see cref="TransitionPresenter"/>.
	/// </summary>
	public class TransitionSelector {

		/// <summary>
		/// Returns the transition to play when the content of a presenter changes.
		/// </summary>
		/// <param name="presenter">The presenting <see cref="TransitionPresenter"/>.</param>
		/// <param name="fromContent">The old content.</param>
		/// <param name="toContent">The new content.</param>
		/// <returns>A <see cref="Transition"/> or null to use the presenter's own transition.</returns>
		public virtual Transition SelectTransition(TransitionPresenter presenter, object fromContent, object toContent) {
			return null;
		}
	}

	/// <summary>
	/// Represents a <see cref="TransitionSelector"/> that chooses from a list of transitions.
	/// </summary>
	public class MultiTransitionSelector : TransitionSelector {
		private readonly Collection<Transition> transitions = new Collection<Transition>();

		/// <summary>
		/// Gets the transitions to choose from.
		/// </summary>
		public Collection<Transition> Transitions {
			get { return transitions; }
		}

		/// <summary>
		/// Returns the first of the <see cref="Transitions"/>, or null when there is none.
		/// </summary>
		/// <param name="presenter">The presenting <see cref="TransitionPresenter"/>.</param>
		/// <param name="fromContent">The old content.</param>
		/// <param name="toContent">The new content.</param>
		/// <returns>A <see cref="Transition"/> or null to use the presenter's own transition.</returns>
		public override Transition SelectTransition(TransitionPresenter presenter, object fromContent, object toContent) {
			return (transitions.Count > 0 ? transitions[0] : null);
		}
	}
}
