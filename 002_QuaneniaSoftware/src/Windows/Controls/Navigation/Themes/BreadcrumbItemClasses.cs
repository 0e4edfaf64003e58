using System;
using System.Reflection;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using QuaneniaSoftware.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Navigation.Primitives;
using QuaneniaSoftware.Windows.Controls.Navigation.Themes;
using QuaneniaSoftware.Windows.Data;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Themes;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Themes {
	/// <summary>
	/// Represents a dictionary of <see cref="Style"/>s and <see cref="DataTemplate"/>s for the AeroNormalColor theme.
	/// </summary>
	public sealed class BreadcrumbAeroNormalColorDictionary : BreadcrumbCommonDictionary {

		private static BreadcrumbAeroNormalColorDictionary instance;

		/// <summary>
		/// Gets a singleton instance of the dictionary.
		/// </summary>
		public static BreadcrumbAeroNormalColorDictionary Instance {
			get {
				if (instance == null) instance = new BreadcrumbAeroNormalColorDictionary();
				return instance;
			}
		}

		/// <summary>
		/// Returns a <see cref="Uri"/> representing the location of this dictionary.
		/// </summary>
		/// <value>The <see cref="Uri"/> representing the location of this dictionary; otherwise, <c>null</c>.</value>
		public override Uri LocationUri { get { return GetLocationUri(Assembly.GetExecutingAssembly(), "themes/aero.normalcolor.xaml"); } }

		/// <summary>
		/// Gets the theme name.
		/// </summary>
		/// <value>The theme name.</value>
		public override string Theme { get { return CommonThemeName.AeroNormalColor.ToString(); } }
	}

	/// <summary>
	/// Represents a dictionary of <see cref="Style"/>s and <see cref="DataTemplate"/>s for the Classic theme.
	/// </summary>
	public sealed class BreadcrumbClassicDictionary : BreadcrumbCommonDictionary {

		private static BreadcrumbClassicDictionary instance;

		/// <summary>
		/// Gets a singleton instance of the dictionary.
		/// </summary>
		public static BreadcrumbClassicDictionary Instance {
			get {
				if (instance == null) instance = new BreadcrumbClassicDictionary();
				return instance;
			}
		}

		/// <summary>
		/// Returns a <see cref="Uri"/> representing the location of this dictionary.
		/// </summary>
		/// <value>The <see cref="Uri"/> representing the location of this dictionary; otherwise, <c>null</c>.</value>
		public override Uri LocationUri { get { return GetLocationUri(Assembly.GetExecutingAssembly(), "themes/classic.xaml"); } }

		/// <summary>
		/// Gets the theme name.
		/// </summary>
		/// <value>The theme name.</value>
		public override string Theme { get { return CommonThemeName.Classic.ToString(); } }
	}

	/// <summary>
	/// Represents a dictionary of <see cref="Style"/>s and <see cref="DataTemplate"/>s for the LunaHomestead theme.
	/// </summary>
	public sealed class BreadcrumbLunaHomesteadDictionary : BreadcrumbCommonDictionary {

		private static BreadcrumbLunaHomesteadDictionary instance;

		/// <summary>
		/// Gets a singleton instance of the dictionary.
		/// </summary>
		public static BreadcrumbLunaHomesteadDictionary Instance {
			get {
				if (instance == null) instance = new BreadcrumbLunaHomesteadDictionary();
				return instance;
			}
		}

		/// <summary>
		/// Returns a <see cref="Uri"/> representing the location of this dictionary.
		/// </summary>
		/// <value>The <see cref="Uri"/> representing the location of this dictionary; otherwise, <c>null</c>.</value>
		public override Uri LocationUri { get { return GetLocationUri(Assembly.GetExecutingAssembly(), "themes/luna.homestead.xaml"); } }

		/// <summary>
		/// Gets the theme name.
		/// </summary>
		/// <value>The theme name.</value>
		public override string Theme { get { return CommonThemeName.LunaHomestead.ToString(); } }
	}

	/// <summary>
	/// Represents a dictionary of <see cref="Style"/>s and <see cref="DataTemplate"/>s for the LunaMetallic theme.
	/// </summary>
	public sealed class BreadcrumbLunaMetallicDictionary : BreadcrumbCommonDictionary {

		private static BreadcrumbLunaMetallicDictionary instance;

		/// <summary>
		/// Gets a singleton instance of the dictionary.
		/// </summary>
		public static BreadcrumbLunaMetallicDictionary Instance {
			get {
				if (instance == null) instance = new BreadcrumbLunaMetallicDictionary();
				return instance;
			}
		}

		/// <summary>
		/// Returns a <see cref="Uri"/> representing the location of this dictionary.
		/// </summary>
		/// <value>The <see cref="Uri"/> representing the location of this dictionary; otherwise, <c>null</c>.</value>
		public override Uri LocationUri { get { return GetLocationUri(Assembly.GetExecutingAssembly(), "themes/luna.metallic.xaml"); } }

		/// <summary>
		/// Gets the theme name.
		/// </summary>
		/// <value>The theme name.</value>
		public override string Theme { get { return CommonThemeName.LunaMetallic.ToString(); } }
	}

	/// <summary>
	/// Represents a base dictionary of <see cref="Style"/>s and <see cref="DataTemplate"/>s for group of dictionaries.
	/// </summary>
	public abstract class BreadcrumbBaseDictionary : ThemedResourceDictionary {

		/// <summary>Identifies the Breadcrumb theme group name</summary>
		public const string GroupName = "Breadcrumb";

		/// <summary>
		/// Gets the resource group.
		/// </summary>
		/// <value>The resource group.</value>
		public override string Group { get { return GroupName; } }
	}

	/// <summary>
	/// Represents a common base dictionary of <see cref="Style"/>s and <see cref="DataTemplate"/>s.
	/// </summary>
	public abstract class BreadcrumbCommonDictionary : BreadcrumbBaseDictionary {
		private static ComponentResourceKey dropDownArrowGeometryKey;
		private static ComponentResourceKey themeColorKey;
		private static ComponentResourceKey comboBoxStyleKey;
		private static ComponentResourceKey editingButtonStyleKey;

		/// <summary>Identifies the Breadcrumb DropDownArrowGeometry resource within a theme</summary>
		public static ResourceKey DropDownArrowGeometryKey {
			get {
				if (dropDownArrowGeometryKey == null) dropDownArrowGeometryKey = new ComponentResourceKey(typeof(Breadcrumb), "DropDownArrowGeometry");
				return dropDownArrowGeometryKey;
			}
		}
		/// <summary>Identifies the Breadcrumb ThemeColor resource within a theme</summary>
		public static ResourceKey ThemeColorKey {
			get {
				if (themeColorKey == null) themeColorKey = new ComponentResourceKey(typeof(Breadcrumb), "ThemeColor");
				return themeColorKey;
			}
		}
		/// <summary>Identifies the Breadcrumb ComboBoxStyle resource within a theme</summary>
		public static ResourceKey ComboBoxStyleKey {
			get {
				if (comboBoxStyleKey == null) comboBoxStyleKey = new ComponentResourceKey(typeof(Breadcrumb), "ComboBoxStyle");
				return comboBoxStyleKey;
			}
		}
		/// <summary>Identifies the Breadcrumb EditingButtonStyle resource within a theme</summary>
		public static ResourceKey EditingButtonStyleKey {
			get {
				if (editingButtonStyleKey == null) editingButtonStyleKey = new ComponentResourceKey(typeof(Breadcrumb), "EditingButtonStyle");
				return editingButtonStyleKey;
			}
		}
	}
}
