namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes {
	using System;
	using System.Windows;

    /// <summary>
    /// Provides a base class for common ribbon theme keys.
    /// </summary>
	public abstract partial class RibbonCommonDictionary : RibbonBaseDictionary {
		private static ComponentResourceKey checkBoxOuterBackgroundHoverBrushKey_;
		private static ComponentResourceKey checkBoxInnerBorderHoverBrushKey_;
		private static ComponentResourceKey checkBoxOuterBackgroundPressedBrushKey_;
		private static ComponentResourceKey checkBoxInnerBorderPressedBrushKey_;
		private static ComponentResourceKey checkBoxOuterBackgroundDisabledBrushKey_;
		private static ComponentResourceKey checkBoxInnerBorderDisabledBrushKey_;
		private static ComponentResourceKey contextMenuOverflowButtonBackgroundNormalBrushKey_;
		private static ComponentResourceKey contextMenuOverflowButtonBackgroundHoverBrushKey_;
		private static ComponentResourceKey contextualTabGroupForegroundBrushKey_;
		private static ComponentResourceKey editControlBorderNormalBrushKey_;
		private static ComponentResourceKey editControlBackgroundNormalBrushKey_;
		private static ComponentResourceKey editControlBackgroundHoverBrushKey_;
		private static ComponentResourceKey editControlButtonPartBackgroundHoverBrushKey_;
		private static ComponentResourceKey editControlBorderDisabledBrushKey_;
		private static ComponentResourceKey editControlBackgroundDisabledBrushKey_;
		private static ComponentResourceKey ribbonGalleryBorderNormalBrushKey_;
		private static ComponentResourceKey ribbonGalleryBackgroundNormalBrushKey_;
		private static ComponentResourceKey ribbonGalleryBorderHoverBrushKey_;
		private static ComponentResourceKey ribbonGalleryBackgroundHoverBrushKey_;
		private static ComponentResourceKey ribbonGalleryButtonOuterBorderNormalBrushKey_;
		private static ComponentResourceKey ribbonGalleryButtonInnerBorderNormalBrushKey_;
		private static ComponentResourceKey ribbonGalleryButtonBackgroundNormalBrushKey_;
		private static ComponentResourceKey ribbonGalleryButtonOuterBorderDisabledBrushKey_;
		private static ComponentResourceKey ribbonGalleryButtonInnerBorderDisabledBrushKey_;
		private static ComponentResourceKey ribbonGalleryButtonBackgroundDisabledBrushKey_;
		private static ComponentResourceKey popupGalleryFilterBackgroundBrushKey_;
		private static ComponentResourceKey popupGalleryFilterForegroundNormalBrushKey_;
		private static ComponentResourceKey popupGalleryFilterForegroundHoverBrushKey_;
		private static ComponentResourceKey popupGalleryResizeGripSeparatorBrushKey_;
		private static ComponentResourceKey popupGalleryResizeGripBackgroundBrushKey_;
		private static ComponentResourceKey popupGalleryResizeGripDarkBrushKey_;
		private static ComponentResourceKey popupGalleryResizeGripLightBrushKey_;
		private static ComponentResourceKey groupExpandedOuterBorderNormalBrushKey_;
		private static ComponentResourceKey groupExpandedOuterBorderHoverBrushKey_;
		private static ComponentResourceKey groupExpandedInnerBorderBrushKey_;
		private static ComponentResourceKey groupExpandedBackgroundHoverBrushKey_;
		private static ComponentResourceKey groupCollapsedOuterBorderNormalBrushKey_;
		private static ComponentResourceKey groupCollapsedInnerBorderNormalBrushKey_;
		private static ComponentResourceKey groupCollapsedBackgroundNormalBrushKey_;
		private static ComponentResourceKey groupCollapsedOuterBorderHoverBrushKey_;
		private static ComponentResourceKey groupCollapsedInnerBorderHoverBrushKey_;
		private static ComponentResourceKey groupCollapsedBackgroundHoverBrushKey_;
		private static ComponentResourceKey groupCollapsedOuterBorderPressedBrushKey_;
		private static ComponentResourceKey groupCollapsedBackgroundPressedBrushKey_;
		private static ComponentResourceKey groupCollapsedImageBorderBrushKey_;
		private static ComponentResourceKey groupCollapsedImageLabelBackgroundBrushKey_;
		private static ComponentResourceKey groupLabelBackgroundNormalBrushKey_;
		private static ComponentResourceKey groupLabelBackgroundHoverBrushKey_;
		private static ComponentResourceKey groupLabelForegroundBrushKey_;
		private static ComponentResourceKey groupLabelDialogLauncherGlyph1BrushKey_;
		/// <summary>
		/// ComponentResourceKey for the key for the outer background brush for CheckBox controls in the hovered state.
		/// </summary>
		public static ResourceKey CheckBoxOuterBackgroundHoverBrushKey {
			get {
				if (ReferenceEquals(checkBoxOuterBackgroundHoverBrushKey_, null)) checkBoxOuterBackgroundHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "CheckBoxOuterBackgroundHoverBrush");
				return checkBoxOuterBackgroundHoverBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the inner border brush for CheckBox controls in the hovered state.
		/// </summary>
		public static ResourceKey CheckBoxInnerBorderHoverBrushKey {
			get {
				if (ReferenceEquals(checkBoxInnerBorderHoverBrushKey_, null)) checkBoxInnerBorderHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "CheckBoxInnerBorderHoverBrush");
				return checkBoxInnerBorderHoverBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the inner background brush for CheckBox controls in the hovered state.
		/// </summary>
		public static ResourceKey CheckBoxInnerBackgroundHoverBrushKey {
			get {
				if (ReferenceEquals(checkBoxInnerBackgroundHoverBrushKey, null)) checkBoxInnerBackgroundHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), "CheckBoxInnerBackgroundHoverBrush");
				return checkBoxInnerBackgroundHoverBrushKey;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the outer border brush for CheckBox controls in the pressed state.
		/// </summary>
		public static ResourceKey CheckBoxOuterBorderPressedBrushKey {
			get {
				if (ReferenceEquals(checkBoxOuterBorderPressedBrushKey, null)) checkBoxOuterBorderPressedBrushKey = new ComponentResourceKey(typeof(Ribbon), "CheckBoxOuterBorderPressedBrush");
				return checkBoxOuterBorderPressedBrushKey;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the outer background brush for CheckBox controls in the pressed state.
		/// </summary>
		public static ResourceKey CheckBoxOuterBackgroundPressedBrushKey {
			get {
				if (ReferenceEquals(checkBoxOuterBackgroundPressedBrushKey_, null)) checkBoxOuterBackgroundPressedBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "CheckBoxOuterBackgroundPressedBrush");
				return checkBoxOuterBackgroundPressedBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the inner border brush for CheckBox controls in the pressed state.
		/// </summary>
		public static ResourceKey CheckBoxInnerBorderPressedBrushKey {
			get {
				if (ReferenceEquals(checkBoxInnerBorderPressedBrushKey_, null)) checkBoxInnerBorderPressedBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "CheckBoxInnerBorderPressedBrush");
				return checkBoxInnerBorderPressedBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the inner background brush for CheckBox controls in the pressed state.
		/// </summary>
		public static ResourceKey CheckBoxInnerBackgroundPressedBrushKey {
			get {
				if (ReferenceEquals(checkBoxInnerBackgroundPressedBrushKey, null)) checkBoxInnerBackgroundPressedBrushKey = new ComponentResourceKey(typeof(Ribbon), "CheckBoxInnerBackgroundPressedBrush");
				return checkBoxInnerBackgroundPressedBrushKey;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the outer border brush for CheckBox controls in the disabled state.
		/// </summary>
		public static ResourceKey CheckBoxOuterBorderDisabledBrushKey {
			get {
				if (ReferenceEquals(checkBoxOuterBorderDisabledBrushKey, null)) checkBoxOuterBorderDisabledBrushKey = new ComponentResourceKey(typeof(Ribbon), "CheckBoxOuterBorderDisabledBrush");
				return checkBoxOuterBorderDisabledBrushKey;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the outer background brush for CheckBox controls in the disabled state.
		/// </summary>
		public static ResourceKey CheckBoxOuterBackgroundDisabledBrushKey {
			get {
				if (ReferenceEquals(checkBoxOuterBackgroundDisabledBrushKey_, null)) checkBoxOuterBackgroundDisabledBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "CheckBoxOuterBackgroundDisabledBrush");
				return checkBoxOuterBackgroundDisabledBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the inner border brush for CheckBox controls in the disabled state.
		/// </summary>
		public static ResourceKey CheckBoxInnerBorderDisabledBrushKey {
			get {
				if (ReferenceEquals(checkBoxInnerBorderDisabledBrushKey_, null)) checkBoxInnerBorderDisabledBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "CheckBoxInnerBorderDisabledBrush");
				return checkBoxInnerBorderDisabledBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the inner background brush for CheckBox controls in the disabled state.
		/// </summary>
		public static ResourceKey CheckBoxInnerBackgroundDisabledBrushKey {
			get {
				if (ReferenceEquals(checkBoxInnerBackgroundDisabledBrushKey, null)) checkBoxInnerBackgroundDisabledBrushKey = new ComponentResourceKey(typeof(Ribbon), "CheckBoxInnerBackgroundDisabledBrush");
				return checkBoxInnerBackgroundDisabledBrushKey;
			}
		}

		/// <summary>
		/// ComponentResourceKey for the key for the context menu overflow button brush in the normal state.
		/// </summary>
		public static ResourceKey ContextMenuOverflowButtonBackgroundNormalBrushKey {
			get {
				if (ReferenceEquals(contextMenuOverflowButtonBackgroundNormalBrushKey_, null)) contextMenuOverflowButtonBackgroundNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "ContextMenuOverflowButtonBackgroundNormalBrush");
				return contextMenuOverflowButtonBackgroundNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the context menu overflow button brush in the hover state.
		/// </summary>
		public static ResourceKey ContextMenuOverflowButtonBackgroundHoverBrushKey {
			get {
				if (ReferenceEquals(contextMenuOverflowButtonBackgroundHoverBrushKey_, null)) contextMenuOverflowButtonBackgroundHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "ContextMenuOverflowButtonBackgroundHoverBrush");
				return contextMenuOverflowButtonBackgroundHoverBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the contextual tab group foreground brush.
		/// </summary>
		public static ResourceKey ContextualTabGroupForegroundBrushKey
			 {
			get {
				if (ReferenceEquals(contextualTabGroupForegroundBrushKey_, null)) contextualTabGroupForegroundBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "ContextualTabGroupForegroundBrush");
				return contextualTabGroupForegroundBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the edit control border brush in the normal state.
		/// </summary>
		public static ResourceKey EditControlBorderNormalBrushKey {
			get {
				if (ReferenceEquals(editControlBorderNormalBrushKey_, null)) editControlBorderNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "EditControlBorderNormalBrush");
				return editControlBorderNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the edit control background brush in the normal state.
		/// </summary>
		public static ResourceKey EditControlBackgroundNormalBrushKey {
			get {
				if (ReferenceEquals(editControlBackgroundNormalBrushKey_, null)) editControlBackgroundNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "EditControlBackgroundNormalBrush");
				return editControlBackgroundNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the edit control background brush in the hover state.
		/// </summary>
		public static ResourceKey EditControlBackgroundHoverBrushKey {
			get {
				if (ReferenceEquals(editControlBackgroundHoverBrushKey_, null)) editControlBackgroundHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "EditControlBackgroundHoverBrush");
				return editControlBackgroundHoverBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the edit control button part background brush in the hover state.
		/// </summary>
		public static ResourceKey EditControlButtonPartBackgroundHoverBrushKey {
			get {
				if (ReferenceEquals(editControlButtonPartBackgroundHoverBrushKey_, null)) editControlButtonPartBackgroundHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "EditControlButtonPartBackgroundHoverBrush");
				return editControlButtonPartBackgroundHoverBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the edit control border brush in the disabled state.
		/// </summary>
		public static ResourceKey EditControlBorderDisabledBrushKey {
			get {
				if (ReferenceEquals(editControlBorderDisabledBrushKey_, null)) editControlBorderDisabledBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "EditControlBorderDisabledBrush");
				return editControlBorderDisabledBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the edit control background brush in the disabled state.
		/// </summary>
		public static ResourceKey EditControlBackgroundDisabledBrushKey {
			get {
				if (ReferenceEquals(editControlBackgroundDisabledBrushKey_, null)) editControlBackgroundDisabledBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "EditControlBackgroundDisabledBrush");
				return editControlBackgroundDisabledBrushKey_;
			}
		}

		/// <summary>
		/// ComponentResourceKey for the key for the ribbon gallery border brush in the normal state.
		/// </summary>
		public static ResourceKey RibbonGalleryBorderNormalBrushKey {
			get {
				if (ReferenceEquals(ribbonGalleryBorderNormalBrushKey_, null)) ribbonGalleryBorderNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "RibbonGalleryBorderNormalBrush");
				return ribbonGalleryBorderNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the ribbon gallery background brush in the normal state.
		/// </summary>
		public static ResourceKey RibbonGalleryBackgroundNormalBrushKey {
			get {
				if (ReferenceEquals(ribbonGalleryBackgroundNormalBrushKey_, null)) ribbonGalleryBackgroundNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "RibbonGalleryBackgroundNormalBrush");
				return ribbonGalleryBackgroundNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the ribbon gallery border brush in the hover state.
		/// </summary>
		public static ResourceKey RibbonGalleryBorderHoverBrushKey {
			get {
				if (ReferenceEquals(ribbonGalleryBorderHoverBrushKey_, null)) ribbonGalleryBorderHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "RibbonGalleryBorderHoverBrush");
				return ribbonGalleryBorderHoverBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the ribbon gallery background brush in the hover state.
		/// </summary>
		public static ResourceKey RibbonGalleryBackgroundHoverBrushKey {
			get {
				if (ReferenceEquals(ribbonGalleryBackgroundHoverBrushKey_, null)) ribbonGalleryBackgroundHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "RibbonGalleryBackgroundHoverBrush");
				return ribbonGalleryBackgroundHoverBrushKey_;
			}
		}

		/// <summary>
		/// ComponentResourceKey for the key for the ribbon gallery button outer border brush in the normal state.
		/// </summary>
		public static ResourceKey RibbonGalleryButtonOuterBorderNormalBrushKey {
			get {
				if (ReferenceEquals(ribbonGalleryButtonOuterBorderNormalBrushKey_, null)) ribbonGalleryButtonOuterBorderNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "RibbonGalleryButtonOuterBorderNormalBrush");
				return ribbonGalleryButtonOuterBorderNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the ribbon gallery button inner border brush in the normal state.
		/// </summary>
		public static ResourceKey RibbonGalleryButtonInnerBorderNormalBrushKey {
			get {
				if (ReferenceEquals(ribbonGalleryButtonInnerBorderNormalBrushKey_, null)) ribbonGalleryButtonInnerBorderNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "RibbonGalleryButtonInnerBorderNormalBrush");
				return ribbonGalleryButtonInnerBorderNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the ribbon gallery button background brush in the normal state.
		/// </summary>
		public static ResourceKey RibbonGalleryButtonBackgroundNormalBrushKey {
			get {
				if (ReferenceEquals(ribbonGalleryButtonBackgroundNormalBrushKey_, null)) ribbonGalleryButtonBackgroundNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "RibbonGalleryButtonBackgroundNormalBrush");
				return ribbonGalleryButtonBackgroundNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the ribbon gallery button outer border brush in the disabled state.
		/// </summary>
		public static ResourceKey RibbonGalleryButtonOuterBorderDisabledBrushKey {
			get {
				if (ReferenceEquals(ribbonGalleryButtonOuterBorderDisabledBrushKey_, null)) ribbonGalleryButtonOuterBorderDisabledBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "RibbonGalleryButtonOuterBorderDisabledBrush");
				return ribbonGalleryButtonOuterBorderDisabledBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the ribbon gallery button inner border brush in the disabled state.
		/// </summary>
		public static ResourceKey RibbonGalleryButtonInnerBorderDisabledBrushKey {
			get {
				if (ReferenceEquals(ribbonGalleryButtonInnerBorderDisabledBrushKey_, null)) ribbonGalleryButtonInnerBorderDisabledBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "RibbonGalleryButtonInnerBorderDisabledBrush");
				return ribbonGalleryButtonInnerBorderDisabledBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the ribbon gallery button background brush in the disabled state.
		/// </summary>
		public static ResourceKey RibbonGalleryButtonBackgroundDisabledBrushKey {
			get {
				if (ReferenceEquals(ribbonGalleryButtonBackgroundDisabledBrushKey_, null)) ribbonGalleryButtonBackgroundDisabledBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "RibbonGalleryButtonBackgroundDisabledBrush");
				return ribbonGalleryButtonBackgroundDisabledBrushKey_;
			}
		}

		/// <summary>
		/// ComponentResourceKey for the key for the popup gallery filter background brush.
		/// </summary>
		public static ResourceKey PopupGalleryFilterBackgroundBrushKey {
			get {
				if (ReferenceEquals(popupGalleryFilterBackgroundBrushKey_, null)) popupGalleryFilterBackgroundBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "PopupGalleryFilterBackgroundBrush");
				return popupGalleryFilterBackgroundBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the popup gallery filter foreground brush in the normal state.
		/// </summary>
		public static ResourceKey PopupGalleryFilterForegroundNormalBrushKey {
			get {
				if (ReferenceEquals(popupGalleryFilterForegroundNormalBrushKey_, null)) popupGalleryFilterForegroundNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "PopupGalleryFilterForegroundNormalBrush");
				return popupGalleryFilterForegroundNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the popup gallery filter foreground brush in the hover state.
		/// </summary>
		public static ResourceKey PopupGalleryFilterForegroundHoverBrushKey {
			get {
				if (ReferenceEquals(popupGalleryFilterForegroundHoverBrushKey_, null)) popupGalleryFilterForegroundHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "PopupGalleryFilterForegroundHoverBrush");
				return popupGalleryFilterForegroundHoverBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the popup gallery resize grip separator brush.
		/// </summary>
		public static ResourceKey PopupGalleryResizeGripSeparatorBrushKey {
			get {
				if (ReferenceEquals(popupGalleryResizeGripSeparatorBrushKey_, null)) popupGalleryResizeGripSeparatorBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "PopupGalleryResizeGripSeparatorBrush");
				return popupGalleryResizeGripSeparatorBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the popup gallery resize grip background brush.
		/// </summary>
		public static ResourceKey PopupGalleryResizeGripBackgroundBrushKey {
			get {
				if (ReferenceEquals(popupGalleryResizeGripBackgroundBrushKey_, null)) popupGalleryResizeGripBackgroundBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "PopupGalleryResizeGripBackgroundBrush");
				return popupGalleryResizeGripBackgroundBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the popup gallery resize grip dark brush.
		/// </summary>
		public static ResourceKey PopupGalleryResizeGripDarkBrushKey {
			get {
				if (ReferenceEquals(popupGalleryResizeGripDarkBrushKey_, null)) popupGalleryResizeGripDarkBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "PopupGalleryResizeGripDarkBrush");
				return popupGalleryResizeGripDarkBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the popup gallery resize grip light brush.
		/// </summary>
		public static ResourceKey PopupGalleryResizeGripLightBrushKey {
			get {
				if (ReferenceEquals(popupGalleryResizeGripLightBrushKey_, null)) popupGalleryResizeGripLightBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "PopupGalleryResizeGripLightBrush");
				return popupGalleryResizeGripLightBrushKey_;
			}
		}

		/// <summary>
		/// ComponentResourceKey for the key for the expanded group outer border brush in the normal state.
		/// </summary>
		public static ResourceKey GroupExpandedOuterBorderNormalBrushKey {
			get {
				if (ReferenceEquals(groupExpandedOuterBorderNormalBrushKey_, null)) groupExpandedOuterBorderNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "GroupExpandedOuterBorderNormalBrush");
				return groupExpandedOuterBorderNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the expanded group outer border brush in the hover state.
		/// </summary>
		public static ResourceKey GroupExpandedOuterBorderHoverBrushKey {
			get {
				if (ReferenceEquals(groupExpandedOuterBorderHoverBrushKey_, null)) groupExpandedOuterBorderHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "GroupExpandedOuterBorderHoverBrush");
				return groupExpandedOuterBorderHoverBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the expanded group inner border brush.
		/// </summary>
		public static ResourceKey GroupExpandedInnerBorderBrushKey {
			get {
				if (ReferenceEquals(groupExpandedInnerBorderBrushKey_, null)) groupExpandedInnerBorderBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "GroupExpandedInnerBorderBrush");
				return groupExpandedInnerBorderBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the expanded group background brush in the hover state.
		/// </summary>
		public static ResourceKey GroupExpandedBackgroundHoverBrushKey {
			get {
				if (ReferenceEquals(groupExpandedBackgroundHoverBrushKey_, null)) groupExpandedBackgroundHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "GroupExpandedBackgroundHoverBrush");
				return groupExpandedBackgroundHoverBrushKey_;
			}
		}

		/// <summary>
		/// ComponentResourceKey for the key for the collapsed group outer border brush in the normal state.
		/// </summary>
		public static ResourceKey GroupCollapsedOuterBorderNormalBrushKey {
			get {
				if (ReferenceEquals(groupCollapsedOuterBorderNormalBrushKey_, null)) groupCollapsedOuterBorderNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "GroupCollapsedOuterBorderNormalBrush");
				return groupCollapsedOuterBorderNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the collapsed group inner border brush in the normal state.
		/// </summary>
		public static ResourceKey GroupCollapsedInnerBorderNormalBrushKey {
			get {
				if (ReferenceEquals(groupCollapsedInnerBorderNormalBrushKey_, null)) groupCollapsedInnerBorderNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "GroupCollapsedInnerBorderNormalBrush");
				return groupCollapsedInnerBorderNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the collapsed group background brush in the normal state.
		/// </summary>
		public static ResourceKey GroupCollapsedBackgroundNormalBrushKey {
			get {
				if (ReferenceEquals(groupCollapsedBackgroundNormalBrushKey_, null)) groupCollapsedBackgroundNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "GroupCollapsedBackgroundNormalBrush");
				return groupCollapsedBackgroundNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the collapsed group outer border brush in the hover state.
		/// </summary>
		public static ResourceKey GroupCollapsedOuterBorderHoverBrushKey {
			get {
				if (ReferenceEquals(groupCollapsedOuterBorderHoverBrushKey_, null)) groupCollapsedOuterBorderHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "GroupCollapsedOuterBorderHoverBrush");
				return groupCollapsedOuterBorderHoverBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the collapsed group inner border brush in the hover state.
		/// </summary>
		public static ResourceKey GroupCollapsedInnerBorderHoverBrushKey {
			get {
				if (ReferenceEquals(groupCollapsedInnerBorderHoverBrushKey_, null)) groupCollapsedInnerBorderHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "GroupCollapsedInnerBorderHoverBrush");
				return groupCollapsedInnerBorderHoverBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the collapsed group background brush in the hover state.
		/// </summary>
		public static ResourceKey GroupCollapsedBackgroundHoverBrushKey {
			get {
				if (ReferenceEquals(groupCollapsedBackgroundHoverBrushKey_, null)) groupCollapsedBackgroundHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "GroupCollapsedBackgroundHoverBrush");
				return groupCollapsedBackgroundHoverBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the collapsed group outer border brush in the pressed state.
		/// </summary>
		public static ResourceKey GroupCollapsedOuterBorderPressedBrushKey {
			get {
				if (ReferenceEquals(groupCollapsedOuterBorderPressedBrushKey_, null)) groupCollapsedOuterBorderPressedBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "GroupCollapsedOuterBorderPressedBrush");
				return groupCollapsedOuterBorderPressedBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the collapsed group background brush in the pressed state.
		/// </summary>
		public static ResourceKey GroupCollapsedBackgroundPressedBrushKey {
			get {
				if (ReferenceEquals(groupCollapsedBackgroundPressedBrushKey_, null)) groupCollapsedBackgroundPressedBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "GroupCollapsedBackgroundPressedBrush");
				return groupCollapsedBackgroundPressedBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the collapsed group image border brush.
		/// </summary>
		public static ResourceKey GroupCollapsedImageBorderBrushKey {
			get {
				if (ReferenceEquals(groupCollapsedImageBorderBrushKey_, null)) groupCollapsedImageBorderBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "GroupCollapsedImageBorderBrush");
				return groupCollapsedImageBorderBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the collapsed group image label background brush.
		/// </summary>
		public static ResourceKey GroupCollapsedImageLabelBackgroundBrushKey {
			get {
				if (ReferenceEquals(groupCollapsedImageLabelBackgroundBrushKey_, null)) groupCollapsedImageLabelBackgroundBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "GroupCollapsedImageLabelBackgroundBrush");
				return groupCollapsedImageLabelBackgroundBrushKey_;
			}
		}

		/// <summary>
		/// ComponentResourceKey for the key for the group label background brush in the normal state.
		/// </summary>
		public static ResourceKey GroupLabelBackgroundNormalBrushKey {
			get {
				if (ReferenceEquals(groupLabelBackgroundNormalBrushKey_, null)) groupLabelBackgroundNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "GroupLabelBackgroundNormalBrush");
				return groupLabelBackgroundNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the group label background brush in the hover state.
		/// </summary>
		public static ResourceKey GroupLabelBackgroundHoverBrushKey {
			get {
				if (ReferenceEquals(groupLabelBackgroundHoverBrushKey_, null)) groupLabelBackgroundHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "GroupLabelBackgroundHoverBrush");
				return groupLabelBackgroundHoverBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the group label foreground brush.
		/// </summary>
		public static ResourceKey GroupLabelForegroundBrushKey {
			get {
				if (ReferenceEquals(groupLabelForegroundBrushKey_, null)) groupLabelForegroundBrushKey_ = new ComponentResourceKey(typeof(Ribbon), "GroupLabelForegroundBrush");
				return groupLabelForegroundBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the group label dialog launcher glyph 1 brush.
		/// </summary>
		public static ResourceKey GroupLabelDialogLauncherGlyph1BrushKey {
			get {
				if (ReferenceEquals(groupLabelDialogLauncherGlyph1BrushKey_, null)) groupLabelDialogLauncherGlyph1BrushKey_ = new ComponentResourceKey(typeof(Ribbon), "GroupLabelDialogLauncherGlyph1Brush");
				return groupLabelDialogLauncherGlyph1BrushKey_;
			}
		}
	}
}
