// Stand-in for the shared base library (not in the commit): keeps the themed dictionaries and applies them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Threading;

namespace QuaneniaSoftware.Windows.Themes {
	/// <summary>
	/// Keeps the <see cref="ThemedResourceDictionary"/> types registered for each theme and group, and merges
	/// the dictionaries of a theme into the resources that use it.
	/// </summary>
	/// <remarks>
	/// When first used, the manager runs the <see cref="AssemblyThemedResourceDictionaryRegistrar"/> of each
	/// loaded assembly that uses this library (and of each one loaded later). The dictionaries for the current
	/// Windows theme are merged into the application's resources; an element whose <see cref="ThemeProperty"/>
	/// is set gets the dictionaries of that theme in its own resources.
	/// </remarks>
	public static class ThemeManager {
		private static readonly object syncRoot = new object();
		private static readonly Dictionary<string, Dictionary<string, Type>> registeredTypes = new Dictionary<string, Dictionary<string, Type>>(StringComparer.OrdinalIgnoreCase);
		private static readonly HashSet<Assembly> scannedAssemblies = new HashSet<Assembly>();
		private static readonly ConditionalWeakTable<FrameworkElement, object> themedElements = new ConditionalWeakTable<FrameworkElement, object>();
		private static bool isApplicationThemePending;

		/// <summary>
		/// Identifies the <c>Theme</c> attached dependency property: the name of the theme an element and its descendants use.
		/// </summary>
		public static readonly DependencyProperty ThemeProperty = DependencyProperty.RegisterAttached("Theme", typeof(string), typeof(ThemeManager),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, OnThemePropertyChanged));

		/// <summary>
		/// Initializes the <see cref="ThemeManager"/> class.
		/// </summary>
		static ThemeManager() {
			AppDomain.CurrentDomain.AssemblyLoad += (sender, e) => RunRegistrars(e.LoadedAssembly);
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
				RunRegistrars(assembly);
		}

		/// <summary>
		/// Runs the <see cref="ThemeManager"/> as soon as this library is loaded, since parts (the Wizard) reach it only through their registrar.
		/// </summary>
		[ModuleInitializer]
		internal static void Initialize() {
			RuntimeHelpers.RunClassConstructor(typeof(ThemeManager).TypeHandle);
		}

		/// <summary>
		/// Registers the <see cref="ThemedResourceDictionary"/> type that holds the resources of a group for a theme.
		/// </summary>
		/// <param name="themeName">The theme name, e.g. a <see cref="CommonThemeName"/> as text.</param>
		/// <param name="groupName">The group name.</param>
		/// <param name="dictionaryType">The <see cref="ThemedResourceDictionary"/> type.</param>
		public static void Register(string themeName, string groupName, Type dictionaryType) {
			if (themeName == null)
				throw new ArgumentNullException(nameof(themeName));
			if (groupName == null)
				throw new ArgumentNullException(nameof(groupName));
			if ((dictionaryType == null) || (!typeof(ThemedResourceDictionary).IsAssignableFrom(dictionaryType)))
				throw new ArgumentException("The type must derive from ThemedResourceDictionary.", nameof(dictionaryType));

			lock (syncRoot) {
				Dictionary<string, Type> groups;
				if (!registeredTypes.TryGetValue(themeName, out groups)) {
					groups = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
					registeredTypes.Add(themeName, groups);
				}
				groups[groupName] = dictionaryType;
			}

			// Merge into the application once the current work is done (not from within a type initializer)
			Application application = Application.Current;
			if ((application != null) && (!isApplicationThemePending)) {
				isApplicationThemePending = true;
				application.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(ApplyApplicationTheme));
			}
		}

		private static void ApplyApplicationTheme() {
			isApplicationThemePending = false;
			Application application = Application.Current;
			if (application != null)
				ApplyTheme(application.Resources, GetSystemThemeName());
		}

		private static void ApplyTheme(ResourceDictionary resources, string themeName) {
			for (int index = resources.MergedDictionaries.Count - 1; index >= 0; index--) {
				if (resources.MergedDictionaries[index] is ThemedResourceDictionary)
					resources.MergedDictionaries.RemoveAt(index);
			}
			if (themeName == null)
				return;

			// The exact theme wins; "AeroNormalColor" falls back to the "Aero" registrations
			Dictionary<string, Type> dictionaryTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
			const string normalColor = "NormalColor";
			string familyName = (themeName.EndsWith(normalColor, StringComparison.OrdinalIgnoreCase) ? themeName.Substring(0, themeName.Length - normalColor.Length) : null);
			lock (syncRoot) {
				foreach (string name in new string[] { themeName, familyName }) {
					Dictionary<string, Type> groups;
					if ((name != null) && (registeredTypes.TryGetValue(name, out groups))) {
						foreach (KeyValuePair<string, Type> pair in groups) {
							if (!dictionaryTypes.ContainsKey(pair.Key))
								dictionaryTypes.Add(pair.Key, pair.Value);
						}
					}
				}
			}

			foreach (Type dictionaryType in dictionaryTypes.Values)
				resources.MergedDictionaries.Add(GetInstance(dictionaryType));
		}

		private static ResourceDictionary GetInstance(Type dictionaryType) {
			PropertyInfo instanceProperty = dictionaryType.GetProperty("Instance", BindingFlags.Public | BindingFlags.Static);
			if ((instanceProperty != null) && (dictionaryType.IsAssignableFrom(instanceProperty.PropertyType)))
				return (ResourceDictionary)instanceProperty.GetValue(null, null);
			return (ResourceDictionary)Activator.CreateInstance(dictionaryType, true);
		}

		private static void OnThemePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			// Only the element the theme is set on (locally or by binding) holds the dictionaries; descendants inherit them
			FrameworkElement element = d as FrameworkElement;
			if (element == null)
				return;
			object applied;
			bool isSetHere = (element.ReadLocalValue(ThemeProperty) != DependencyProperty.UnsetValue);
			if ((!isSetHere) && (!themedElements.TryGetValue(element, out applied)))
				return;

			ApplyTheme(element.Resources, (isSetHere ? (string)e.NewValue : null));
			themedElements.Remove(element);
			if (isSetHere)
				themedElements.Add(element, null);
		}

		private static void RunRegistrars(Assembly assembly) {
			Assembly thisAssembly = typeof(ThemeManager).Assembly;
			lock (syncRoot) {
				if ((assembly == thisAssembly) || (assembly.IsDynamic) || (!scannedAssemblies.Add(assembly)))
					return;
			}

			string thisName = thisAssembly.GetName().Name;
			if (!Array.Exists(assembly.GetReferencedAssemblies(), name => string.Equals(name.Name, thisName, StringComparison.OrdinalIgnoreCase)))
				return;

			Type[] types;
			try {
				types = assembly.GetTypes();
			}
			catch (ReflectionTypeLoadException ex) {
				types = ex.Types;
			}
			foreach (Type type in types) {
				if ((type != null) && (!type.IsAbstract) && (typeof(AssemblyThemedResourceDictionaryRegistrar).IsAssignableFrom(type)) && (type.GetConstructor(Type.EmptyTypes) != null))
					((AssemblyThemedResourceDictionaryRegistrar)Activator.CreateInstance(type)).Register();
			}
		}

		private static string GetSystemThemeName() {
			try {
				StringBuilder fileName = new StringBuilder(260);
				StringBuilder colorName = new StringBuilder(260);
				if ((IsThemeActive()) && (GetCurrentThemeName(fileName, fileName.Capacity, colorName, colorName.Capacity, null, 0) == 0)) {
					string file = Path.GetFileNameWithoutExtension(fileName.ToString());
					string color = colorName.ToString();
					if (string.Equals(file, "Aero", StringComparison.OrdinalIgnoreCase))
						return CommonThemeName.AeroNormalColor.ToString();
					if (string.Equals(file, "Royale", StringComparison.OrdinalIgnoreCase))
						return CommonThemeName.RoyaleNormalColor.ToString();
					if (string.Equals(file, "Luna", StringComparison.OrdinalIgnoreCase)) {
						if (string.Equals(color, "Metallic", StringComparison.OrdinalIgnoreCase))
							return CommonThemeName.LunaMetallic.ToString();
						if (string.Equals(color, "HomeStead", StringComparison.OrdinalIgnoreCase))
							return CommonThemeName.LunaHomestead.ToString();
						return CommonThemeName.LunaNormalColor.ToString();
					}
				}
			}
			catch (DllNotFoundException) {
			}
			catch (EntryPointNotFoundException) {
			}
			return CommonThemeName.Classic.ToString();
		}

		[DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
		private static extern int GetCurrentThemeName(StringBuilder pszThemeFileName, int dwMaxNameChars, StringBuilder pszColorBuff, int cchMaxColorChars, StringBuilder pszSizeBuff, int cchMaxSizeChars);

		[DllImport("uxtheme.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		private static extern bool IsThemeActive();
	}
}
