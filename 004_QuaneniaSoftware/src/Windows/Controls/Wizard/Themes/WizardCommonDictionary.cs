using System.Windows;
using QuaneniaSoftware.Windows.Themes;

namespace QuaneniaSoftware.Windows.Controls.Wizard.Themes
{
	/// <summary>
	/// Represents the common XAML ResourceDictionary for all standard theme versions of Wizard.
	/// </summary>
	public abstract class WizardCommonDictionary : WizardBaseDictionary
	{
		#region Resource Keys

		#region Background

		private static ResourceKey backgroundBrushKey;

		/// <summary>
		/// Identifies the background brush resource key.
		/// </summary>
		/// <value>The background brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey BackgroundBrushKey
		{
			get { 
				if (backgroundBrushKey == null)
					backgroundBrushKey = new ComponentResourceKey(typeof(Wizard), "BackgroundBrushKey"); 
				return backgroundBrushKey; 
			}
		}

		#endregion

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
					buttonContainerBackgroundBrushKey = new ComponentResourceKey(typeof(Wizard), "ButtonContainerBackgroundBrushKey"); 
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
					buttonContainerBorderBrushKey = new ComponentResourceKey(typeof(Wizard), "ButtonContainerBorderBrushKey"); 
				return buttonContainerBorderBrushKey; 
			}
		}

		#endregion

		#region PageBlank

		private static ResourceKey pageBlankBackgroundBrushKey;

		/// <summary>
		/// Identifies the blank page background brush resource key.
		/// </summary>
		/// <value>The blank page background brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey PageBlankBackgroundBrushKey
		{
			get
			{
				if (pageBlankBackgroundBrushKey == null)
					pageBlankBackgroundBrushKey = new ComponentResourceKey(typeof(Wizard), "PageBlankBackgroundBrushKey"); 
				return pageBlankBackgroundBrushKey; 
			}
		}

		private static ResourceKey pageBlankHeaderBackgroundBrushKey;

		/// <summary>
		/// Identifies the blank page header background brush resource key.
		/// </summary>
		/// <value>The blank page header background brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey PageBlankHeaderBackgroundBrushKey
		{
			get
			{
				if (pageBlankHeaderBackgroundBrushKey == null)
					pageBlankHeaderBackgroundBrushKey = new ComponentResourceKey(typeof(Wizard), "PageBlankHeaderBackgroundBrushKey"); 
				return pageBlankHeaderBackgroundBrushKey; 
			}
		}

		#endregion

		#region PageExterior

		private static ResourceKey pageExteriorBackgroundBrushKey;

		/// <summary>
		/// Identifies the page exterior background brush resource key.
		/// </summary>
		/// <value>The page exterior background brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey PageExteriorBackgroundBrushKey
		{
			get
			{
				if (pageExteriorBackgroundBrushKey == null)
					pageExteriorBackgroundBrushKey = new ComponentResourceKey(typeof(Wizard), "PageExteriorBackgroundBrushKey"); 
				return pageExteriorBackgroundBrushKey; 
			}
		}

		private static ResourceKey pageExteriorBorderBrushKey;

		/// <summary>
		/// Identifies the page exterior border brush resource key.
		/// </summary>
		/// <value>The page exterior border brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey PageExteriorBorderBrushKey
		{
			get
			{
				if (pageExteriorBorderBrushKey == null)
					pageExteriorBorderBrushKey = new ComponentResourceKey(typeof(Wizard), "PageExteriorBorderBrushKey"); 
				return pageExteriorBorderBrushKey; 
			}
		}

		private static ResourceKey pageExteriorHeaderBackgroundBrushKey;

		/// <summary>
		/// Identifies the page exterior header background brush resource key.
		/// </summary>
		/// <value>The page exterior header background brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey PageExteriorHeaderBackgroundBrushKey
		{
			get
			{
				if (pageExteriorHeaderBackgroundBrushKey == null)
					pageExteriorHeaderBackgroundBrushKey = new ComponentResourceKey(typeof(Wizard), "PageExteriorHeaderBackgroundBrushKey"); 
				return pageExteriorHeaderBackgroundBrushKey; 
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
					pageInteriorBackgroundBrushKey = new ComponentResourceKey(typeof(Wizard), "PageInteriorBackgroundBrushKey"); 
				return pageInteriorBackgroundBrushKey; 
			}
		}

		private static ResourceKey pageInteriorBorderBrushKey;

		/// <summary>
		/// Identifies the page interior border brush resource key.
		/// </summary>
		/// <value>The page interior border brush resource key.</value>
		/// <returns>The default resource key.</returns>
		public static ResourceKey PageInteriorBorderBrushKey
		{
			get
			{
				if (pageInteriorBorderBrushKey == null)
					pageInteriorBorderBrushKey = new ComponentResourceKey(typeof(Wizard), "PageInteriorBorderBrushKey"); 
				return pageInteriorBorderBrushKey; 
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
					pageInteriorHeaderBackgroundBrushKey = new ComponentResourceKey(typeof(Wizard), "PageInteriorHeaderBackgroundBrushKey"); 
				return pageInteriorHeaderBackgroundBrushKey; 
			}
		}

		#endregion

		#endregion
	}
}
