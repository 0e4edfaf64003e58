using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using QuaneniaSoftware.Diagnostics;
using QuaneniaSoftware.Windows.Themes;

namespace QuaneniaSoftware.Windows.Controls.Wizard.Themes
{
	/// <summary>
	/// Represents the <see cref="Wizard"/> XAML ResourceDictionary for the Office 2007 theme's Silver <see cref="CommonThemeName"/>.
	/// </summary>
	public sealed class WizardOffice2007SilverDictionary : WizardCommonDictionary
	{
		private static WizardOffice2007SilverDictionary instance = null;

		/// <summary>
		/// Returns the single shared instance of the resource dictionary.
		/// </summary>
		public static WizardOffice2007SilverDictionary Instance
		{
			get
			{
				if (instance == null)
					instance = new WizardOffice2007SilverDictionary();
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
			get { return ThemedResourceDictionary.GetLocationUri(Assembly.GetExecutingAssembly(), "Themes/Office2007_Silver.xaml"); }
		}

		#endregion

		#region Theme

		/// <summary>
		/// Gets the name of the theme to which a theme-specific dictionary applies.
		/// </summary>
		/// <value>The name of the theme to which a theme-specific dictionary applies.</value>
		public override string Theme
		{
			get { return CommonThemeName.Office2007Silver.ToString(); }
		}

		#endregion
	}
}
