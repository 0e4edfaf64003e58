// Stand-in for the shared base library (not in the commit): transitions a TransitionPresenter can play.
using System.Windows;

namespace QuaneniaSoftware.Windows.Media.Animation {
	/// <summary>
	/// Represents the base class for an effect that switches a <see cref="TransitionPresenter"/> from one content to another.
	/// </summary>
	/// <remarks>The stand-in plays no animation: the presenter switches content at once.</remarks>
	public abstract class Transition : DependencyObject {
	}

	/// <summary>
	/// Represents a transition in which the new content slides in from one side.
	/// </summary>
	public class SlideTransition : Transition {

		/// <summary>
		/// Gets or sets the direction in which the content slides.
		/// </summary>
		public TransitionDirection Direction { get; set; }

		/// <summary>
		/// Gets or sets whether the old content is pushed out the same way.
		/// </summary>
		public bool IsFromContentPushed { get; set; }
	}

	/// <summary>
	/// Represents a transition that cross-fades the old and new content.
	/// </summary>
	public class FadeTransition : Transition {
	}
}
