/*
 * Maps theme names to resource dictionary types for the Wizard and AeroWizard groups by passing
 * theme name, group name and dictionary type to ThemeManager.Register. The mapping is applied at
 * most once per process. Several desktop themes share the Classic dictionary, while each Office
 * 2007 colour has its own.
 */
using System.Windows;
using QuaneniaSoftware.Diagnostics;
using QuaneniaSoftware.Windows.Themes;

namespace QuaneniaSoftware.Windows.Controls.Wizard.Themes
{
	/// <summary>
	/// Registers the <see cref="ThemedResourceDictionary"/> resources for a theme with the <see cref="ThemeManager"/>.
	/// </summary>
	public class WizardAssemblyThemedResourceDictionaryRegistrar : AssemblyThemedResourceDictionaryRegistrar
	{
		/// <summary>
		/// Static, so every registrar instance shares it, and a second instance's Register call
		/// does nothing.
		/// </summary>
		private static bool registered = false;

		/// <summary>
		/// Registers themed resource dictionary types.
		/// </summary>
		public override void Register()
		{
			if (registered)
				return;
			// Set before the calls below, so if one of them throws, later Register calls still
			// return early.
			registered = true;

			// Themed Specializations (XAML)
			ThemeManager.Register(CommonThemeName.Aero.ToString(), WizardBaseDictionary.GroupName, typeof(WizardOffice2007BlackDictionary));
			// Classic, the Luna and Royale themes, and Office2010Silver all use
			// WizardClassicDictionary, so editing Classic.xaml affects each of them.
			ThemeManager.Register(CommonThemeName.Classic.ToString(), WizardBaseDictionary.GroupName, typeof(WizardClassicDictionary));
			ThemeManager.Register(CommonThemeName.LunaNormalColor.ToString(), WizardBaseDictionary.GroupName, typeof(WizardClassicDictionary));
			ThemeManager.Register(CommonThemeName.LunaMetallic.ToString(), WizardBaseDictionary.GroupName, typeof(WizardClassicDictionary));
			ThemeManager.Register(CommonThemeName.RoyaleNormalColor.ToString(), WizardBaseDictionary.GroupName, typeof(WizardClassicDictionary));
			ThemeManager.Register(CommonThemeName.LunaHomestead.ToString(), WizardBaseDictionary.GroupName, typeof(WizardClassicDictionary));
			ThemeManager.Register(CommonThemeName.Office2007Black.ToString(), WizardBaseDictionary.GroupName, typeof(WizardOffice2007BlackDictionary));
			ThemeManager.Register(CommonThemeName.Office2007Blue.ToString(), WizardBaseDictionary.GroupName, typeof(WizardOffice2007BlueDictionary));
			ThemeManager.Register(CommonThemeName.Office2007Silver.ToString(), WizardBaseDictionary.GroupName, typeof(WizardOffice2007SilverDictionary));
			ThemeManager.Register(CommonThemeName.Office2010Silver.ToString(), WizardBaseDictionary.GroupName, typeof(WizardClassicDictionary));
			// Aero is registered again here, under the AeroWizard group name rather than the
			// Wizard one.
			ThemeManager.Register(CommonThemeName.Aero.ToString(), AeroWizardBaseDictionary.GroupName, typeof(AeroWizardAeroNormalColorDictionary));
		}
	}
}
