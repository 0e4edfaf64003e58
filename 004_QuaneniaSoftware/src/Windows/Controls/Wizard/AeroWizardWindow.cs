using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Wizard
{
	/// <summary>
	/// Represents a specialized <see cref="GlassWindow"/> control that is targeted towards hosting the <see cref="Wizard"/> control.
	/// </summary>
	public class AeroWizardWindow : GlassWindow
	{
		/// <summary>
		/// Called to initialize the class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static AeroWizardWindow()
		{
			GlassThicknessProperty.OverrideMetadata(typeof(AeroWizardWindow), new FrameworkPropertyMetadata(new Thickness(0, 40, 0, 0)));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AeroWizardWindow"/> class.
		/// </summary>
		public AeroWizardWindow() {
			if (IsWindowsVista) {
				this.IsIconVisible = false;
				this.IsTitleVisible = false;
			}
		}

		internal static bool IsWindowsVista {
			get { return Environment.OSVersion.Version.Major >= 6; }
		}
	}
}
