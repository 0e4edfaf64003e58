namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes {
	using System;
	using System.Windows;

    /// <summary>
    /// Provides a base class for common ribbon theme keys.
    /// </summary>
	public abstract partial class RibbonCommonDictionary : RibbonBaseDictionary {
		/// <summary>
		/// ComponentResourceKey for the key for the outer background brush for CheckBox controls in the hovered state.
		/// </summary>
		public static ResourceKey CheckBoxOuterBackgroundHoverBrushKey {
			get {
				if (ReferenceEquals(checkBoxOuterBackgroundHoverBrushKey_, null)) checkBoxOuterBackgroundHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(1 + 3));
				return checkBoxOuterBackgroundHoverBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the inner border brush for CheckBox controls in the hovered state.
		/// </summary>
		public static ResourceKey CheckBoxInnerBorderHoverBrushKey {
			get {
				if (ReferenceEquals(checkBoxInnerBorderHoverBrushKey_, null)) checkBoxInnerBorderHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(3 + 14));
				return checkBoxInnerBorderHoverBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the inner background brush for CheckBox controls in the hovered state.
		/// </summary>
		public static ResourceKey CheckBoxInnerBackgroundHoverBrushKey {
			get {
				if (ReferenceEquals(checkBoxInnerBackgroundHoverBrushKey_, null)) checkBoxInnerBackgroundHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(3 + 15));
				return checkBoxInnerBackgroundHoverBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the outer border brush for CheckBox controls in the pressed state.
		/// </summary>
		public static ResourceKey CheckBoxOuterBorderPressedBrushKey {
			get {
				if (ReferenceEquals(checkBoxOuterBorderPressedBrushKey_, null)) checkBoxOuterBorderPressedBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(1 + 6));
				return checkBoxOuterBorderPressedBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the outer background brush for CheckBox controls in the pressed state.
		/// </summary>
		public static ResourceKey CheckBoxOuterBackgroundPressedBrushKey {
			get {
				if (ReferenceEquals(checkBoxOuterBackgroundPressedBrushKey_, null)) checkBoxOuterBackgroundPressedBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(1 + 8));
				return checkBoxOuterBackgroundPressedBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the inner border brush for CheckBox controls in the pressed state.
		/// </summary>
		public static ResourceKey CheckBoxInnerBorderPressedBrushKey {
			get {
				if (ReferenceEquals(checkBoxInnerBorderPressedBrushKey_, null)) checkBoxInnerBorderPressedBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(3 + 8));
				return checkBoxInnerBorderPressedBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the inner background brush for CheckBox controls in the pressed state.
		/// </summary>
		public static ResourceKey CheckBoxInnerBackgroundPressedBrushKey {
			get {
				if (ReferenceEquals(checkBoxInnerBackgroundPressedBrushKey_, null)) checkBoxInnerBackgroundPressedBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(6 + 9));
				return checkBoxInnerBackgroundPressedBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the outer border brush for CheckBox controls in the disabled state.
		/// </summary>
		public static ResourceKey CheckBoxOuterBorderDisabledBrushKey {
			get {
				if (ReferenceEquals(checkBoxOuterBorderDisabledBrushKey_, null)) checkBoxOuterBorderDisabledBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(4 + 8));
				return checkBoxOuterBorderDisabledBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the outer background brush for CheckBox controls in the disabled state.
		/// </summary>
		public static ResourceKey CheckBoxOuterBackgroundDisabledBrushKey {
			get {
				if (ReferenceEquals(checkBoxOuterBackgroundDisabledBrushKey_, null)) checkBoxOuterBackgroundDisabledBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(7 + 9));
				return checkBoxOuterBackgroundDisabledBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the inner border brush for CheckBox controls in the disabled state.
		/// </summary>
		public static ResourceKey CheckBoxInnerBorderDisabledBrushKey {
			get {
				if (ReferenceEquals(checkBoxInnerBorderDisabledBrushKey_, null)) checkBoxInnerBorderDisabledBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(1 + 13));
				return checkBoxInnerBorderDisabledBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the inner background brush for CheckBox controls in the disabled state.
		/// </summary>
		public static ResourceKey CheckBoxInnerBackgroundDisabledBrushKey {
			get {
				if (ReferenceEquals(checkBoxInnerBackgroundDisabledBrushKey_, null)) checkBoxInnerBackgroundDisabledBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(3 + 14));
				return checkBoxInnerBackgroundDisabledBrushKey_;
			}
		}

		/// <summary>
		/// ComponentResourceKey for the key for the context menu overflow button brush in the normal state.
		/// </summary>
		public static ResourceKey ContextMenuOverflowButtonBackgroundNormalBrushKey {
			get {
				if (ReferenceEquals(contextMenuOverflowButtonBackgroundNormalBrushKey_, null)) contextMenuOverflowButtonBackgroundNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(0 + 3));
				return contextMenuOverflowButtonBackgroundNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the context menu overflow button brush in the hover state.
		/// </summary>
		public static ResourceKey ContextMenuOverflowButtonBackgroundHoverBrushKey {
			get {
				if (ReferenceEquals(contextMenuOverflowButtonBackgroundHoverBrushKey_, null)) contextMenuOverflowButtonBackgroundHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(0 + 15));
				return contextMenuOverflowButtonBackgroundHoverBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the contextual tab group foreground brush.
		/// </summary>
		public static ResourceKey ContextualTabGroupForegroundBrushKey
			 {
			get {
				if (ReferenceEquals(contextualTabGroupForegroundBrushKey_, null)) contextualTabGroupForegroundBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(1 + 0));
				return contextualTabGroupForegroundBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the edit control border brush in the normal state.
		/// </summary>
		public static ResourceKey EditControlBorderNormalBrushKey {
			get {
				if (ReferenceEquals(editControlBorderNormalBrushKey_, null)) editControlBorderNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(0 + 4));
				return editControlBorderNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the edit control background brush in the normal state.
		/// </summary>
		public static ResourceKey EditControlBackgroundNormalBrushKey {
			get {
				if (ReferenceEquals(editControlBackgroundNormalBrushKey_, null)) editControlBackgroundNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(3 + 15));
				return editControlBackgroundNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the edit control background brush in the hover state.
		/// </summary>
		public static ResourceKey EditControlBackgroundHoverBrushKey {
			get {
				if (ReferenceEquals(editControlBackgroundHoverBrushKey_, null)) editControlBackgroundHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(6 + 11));
				return editControlBackgroundHoverBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the edit control button part background brush in the hover state.
		/// </summary>
		public static ResourceKey EditControlButtonPartBackgroundHoverBrushKey {
			get {
				if (ReferenceEquals(editControlButtonPartBackgroundHoverBrushKey_, null)) editControlButtonPartBackgroundHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(0 + 11));
				return editControlButtonPartBackgroundHoverBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the edit control border brush in the disabled state.
		/// </summary>
		public static ResourceKey EditControlBorderDisabledBrushKey {
			get {
				if (ReferenceEquals(editControlBorderDisabledBrushKey_, null)) editControlBorderDisabledBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(8 + 1));
				return editControlBorderDisabledBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the edit control background brush in the disabled state.
		/// </summary>
		public static ResourceKey EditControlBackgroundDisabledBrushKey {
			get {
				if (ReferenceEquals(editControlBackgroundDisabledBrushKey_, null)) editControlBackgroundDisabledBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(9 + 3));
				return editControlBackgroundDisabledBrushKey_;
			}
		}

		/// <summary>
		/// ComponentResourceKey for the key for the ribbon gallery border brush in the normal state.
		/// </summary>
		public static ResourceKey RibbonGalleryBorderNormalBrushKey {
			get {
				if (ReferenceEquals(ribbonGalleryBorderNormalBrushKey_, null)) ribbonGalleryBorderNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(2 + 3));
				return ribbonGalleryBorderNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the ribbon gallery background brush in the normal state.
		/// </summary>
		public static ResourceKey RibbonGalleryBackgroundNormalBrushKey {
			get {
				if (ReferenceEquals(ribbonGalleryBackgroundNormalBrushKey_, null)) ribbonGalleryBackgroundNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(0 + 0));
				return ribbonGalleryBackgroundNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the ribbon gallery border brush in the hover state.
		/// </summary>
		public static ResourceKey RibbonGalleryBorderHoverBrushKey {
			get {
				if (ReferenceEquals(ribbonGalleryBorderHoverBrushKey_, null)) ribbonGalleryBorderHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(1 + 5));
				return ribbonGalleryBorderHoverBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the ribbon gallery background brush in the hover state.
		/// </summary>
		public static ResourceKey RibbonGalleryBackgroundHoverBrushKey {
			get {
				if (ReferenceEquals(ribbonGalleryBackgroundHoverBrushKey_, null)) ribbonGalleryBackgroundHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(1 + 3));
				return ribbonGalleryBackgroundHoverBrushKey_;
			}
		}

		/// <summary>
		/// ComponentResourceKey for the key for the ribbon gallery button outer border brush in the normal state.
		/// </summary>
		public static ResourceKey RibbonGalleryButtonOuterBorderNormalBrushKey {
			get {
				if (ReferenceEquals(ribbonGalleryButtonOuterBorderNormalBrushKey_, null)) ribbonGalleryButtonOuterBorderNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(5 + 14));
				return ribbonGalleryButtonOuterBorderNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the ribbon gallery button inner border brush in the normal state.
		/// </summary>
		public static ResourceKey RibbonGalleryButtonInnerBorderNormalBrushKey {
			get {
				if (ReferenceEquals(ribbonGalleryButtonInnerBorderNormalBrushKey_, null)) ribbonGalleryButtonInnerBorderNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(0 + 8));
				return ribbonGalleryButtonInnerBorderNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the ribbon gallery button background brush in the normal state.
		/// </summary>
		public static ResourceKey RibbonGalleryButtonBackgroundNormalBrushKey {
			get {
				if (ReferenceEquals(ribbonGalleryButtonBackgroundNormalBrushKey_, null)) ribbonGalleryButtonBackgroundNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(0 + 1));
				return ribbonGalleryButtonBackgroundNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the ribbon gallery button outer border brush in the disabled state.
		/// </summary>
		public static ResourceKey RibbonGalleryButtonOuterBorderDisabledBrushKey {
			get {
				if (ReferenceEquals(ribbonGalleryButtonOuterBorderDisabledBrushKey_, null)) ribbonGalleryButtonOuterBorderDisabledBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(3 + 7));
				return ribbonGalleryButtonOuterBorderDisabledBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the ribbon gallery button inner border brush in the disabled state.
		/// </summary>
		public static ResourceKey RibbonGalleryButtonInnerBorderDisabledBrushKey {
			get {
				if (ReferenceEquals(ribbonGalleryButtonInnerBorderDisabledBrushKey_, null)) ribbonGalleryButtonInnerBorderDisabledBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(6 + 4));
				return ribbonGalleryButtonInnerBorderDisabledBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the ribbon gallery button background brush in the disabled state.
		/// </summary>
		public static ResourceKey RibbonGalleryButtonBackgroundDisabledBrushKey {
			get {
				if (ReferenceEquals(ribbonGalleryButtonBackgroundDisabledBrushKey_, null)) ribbonGalleryButtonBackgroundDisabledBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(3 + 16));
				return ribbonGalleryButtonBackgroundDisabledBrushKey_;
			}
		}

		/// <summary>
		/// ComponentResourceKey for the key for the popup gallery filter background brush.
		/// </summary>
		public static ResourceKey PopupGalleryFilterBackgroundBrushKey {
			get {
				if (ReferenceEquals(popupGalleryFilterBackgroundBrushKey_, null)) popupGalleryFilterBackgroundBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(0 + 0));
				return popupGalleryFilterBackgroundBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the popup gallery filter foreground brush in the normal state.
		/// </summary>
		public static ResourceKey PopupGalleryFilterForegroundNormalBrushKey {
			get {
				if (ReferenceEquals(popupGalleryFilterForegroundNormalBrushKey_, null)) popupGalleryFilterForegroundNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(2 + 3));
				return popupGalleryFilterForegroundNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the popup gallery filter foreground brush in the hover state.
		/// </summary>
		public static ResourceKey PopupGalleryFilterForegroundHoverBrushKey {
			get {
				if (ReferenceEquals(popupGalleryFilterForegroundHoverBrushKey_, null)) popupGalleryFilterForegroundHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(0 + 11));
				return popupGalleryFilterForegroundHoverBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the popup gallery resize grip separator brush.
		/// </summary>
		public static ResourceKey PopupGalleryResizeGripSeparatorBrushKey {
			get {
				if (ReferenceEquals(popupGalleryResizeGripSeparatorBrushKey_, null)) popupGalleryResizeGripSeparatorBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(4 + 15));
				return popupGalleryResizeGripSeparatorBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the popup gallery resize grip background brush.
		/// </summary>
		public static ResourceKey PopupGalleryResizeGripBackgroundBrushKey {
			get {
				if (ReferenceEquals(popupGalleryResizeGripBackgroundBrushKey_, null)) popupGalleryResizeGripBackgroundBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(6 + 7));
				return popupGalleryResizeGripBackgroundBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the popup gallery resize grip dark brush.
		/// </summary>
		public static ResourceKey PopupGalleryResizeGripDarkBrushKey {
			get {
				if (ReferenceEquals(popupGalleryResizeGripDarkBrushKey_, null)) popupGalleryResizeGripDarkBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(8 + 7));
				return popupGalleryResizeGripDarkBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the popup gallery resize grip light brush.
		/// </summary>
		public static ResourceKey PopupGalleryResizeGripLightBrushKey {
			get {
				if (ReferenceEquals(popupGalleryResizeGripLightBrushKey_, null)) popupGalleryResizeGripLightBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(3 + 3));
				return popupGalleryResizeGripLightBrushKey_;
			}
		}

		/// <summary>
		/// ComponentResourceKey for the key for the expanded group outer border brush in the normal state.
		/// </summary>
		public static ResourceKey GroupExpandedOuterBorderNormalBrushKey {
			get {
				if (ReferenceEquals(groupExpandedOuterBorderNormalBrushKey_, null)) groupExpandedOuterBorderNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(4 + 10));
				return groupExpandedOuterBorderNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the expanded group outer border brush in the hover state.
		/// </summary>
		public static ResourceKey GroupExpandedOuterBorderHoverBrushKey {
			get {
				if (ReferenceEquals(groupExpandedOuterBorderHoverBrushKey_, null)) groupExpandedOuterBorderHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(8 + 6));
				return groupExpandedOuterBorderHoverBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the expanded group inner border brush.
		/// </summary>
		public static ResourceKey GroupExpandedInnerBorderBrushKey {
			get {
				if (ReferenceEquals(groupExpandedInnerBorderBrushKey_, null)) groupExpandedInnerBorderBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(2 + 1));
				return groupExpandedInnerBorderBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the expanded group background brush in the hover state.
		/// </summary>
		public static ResourceKey GroupExpandedBackgroundHoverBrushKey {
			get {
				if (ReferenceEquals(groupExpandedBackgroundHoverBrushKey_, null)) groupExpandedBackgroundHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(0 + 5));
				return groupExpandedBackgroundHoverBrushKey_;
			}
		}

		/// <summary>
		/// ComponentResourceKey for the key for the collapsed group outer border brush in the normal state.
		/// </summary>
		public static ResourceKey GroupCollapsedOuterBorderNormalBrushKey {
			get {
				if (ReferenceEquals(groupCollapsedOuterBorderNormalBrushKey_, null)) groupCollapsedOuterBorderNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(0 + 16));
				return groupCollapsedOuterBorderNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the collapsed group inner border brush in the normal state.
		/// </summary>
		public static ResourceKey GroupCollapsedInnerBorderNormalBrushKey {
			get {
				if (ReferenceEquals(groupCollapsedInnerBorderNormalBrushKey_, null)) groupCollapsedInnerBorderNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(1 + 5));
				return groupCollapsedInnerBorderNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the collapsed group background brush in the normal state.
		/// </summary>
		public static ResourceKey GroupCollapsedBackgroundNormalBrushKey {
			get {
				if (ReferenceEquals(groupCollapsedBackgroundNormalBrushKey_, null)) groupCollapsedBackgroundNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(0 + 0));
				return groupCollapsedBackgroundNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the collapsed group outer border brush in the hover state.
		/// </summary>
		public static ResourceKey GroupCollapsedOuterBorderHoverBrushKey {
			get {
				if (ReferenceEquals(groupCollapsedOuterBorderHoverBrushKey_, null)) groupCollapsedOuterBorderHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(5 + 10));
				return groupCollapsedOuterBorderHoverBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the collapsed group inner border brush in the hover state.
		/// </summary>
		public static ResourceKey GroupCollapsedInnerBorderHoverBrushKey {
			get {
				if (ReferenceEquals(groupCollapsedInnerBorderHoverBrushKey_, null)) groupCollapsedInnerBorderHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(5 + 7));
				return groupCollapsedInnerBorderHoverBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the collapsed group background brush in the hover state.
		/// </summary>
		public static ResourceKey GroupCollapsedBackgroundHoverBrushKey {
			get {
				if (ReferenceEquals(groupCollapsedBackgroundHoverBrushKey_, null)) groupCollapsedBackgroundHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(1 + 7));
				return groupCollapsedBackgroundHoverBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the collapsed group outer border brush in the pressed state.
		/// </summary>
		public static ResourceKey GroupCollapsedOuterBorderPressedBrushKey {
			get {
				if (ReferenceEquals(groupCollapsedOuterBorderPressedBrushKey_, null)) groupCollapsedOuterBorderPressedBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(0 + 1));
				return groupCollapsedOuterBorderPressedBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the collapsed group background brush in the pressed state.
		/// </summary>
		public static ResourceKey GroupCollapsedBackgroundPressedBrushKey {
			get {
				if (ReferenceEquals(groupCollapsedBackgroundPressedBrushKey_, null)) groupCollapsedBackgroundPressedBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(3 + 9));
				return groupCollapsedBackgroundPressedBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the collapsed group image border brush.
		/// </summary>
		public static ResourceKey GroupCollapsedImageBorderBrushKey {
			get {
				if (ReferenceEquals(groupCollapsedImageBorderBrushKey_, null)) groupCollapsedImageBorderBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(3 + 16));
				return groupCollapsedImageBorderBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the collapsed group image label background brush.
		/// </summary>
		public static ResourceKey GroupCollapsedImageLabelBackgroundBrushKey {
			get {
				if (ReferenceEquals(groupCollapsedImageLabelBackgroundBrushKey_, null)) groupCollapsedImageLabelBackgroundBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(0 + 0));
				return groupCollapsedImageLabelBackgroundBrushKey_;
			}
		}

		/// <summary>
		/// ComponentResourceKey for the key for the group label background brush in the normal state.
		/// </summary>
		public static ResourceKey GroupLabelBackgroundNormalBrushKey {
			get {
				if (ReferenceEquals(groupLabelBackgroundNormalBrushKey_, null)) groupLabelBackgroundNormalBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(2 + 17));
				return groupLabelBackgroundNormalBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the group label background brush in the hover state.
		/// </summary>
		public static ResourceKey GroupLabelBackgroundHoverBrushKey {
			get {
				if (ReferenceEquals(groupLabelBackgroundHoverBrushKey_, null)) groupLabelBackgroundHoverBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(0 + 2));
				return groupLabelBackgroundHoverBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the group label foreground brush.
		/// </summary>
		public static ResourceKey GroupLabelForegroundBrushKey {
			get {
				if (ReferenceEquals(groupLabelForegroundBrushKey_, null)) groupLabelForegroundBrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(1 + 17));
				return groupLabelForegroundBrushKey_;
			}
		}
		/// <summary>
		/// ComponentResourceKey for the key for the group label dialog launcher glyph 1 brush.
		/// </summary>
		public static ResourceKey GroupLabelDialogLauncherGlyph1BrushKey {
			get {
				if (ReferenceEquals(groupLabelDialogLauncherGlyph1BrushKey_, null)) groupLabelDialogLauncherGlyph1BrushKey_ = new ComponentResourceKey(typeof(Ribbon), (Object)(3 + 6));
				return groupLabelDialogLauncherGlyph1BrushKey_;
			}
		}
	}
}
