using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Windows.Controls.Wizard {
	/// <summary>
	/// Represents flags that define how a <see cref="WizardPage"/> may become selected.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
	[Flags()]
	public enum WizardPageSelectionFlags {

		/// <summary>
		/// The page was selected via backward progression.
		/// </summary>
		BackwardProgress = 0x1,

		/// <summary>
		/// The page was selected via forward progression.
		/// </summary>
		ForwardProgress = 0x2,

		/// <summary>
		/// The page was selected via the Wizard's <see cref="Wizard.SelectedPage"/> property.
		/// </summary>
		Programmatic = 0x4,

		/// <summary>
		/// The page was selected via the Wizard's <see cref="Wizard.NextPageCommand"/>.
		/// </summary>
		NextPageCommand = 0x8,

		/// <summary>
		/// The page was selected via the Wizard's <see cref="Wizard.PreviousPageCommand"/>.
		/// </summary>
		PreviousPageCommand = 0x10,
		
		/// <summary>
		/// The page was selected via the Wizard's <see cref="Wizard.GoToPageCommand"/>.
		/// </summary>
		GoToPageCommand = 0x20,
		
		/// <summary>
		/// The page was selected via the Wizard's <see cref="Wizard.BacktrackToPageCommand"/>.
		/// </summary>
		BacktrackToPageCommand = 0x40,

		/// <summary>
		/// Represents the default state, which enables <see cref="ForwardProgress"/> and <see cref="Programmatic"/>.
		/// </summary>
		Default = ForwardProgress | Programmatic
	
	}

} // Namespace
