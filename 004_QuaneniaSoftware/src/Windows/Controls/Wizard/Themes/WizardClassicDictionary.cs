using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using QuaneniaSoftware.Diagnostics;
using QuaneniaSoftware.Windows.Themes;

namespace QuaneniaSoftware.Windows.Controls.Wizard.Themes
{
	/// <summary>
	/// Represents the Wizard XAML ResourceDictionary for the Classic theme's.
	/// </summary>
	public sealed class WizardClassicDictionary : WizardCommonDictionary
	{
		private static WizardClassicDictionary instance = null;

		/// <summary>
		/// Returns the single shared instance of the resource dictionary.
		/// </summary>
		public static WizardClassicDictionary Instance
		{
			get
			{
				if (instance == null)
					instance = new WizardClassicDictionary();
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
			get { return ThemedResourceDictionary.GetLocationUri(Assembly.GetExecutingAssembly(), "Themes/Classic.xaml"); }
		}

		#endregion

		#region Theme

		/// <summary>
		/// Gets the name of the theme to which a theme-specific dictionary applies.
		/// </summary>
		/// <value>The name of the theme to which a theme-specific dictionary applies.</value>
		public override string Theme
		{
			get { return CommonThemeName.Classic.ToString(); }
		}

		#endregion
	}
}
