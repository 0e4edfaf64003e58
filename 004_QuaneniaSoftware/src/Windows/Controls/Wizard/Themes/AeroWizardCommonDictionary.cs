using System.Windows;
using QuaneniaSoftware.Windows.Themes;

namespace QuaneniaSoftware.Windows.Controls.Wizard.Themes
{
	/// <summary>
	/// Represents the common XAML ResourceDictionary for all standard theme versions of AeroWizard.
	/// </summary>
	public abstract class AeroWizardCommonDictionary : AeroWizardBaseDictionary
	{
		#region Resource Keys

		#region ButtonContainer

		private static ResourceKey buttonContainerBackgroundBrushKey;

		/// <summary>
		/// Identifies the button container background brush resource key.
		/// </summary>
		/// <value>The button container background brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey ButtonContainerBackgroundBrushKey
		{
			get
			{
				if (buttonContainerBackgroundBrushKey == null)
					buttonContainerBackgroundBrushKey = new ComponentResourceKey(typeof(AeroWizard), "ButtonContainerBackgroundBrushKey"); 
				return buttonContainerBackgroundBrushKey; 
			}
		}

		private static ResourceKey buttonContainerBorderBrushKey;

		/// <summary>
		/// Identifies the button container border brush resource key.
		/// </summary>
		/// <value>The button container border brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey ButtonContainerBorderBrushKey
		{
			get
			{
				if (buttonContainerBorderBrushKey == null)
					buttonContainerBorderBrushKey = new ComponentResourceKey(typeof(AeroWizard), "ButtonContainerBorderBrushKey"); 
				return buttonContainerBorderBrushKey; 
			}
		}

		#endregion

		#region CommandButton

		private static ResourceKey commandButtonArrowForegroundBrushKey;

		/// <summary>
		/// Identifies the command button arrow foreground brush resource key.
		/// </summary>
		/// <value>The command button arrow foreground brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey CommandButtonArrowForegroundBrushKey
		{
			get
			{
				if (commandButtonArrowForegroundBrushKey == null)
					commandButtonArrowForegroundBrushKey = new ComponentResourceKey(typeof(AeroWizard), "CommandButtonArrowForegroundBrushKey"); 
				return commandButtonArrowForegroundBrushKey; 
			}
		}

		private static ResourceKey commandButtonBackgroundHoverBrushKey;

		/// <summary>
		/// Identifies the command button background hover brush resource key.
		/// </summary>
		/// <value>The command button background hover brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey CommandButtonBackgroundHoverBrushKey
		{
			get
			{
				if (commandButtonBackgroundHoverBrushKey == null)
					commandButtonBackgroundHoverBrushKey = new ComponentResourceKey(typeof(AeroWizard), "CommandButtonBackgroundHoverBrushKey"); 
				return commandButtonBackgroundHoverBrushKey; 
			}
		}

		private static ResourceKey commandButtonBackgroundPressedBrushKey;

		/// <summary>
		/// Identifies the command button background pressed brush resource key.
		/// </summary>
		/// <value>The command button background pressed brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey CommandButtonBackgroundPressedBrushKey
		{
			get
			{
				if (commandButtonBackgroundPressedBrushKey == null)
					commandButtonBackgroundPressedBrushKey = new ComponentResourceKey(typeof(AeroWizard), "CommandButtonBackgroundPressedBrushKey"); 
				return commandButtonBackgroundPressedBrushKey; 
			}
		}

		private static ResourceKey commandButtonBorderFocusedBrushKey;

		/// <summary>
		/// Identifies the command button border focused brush resource key.
		/// </summary>
		/// <value>The command button border focused brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey CommandButtonBorderFocusedBrushKey
		{
			get
			{
				if (commandButtonBorderFocusedBrushKey == null)
					commandButtonBorderFocusedBrushKey = new ComponentResourceKey(typeof(AeroWizard), "CommandButtonBorderFocusedBrushKey"); 
				return commandButtonBorderFocusedBrushKey; 
			}
		}

		private static ResourceKey commandButtonBorderHoverBrushKey;

		/// <summary>
		/// Identifies the command button border hover brush resource key.
		/// </summary>
		/// <value>The command button border hover brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey CommandButtonBorderHoverBrushKey
		{
			get
			{
				if (commandButtonBorderHoverBrushKey == null)
					commandButtonBorderHoverBrushKey = new ComponentResourceKey(typeof(AeroWizard), "CommandButtonBorderHoverBrushKey"); 
				return commandButtonBorderHoverBrushKey; 
			}
		}

		private static ResourceKey commandButtonBorderPressedBrushKey;

		/// <summary>
		/// Identifies the command button border pressed brush resource key.
		/// </summary>
		/// <value>The command button border pressed brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey CommandButtonBorderPressedBrushKey
		{
			get
			{
				if (commandButtonBorderPressedBrushKey == null)
					commandButtonBorderPressedBrushKey = new ComponentResourceKey(typeof(AeroWizard), "CommandButtonBorderPressedBrushKey"); 
				return commandButtonBorderPressedBrushKey; 
			}
		}

		private static ResourceKey commandButtonForegroundHoverBrushKey;

		/// <summary>
		/// Identifies the command button foreground hover brush resource key.
		/// </summary>
		/// <value>The command button foreground hover brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey CommandButtonForegroundHoverBrushKey
		{
			get
			{
				if (commandButtonForegroundHoverBrushKey == null)
					commandButtonForegroundHoverBrushKey = new ComponentResourceKey(typeof(AeroWizard), "CommandButtonForegroundHoverBrushKey"); 
				return commandButtonForegroundHoverBrushKey; 
			}
		}

		private static ResourceKey commandButtonForegroundNormalBrushKey;

		/// <summary>
		/// Identifies the command button foreground normal brush resource key.
		/// </summary>
		/// <value>The command button foreground normal brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey CommandButtonForegroundNormalBrushKey
		{
			get
			{
				if (commandButtonForegroundNormalBrushKey == null)
					commandButtonForegroundNormalBrushKey = new ComponentResourceKey(typeof(AeroWizard), "CommandButtonForegroundNormalBrushKey"); 
				return commandButtonForegroundNormalBrushKey; 
			}
		}

		#endregion

		#region Navigation

		private static ResourceKey navigationArrowForegroundBrushKey;

		/// <summary>
		/// Identifies the navigation arrow foreground brush resource key.
		/// </summary>
		/// <value>The navigation arrow foreground brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey NavigationArrowForegroundBrushKey
		{
			get
			{
				if (navigationArrowForegroundBrushKey == null)
					navigationArrowForegroundBrushKey = new ComponentResourceKey(typeof(AeroWizard), "NavigationArrowForegroundBrushKey"); 
				return navigationArrowForegroundBrushKey; 
			}
		}

		private static ResourceKey navigationArrowBackgroundBrushKey;

		/// <summary>
		/// Identifies the navigation arrow background brush resource key.
		/// </summary>
		/// <value>The navigation arrow background brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey NavigationArrowBackgroundBrushKey
		{
			get
			{
				if (navigationArrowBackgroundBrushKey == null)
					navigationArrowBackgroundBrushKey = new ComponentResourceKey(typeof(AeroWizard), "NavigationArrowBackgroundBrushKey"); 
				return navigationArrowBackgroundBrushKey; 
			}
		}

		private static ResourceKey navigationButtonBackgroundDisabledBrushKey;

		/// <summary>
		/// Identifies the navigation button background disabled brush resource key.
		/// </summary>
		/// <value>The navigation button background disabled brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey NavigationButtonBackgroundDisabledBrushKey
		{
			get
			{
				if (navigationButtonBackgroundDisabledBrushKey == null)
					navigationButtonBackgroundDisabledBrushKey = new ComponentResourceKey(typeof(AeroWizard), "NavigationButtonBackgroundDisabledBrushKey"); 
				return navigationButtonBackgroundDisabledBrushKey; 
			}
		}

		private static ResourceKey navigationButtonBackgroundHoverBrushKey;

		/// <summary>
		/// Identifies the navigation button background hover brush resource key.
		/// </summary>
		/// <value>The navigation button background hover brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey NavigationButtonBackgroundHoverBrushKey
		{
			get
			{
				if (navigationButtonBackgroundHoverBrushKey == null)
					navigationButtonBackgroundHoverBrushKey = new ComponentResourceKey(typeof(AeroWizard), "NavigationButtonBackgroundHoverBrushKey"); 
				return navigationButtonBackgroundHoverBrushKey; 
			}
		}

		private static ResourceKey navigationButtonBackgroundNormalBrushKey;

		/// <summary>
		/// Identifies the navigation button background normal brush resource key.
		/// </summary>
		/// <value>The navigation button background normal brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey NavigationButtonBackgroundNormalBrushKey
		{
			get
			{
				if (navigationButtonBackgroundNormalBrushKey == null)
					navigationButtonBackgroundNormalBrushKey = new ComponentResourceKey(typeof(AeroWizard), "NavigationButtonBackgroundNormalBrushKey"); 
				return navigationButtonBackgroundNormalBrushKey; 
			}
		}

		private static ResourceKey navigationButtonBackgroundPressedBrushKey;

		/// <summary>
		/// Identifies the navigation button background pressed brush resource key.
		/// </summary>
		/// <value>The navigation button background pressed brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey NavigationButtonBackgroundPressedBrushKey
		{
			get
			{
				if (navigationButtonBackgroundPressedBrushKey == null)
					navigationButtonBackgroundPressedBrushKey = new ComponentResourceKey(typeof(AeroWizard), "NavigationButtonBackgroundPressedBrushKey"); 
				return navigationButtonBackgroundPressedBrushKey; 
			}
		}

		private static ResourceKey navigationButtonForegroundDisabledBrushKey;

		/// <summary>
		/// Identifies the navigation button foreground disabled brush resource key.
		/// </summary>
		/// <value>The navigation button foreground disabled brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey NavigationButtonForegroundDisabledBrushKey
		{
			get
			{
				if (navigationButtonForegroundDisabledBrushKey == null)
					navigationButtonForegroundDisabledBrushKey = new ComponentResourceKey(typeof(AeroWizard), "NavigationButtonForegroundDisabledBrushKey"); 
				return navigationButtonForegroundDisabledBrushKey; 
			}
		}

		private static ResourceKey navigationButtonForegroundNormalBrushKey;

		/// <summary>
		/// Identifies the navigation button foreground normal brush resource key.
		/// </summary>
		/// <value>The navigation button foreground normal brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey NavigationButtonForegroundNormalBrushKey
		{
			get
			{
				if (navigationButtonForegroundNormalBrushKey == null)
					navigationButtonForegroundNormalBrushKey = new ComponentResourceKey(typeof(AeroWizard), "NavigationButtonForegroundNormalBrushKey"); 
				return navigationButtonForegroundNormalBrushKey; 
			}
		}

		private static ResourceKey navigationButtonShadowBrushKey;

		/// <summary>
		/// Identifies the navigation button shadow brush resource key.
		/// </summary>
		/// <value>The navigation button shadow brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey NavigationButtonShadowBrushKey
		{
			get
			{
				if (navigationButtonShadowBrushKey == null)
					navigationButtonShadowBrushKey = new ComponentResourceKey(typeof(AeroWizard), "NavigationButtonShadowBrushKey"); 
				return navigationButtonShadowBrushKey; 
			}
		}

		#endregion

		#region PageInterior

		private static ResourceKey pageInteriorBackgroundBrushKey;

		/// <summary>
		/// Identifies the page interior background brush resource key.
		/// </summary>
		/// <value>The page interior background brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey PageInteriorBackgroundBrushKey
		{
			get
			{
				if (pageInteriorBackgroundBrushKey == null)
					pageInteriorBackgroundBrushKey = new ComponentResourceKey(typeof(AeroWizard), "PageInteriorBackgroundBrushKey"); 
				return pageInteriorBackgroundBrushKey; 
			}
		}

		private static ResourceKey pageInteriorHeaderBackgroundBrushKey;

		/// <summary>
		/// Identifies the page interior header background brush resource key.
		/// </summary>
		/// <value>The page interior header background brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey PageInteriorHeaderBackgroundBrushKey
		{
			get
			{
				if (pageInteriorHeaderBackgroundBrushKey == null)
					pageInteriorHeaderBackgroundBrushKey = new ComponentResourceKey(typeof(AeroWizard), "PageInteriorHeaderBackgroundBrushKey"); 
				return pageInteriorHeaderBackgroundBrushKey; 
			}
		}

		private static ResourceKey pageInteriorHeaderForegroundBrushKey;

		/// <summary>
		/// Identifies the page interior header foreground brush resource key.
		/// </summary>
		/// <value>The page interior header foreground brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey PageInteriorHeaderForegroundBrushKey
		{
			get
			{
				if (pageInteriorHeaderForegroundBrushKey == null)
					pageInteriorHeaderForegroundBrushKey = new ComponentResourceKey(typeof(AeroWizard), "PageInteriorHeaderForegroundBrushKey"); 
				return pageInteriorHeaderForegroundBrushKey; 
			}
		}

		#endregion

		#region Style

		private static ResourceKey pageStyleKey;

		/// <summary>
		/// Identifies the page style resource key.
		/// </summary>
		/// <value>The page style resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey PageStyleKey
		{
			get { 
				if (pageStyleKey == null)
					pageStyleKey = new ComponentResourceKey(typeof(AeroWizard), "PageStyleKey"); 
				return pageStyleKey; 
			}
		}

		#endregion

		#endregion
	}
}
