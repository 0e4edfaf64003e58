using System;
using System.Reflection;
using System.Windows;
using QuaneniaSoftware.Diagnostics;
using QuaneniaSoftware.Windows.Themes;

namespace QuaneniaSoftware.Windows.Controls.Wizard.Themes
{
	/// <summary>
	/// Represents the Wizard XAML ResourceDictionary intended for the Aero theme's Normal Colorization.
	/// </summary>
	public sealed class AeroWizardAeroNormalColorDictionary : AeroWizardCommonDictionary
	{
		private static AeroWizardAeroNormalColorDictionary instance = null;

		/// <summary>
		/// Returns the single shared instance of the resource dictionary.
		/// </summary>
		public static AeroWizardAeroNormalColorDictionary Instance
		{
			get
			{
				if (instance == null)
					instance = new AeroWizardAeroNormalColorDictionary();
				return instance;
			}
		}

		#region LocationUri

		/// <summary>
		/// Gets the <see cref="Uri"/> to the location of the resource dictionary.
		/// </summary>
		/// <value>The <see cref="Uri"/> to the location of the resource dictionary.</value>
		public override Uri LocationUri
		{
			get { return ThemedResourceDictionary.GetLocationUri(Assembly.GetExecutingAssembly(), "Themes/Aero_NormalColor.xaml"); }
		}

		#endregion

		#region Theme

		/// <summary>
		/// Gets the name of the sub-theme to which a theme-specific dictionary applies.
		/// </summary>
		/// <value>The name of the sub-theme to which a theme-specific dictionary applies.</value>
		public override string Theme
		{
			get { return (CommonThemeName.Aero).ToString();}
		}

		#endregion
	}
}
