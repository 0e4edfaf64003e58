namespace QuaneniaSoftware.Windows.Controls.Docking.Themes {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;

    /// <summary>Represents a dictionary of common styles and templates for docking.</summary>
    public abstract class DockingCommonDictionary : DockingBaseDictionary {
        private static ComponentResourceKey autoHidePopupSplitterBackgroundBrushKey;
        private static ComponentResourceKey autoHideTabItemBackgroundHoverBrushKey;
        private static ComponentResourceKey autoHideTabItemBackgroundHoverOppositeBrushKey;
        private static ComponentResourceKey autoHideTabItemBackgroundNormalBrushKey;
        private static ComponentResourceKey autoHideTabItemBackgroundNormalOppositeBrushKey;
        private static ComponentResourceKey autoHideTabItemBorderBrushKey;
        private static ComponentResourceKey autoHideTabItemForegroundBrushKey;
        private static ComponentResourceKey autoHideTabItemHighlightBrushKey;
        private static ComponentResourceKey autoHideTabStripBackgroundBrushKey;
        private static ComponentResourceKey dockSiteBackgroundBrushKey;
        private static ComponentResourceKey dockSiteBorderBrushKey;
        private static ComponentResourceKey documentTabBackgroundHoverBrushKey;
        private static ComponentResourceKey documentTabBackgroundNormalBrushKey;
        private static ComponentResourceKey documentTabBackgroundSelectedBrushKey;
        private static ComponentResourceKey documentTabBorderHoverBrushKey;
        private static ComponentResourceKey documentTabBorderNormalBrushKey;
        private static ComponentResourceKey documentTabBorderSelectedBrushKey;
        private static ComponentResourceKey documentTabForegroundDisabledBrushKey;
        private static ComponentResourceKey documentTabForegroundNormalBrushKey;
        private static ComponentResourceKey tabbedMdiHostBackgroundBrushKey;
        private static ComponentResourceKey raftingHostBackgroundBrushKey;
        private static ComponentResourceKey splitterBackgroundBrushKey;
        private static ComponentResourceKey splitterPreviewBrushKey;
        private static ComponentResourceKey tabbedMdiContainerBackgroundBrushKey;
        private static ComponentResourceKey tabbedMdiContainerInnerBorderBrushKey;
        private static ComponentResourceKey tabbedMdiContainerOuterBorderBrushKey;
        private static ComponentResourceKey tabbedMdiContainerButtonForegroundNormalBrushKey;
        private static ComponentResourceKey tabbedMdiContainerButtonBackgroundHoverBrushKey;
        private static ComponentResourceKey tabbedMdiContainerButtonBorderHoverBrushKey;
        private static ComponentResourceKey tabbedMdiContainerButtonForegroundHoverBrushKey;
        private static ComponentResourceKey toolWindowContainerBackgroundBrushKey;
        private static ComponentResourceKey toolWindowContainerBorderBrushKey;
        private static ComponentResourceKey toolWindowContainerTabBarSpacerBackgroundBrushKey;
        private static ComponentResourceKey toolWindowContainerTabBarSpacerBorderBrushKey;
        private static ComponentResourceKey toolWindowContainerTitleBarBackgroundActiveBrushKey;
        private static ComponentResourceKey toolWindowContainerTitleBarBorderActiveBrushKey;
        private static ComponentResourceKey toolWindowContainerTitleBarForegroundActiveBrushKey;
        private static ComponentResourceKey toolWindowContainerTitleBarButtonBackgroundActiveHoverBrushKey;
        private static ComponentResourceKey toolWindowContainerTitleBarButtonBackgroundInactiveHoverBrushKey;
        private static ComponentResourceKey toolWindowContainerTitleBarButtonBackgroundActivePressedBrushKey;
        private static ComponentResourceKey toolWindowContainerTitleBarButtonBorderActiveHoverBrushKey;
        private static ComponentResourceKey toolWindowContainerTitleBarButtonBorderActivePressedBrushKey;
        private static ComponentResourceKey toolWindowContainerTitleBarButtonBorderInactiveHoverBrushKey;
        private static ComponentResourceKey toolWindowContainerTitleBarBackgroundInactiveBrushKey;
        private static ComponentResourceKey toolWindowContainerTitleBarBorderInactiveBrushKey;
        private static ComponentResourceKey toolWindowContainerTitleBarForegroundInactiveBrushKey;
        private static ComponentResourceKey toolWindowTabBackgroundHoverBrushKey;
        private static ComponentResourceKey toolWindowTabBackgroundNormalBrushKey;
        private static ComponentResourceKey toolWindowTabBackgroundSelectedBrushKey;
        private static ComponentResourceKey toolWindowTabBorderHoverBrushKey;
        private static ComponentResourceKey toolWindowTabBorderNormalBrushKey;
        private static ComponentResourceKey toolWindowTabBorderSelectedBrushKey;
        private static ComponentResourceKey toolWindowTabForegroundHoverBrushKey;
        private static ComponentResourceKey toolWindowTabForegroundNormalBrushKey;
        private static ComponentResourceKey toolWindowTabForegroundSelectedBrushKey;
        private static ComponentResourceKey toolWindowTabHighlightBrushKey;
        private static ComponentResourceKey toolWindowTabStripBackgroundBrushKey;
        private static ComponentResourceKey workspaceBackgroundBrushKey;
        private static ComponentResourceKey windowBorderActiveBrushKey;
        private static ComponentResourceKey windowInnerTopBorderActiveBrushKey;
        private static ComponentResourceKey windowInnerLeftBorderActiveBrushKey;
        private static ComponentResourceKey windowInnerRightBorderActiveBrushKey;
        private static ComponentResourceKey windowInnerBottomBorderActiveBrushKey;
        private static ComponentResourceKey windowBorderInactiveBrushKey;
        private static ComponentResourceKey windowInnerTopBorderInactiveBrushKey;
        private static ComponentResourceKey windowInnerLeftBorderInactiveBrushKey;
        private static ComponentResourceKey windowInnerRightBorderInactiveBrushKey;
        private static ComponentResourceKey windowInnerBottomBorderInactiveBrushKey;
        private static ComponentResourceKey windowTitleBarBackgroundActiveBrushKey;
        private static ComponentResourceKey windowTitleBarInnerBorderActiveBrushKey;
        private static ComponentResourceKey windowTitleBarDocumentNameForegroundActiveBrushKey;
        private static ComponentResourceKey windowTitleBarForegroundShadowActiveBrushKey;
        private static ComponentResourceKey windowTitleBarBackgroundInactiveBrushKey;
        private static ComponentResourceKey windowTitleBarInnerBorderInactiveBrushKey;
        private static ComponentResourceKey windowTitleBarDocumentNameForegroundInactiveBrushKey;
        private static ComponentResourceKey windowTitleBarButtonOuterBorderActiveDisabledBrushKey;
        private static ComponentResourceKey windowTitleBarButtonInnerBorderActiveDisabledBrushKey;
        private static ComponentResourceKey windowTitleBarButtonBackgroundActiveDisabledBrushKey;
        private static ComponentResourceKey windowTitleBarButtonForegroundActiveDisabledBrushKey;
        private static ComponentResourceKey windowTitleBarButtonOuterBorderActiveHoverBrushKey;
        private static ComponentResourceKey windowTitleBarButtonInnerBorderActiveHoverBrushKey;
        private static ComponentResourceKey windowTitleBarButtonBackgroundActiveHoverBrushKey;
        private static ComponentResourceKey windowTitleBarButtonBackgroundActiveHoverHighlightBrushKey;
        private static ComponentResourceKey windowTitleBarButtonForegroundActiveHoverBrushKey;
        private static ComponentResourceKey windowTitleBarButtonOuterBorderActiveNormalBrushKey;
        private static ComponentResourceKey windowTitleBarButtonInnerBorderActiveNormalBrushKey;
        private static ComponentResourceKey windowTitleBarButtonBackgroundActiveNormalBrushKey;
        private static ComponentResourceKey windowTitleBarButtonForegroundActiveNormalBrushKey;
        private static ComponentResourceKey windowTitleBarButtonOuterBorderActivePressedBrushKey;
        private static ComponentResourceKey windowTitleBarButtonInnerBorderActivePressedBrushKey;
        private static ComponentResourceKey windowTitleBarButtonBackgroundActivePressedBrushKey;
        private static ComponentResourceKey windowTitleBarButtonBackgroundActivePressedHighlightBrushKey;
        private static ComponentResourceKey windowTitleBarButtonForegroundActivePressedBrushKey;
        private static ComponentResourceKey windowTitleBarButtonOuterBorderInactiveDisabledBrushKey;
        private static ComponentResourceKey windowTitleBarButtonInnerBorderInactiveDisabledBrushKey;
        private static ComponentResourceKey windowTitleBarButtonBackgroundInactiveDisabledBrushKey;
        private static ComponentResourceKey windowTitleBarButtonForegroundInactiveDisabledBrushKey;
        private static ComponentResourceKey windowTitleBarButtonOuterBorderInactiveHoverBrushKey;
        private static ComponentResourceKey windowTitleBarButtonInnerBorderInactiveHoverBrushKey;
        private static ComponentResourceKey windowTitleBarButtonBackgroundInactiveHoverBrushKey;
        private static ComponentResourceKey windowTitleBarButtonBackgroundInactiveHoverHighlightBrushKey;
        private static ComponentResourceKey windowTitleBarButtonForegroundInactiveHoverBrushKey;
        private static ComponentResourceKey windowTitleBarButtonOuterBorderInactiveNormalBrushKey;
        private static ComponentResourceKey windowTitleBarButtonInnerBorderInactiveNormalBrushKey;
        private static ComponentResourceKey windowTitleBarButtonBackgroundInactiveNormalBrushKey;
        private static ComponentResourceKey windowTitleBarButtonForegroundInactiveNormalBrushKey;
        private static ComponentResourceKey windowTitleBarButtonOuterBorderActiveDisabledAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonInnerBorderActiveDisabledAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonBackgroundActiveDisabledAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonForegroundActiveDisabledAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonOuterBorderActiveHoverAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonInnerBorderActiveHoverAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonBackgroundActiveHoverAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonBackgroundActiveHoverHighlightAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonForegroundActiveHoverAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonOuterBorderActiveNormalAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonInnerBorderActiveNormalAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonBackgroundActiveNormalAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonForegroundActiveNormalAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonOuterBorderActivePressedAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonInnerBorderActivePressedAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonBackgroundActivePressedAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonBackgroundActivePressedHighlightAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonForegroundActivePressedAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonOuterBorderInactiveDisabledAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonInnerBorderInactiveDisabledAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonBackgroundInactiveDisabledAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonForegroundInactiveDisabledAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonInnerBorderInactiveHoverAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonBackgroundInactiveHoverAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonBackgroundInactiveHoverHighlightAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonForegroundInactiveHoverAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonOuterBorderInactiveNormalAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonInnerBorderInactiveNormalAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarButtonForegroundInactiveNormalAlternateBrushKey;
        private static ComponentResourceKey windowTitleBarFontWeightKey;
        private static ComponentResourceKey standardMdiDocumentStyleKey;
        private static ComponentResourceKey tabbedMdiDocumentStyleKey;
        private static ComponentResourceKey toolWindowStyleKey;
        private static ComponentResourceKey toolWindowTitleBarButtonAlternateStyleKey;
        private static ComponentResourceKey windowTitleBarButtonStyleKey;
        private static ComponentResourceKey windowTitleBarButtonAlternateStyleKey;

        /// <summary>Gets the background brush of the popup splitter used for an auto-hide window.</summary>
        public static ResourceKey AutoHidePopupSplitterBackgroundBrushKey {
            get { return autoHidePopupSplitterBackgroundBrushKey ?? (autoHidePopupSplitterBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), "AutoHidePopupSplitterBackgroundBrushKey")); }
        }

        /// <summary>Gets the background brush of an auto-hide tab item when hovering.</summary>
        public static ResourceKey AutoHideTabItemBackgroundHoverBrushKey {
            get { return autoHideTabItemBackgroundHoverBrushKey ?? (autoHideTabItemBackgroundHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "AutoHideTabItemBackgroundHoverBrushKey")); }
        }

        /// <summary>Gets the background brush of an auto-hide tab item when hovering if the auto-hide tab is on the opposite side.</summary>
        public static ResourceKey AutoHideTabItemBackgroundHoverOppositeBrushKey {
            get { return autoHideTabItemBackgroundHoverOppositeBrushKey ?? (autoHideTabItemBackgroundHoverOppositeBrushKey = new ComponentResourceKey(typeof(DockSite), "AutoHideTabItemBackgroundHoverOppositeBrushKey")); }
        }

        /// <summary>Gets the background brush of an auto-hide tab item when not hover, checked, or selected.</summary>
        public static ResourceKey AutoHideTabItemBackgroundNormalBrushKey {
            get { return autoHideTabItemBackgroundNormalBrushKey ?? (autoHideTabItemBackgroundNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "AutoHideTabItemBackgroundNormalBrushKey")); }
        }

        /// <summary>Gets the background brush of an auto-hide tab item when not hover, checked, or selected if the auto-hide tab is on the opposite side.</summary>
        public static ResourceKey AutoHideTabItemBackgroundNormalOppositeBrushKey {
            get { return autoHideTabItemBackgroundNormalOppositeBrushKey ?? (autoHideTabItemBackgroundNormalOppositeBrushKey = new ComponentResourceKey(typeof(DockSite), "AutoHideTabItemBackgroundNormalOppositeBrushKey")); }
        }

        /// <summary>Gets the border brush of the an auto-hide tab item.</summary>
        public static ResourceKey AutoHideTabItemBorderBrushKey {
            get { return autoHideTabItemBorderBrushKey ?? (autoHideTabItemBorderBrushKey = new ComponentResourceKey(typeof(DockSite), "AutoHideTabItemBorderBrushKey")); }
        }

        /// <summary>Gets the foreground brush of an auto-hide tab item.</summary>
        public static ResourceKey AutoHideTabItemForegroundBrushKey {
            get { return autoHideTabItemForegroundBrushKey ?? (autoHideTabItemForegroundBrushKey = new ComponentResourceKey(typeof(DockSite), "AutoHideTabItemForegroundBrushKey")); }
        }

        /// <summary>Gets the highlight brush of an auto-hide tab item.</summary>
        public static ResourceKey AutoHideTabItemHighlightBrushKey {
            get { return autoHideTabItemHighlightBrushKey ?? (autoHideTabItemHighlightBrushKey = new ComponentResourceKey(typeof(DockSite), "AutoHideTabItemHighlightBrushKey")); }
        }

        /// <summary>Gets the background brush of an auto-hide tab strip.</summary>
        public static ResourceKey AutoHideTabStripBackgroundBrushKey {
            get { return autoHideTabStripBackgroundBrushKey ?? (autoHideTabStripBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), "AutoHideTabStripBackgroundBrushKey")); }
        }

        /// <summary>Gets the background brush of a dock site.</summary>
        public static ResourceKey DockSiteBackgroundBrushKey {
            get { return dockSiteBackgroundBrushKey ?? (dockSiteBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), "DockSiteBackgroundBrushKey")); }
        }

        /// <summary>Gets the border brush of a dock site.</summary>
        public static ResourceKey DockSiteBorderBrushKey {
            get { return dockSiteBorderBrushKey ?? (dockSiteBorderBrushKey = new ComponentResourceKey(typeof(DockSite), "DockSiteBorderBrushKey")); }
        }

        /// <summary>Gets the background brush used when a document tab is hovering.</summary>
        public static ResourceKey DocumentTabBackgroundHoverBrushKey {
            get { return documentTabBackgroundHoverBrushKey ?? (documentTabBackgroundHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "DocumentTabBackgroundHoverBrushKey")); }
        }

        /// <summary>Gets the background brush used by a document tab when in its normal state.</summary>
        public static ResourceKey DocumentTabBackgroundNormalBrushKey {
            get { return documentTabBackgroundNormalBrushKey ?? (documentTabBackgroundNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "DocumentTabBackgroundNormalBrushKey")); }
        }

        /// <summary>Gets the background brush used by a document window tab when it's selected.</summary>
        public static ResourceKey DocumentTabBackgroundSelectedBrushKey {
            get { return documentTabBackgroundSelectedBrushKey ?? (documentTabBackgroundSelectedBrushKey = new ComponentResourceKey(typeof(DockSite), "DocumentTabBackgroundSelectedBrushKey")); }
        }

        /// <summary>Gets the border brush for a document tab when it's hovering.</summary>
        public static ResourceKey DocumentTabBorderHoverBrushKey {
            get { return documentTabBorderHoverBrushKey ?? (documentTabBorderHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "DocumentTabBorderHoverBrushKey")); }
        }

        /// <summary>Gets the border brush used by a document tab when in its normal state.</summary>
        public static ResourceKey DocumentTabBorderNormalBrushKey {
            get { return documentTabBorderNormalBrushKey ?? (documentTabBorderNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "DocumentTabBorderNormalBrushKey")); }
        }

        /// <summary>Gets the border brush used by a document window tab when it's selected.</summary>
        public static ResourceKey DocumentTabBorderSelectedBrushKey {
            get { return documentTabBorderSelectedBrushKey ?? (documentTabBorderSelectedBrushKey = new ComponentResourceKey(typeof(DockSite), "DocumentTabBorderSelectedBrushKey")); }
        }

        /// <summary>Gets the disabled foreground brush for a document tab.</summary>
        public static ResourceKey DocumentTabForegroundDisabledBrushKey {
            get { return documentTabForegroundDisabledBrushKey ?? (documentTabForegroundDisabledBrushKey = new ComponentResourceKey(typeof(DockSite), "DocumentTabForegroundDisabledBrushKey")); }
        }

        /// <summary>Gets the foreground brush used by a document tab when it's enabled.</summary>
        public static ResourceKey DocumentTabForegroundNormalBrushKey {
            get { return documentTabForegroundNormalBrushKey ?? (documentTabForegroundNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "DocumentTabForegroundNormalBrushKey")); }
        }

        /// <summary>Gets the background brush of a tabbed MDI host.</summary>
        public static ResourceKey TabbedMdiHostBackgroundBrushKey {
            get { return tabbedMdiHostBackgroundBrushKey ?? (tabbedMdiHostBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), "TabbedMdiHostBackgroundBrushKey")); }
        }

        /// <summary>Gets the background brush of a rafting host.</summary>
        public static ResourceKey RaftingHostBackgroundBrushKey {
            get { return raftingHostBackgroundBrushKey ?? (raftingHostBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), "RaftingHostBackgroundBrushKey")); }
        }

        /// <summary>Gets the background brush of a splitter.</summary>
        public static ResourceKey SplitterBackgroundBrushKey {
            get { return splitterBackgroundBrushKey ?? (splitterBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), "SplitterBackgroundBrushKey")); }
        }

        /// <summary>Gets the dotted line brush of a splitter.</summary>
        public static ResourceKey SplitterPreviewBrushKey {
            get { return splitterPreviewBrushKey ?? (splitterPreviewBrushKey = new ComponentResourceKey(typeof(DockSite), "SplitterPreviewBrushKey")); }
        }

        /// <summary>Gets the background brush of a tabbed MDI container.</summary>
        public static ResourceKey TabbedMdiContainerBackgroundBrushKey {
            get { return tabbedMdiContainerBackgroundBrushKey ?? (tabbedMdiContainerBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), "TabbedMdiContainerBackgroundBrushKey")); }
        }

        /// <summary>Gets the inner border brush of a tabbed MDI container.</summary>
        public static ResourceKey TabbedMdiContainerInnerBorderBrushKey {
            get { return tabbedMdiContainerInnerBorderBrushKey ?? (tabbedMdiContainerInnerBorderBrushKey = new ComponentResourceKey(typeof(DockSite), "TabbedMdiContainerInnerBorderBrushKey")); }
        }

        /// <summary>Gets the outer border brush of a tabbed MDI container.</summary>
        public static ResourceKey TabbedMdiContainerOuterBorderBrushKey {
            get { return tabbedMdiContainerOuterBorderBrushKey ?? (tabbedMdiContainerOuterBorderBrushKey = new ComponentResourceKey(typeof(DockSite), "TabbedMdiContainerOuterBorderBrushKey")); }
        }

        /// <summary>Gets the foreground brush used in a normal tabbed MDI container button.</summary>
        public static ResourceKey TabbedMdiContainerButtonForegroundNormalBrushKey {
            get { return tabbedMdiContainerButtonForegroundNormalBrushKey ?? (tabbedMdiContainerButtonForegroundNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "TabbedMdiContainerButtonForegroundNormalBrushKey")); }
        }

        /// <summary>Gets the background brush used in a tabbed MDI container button when hovering.</summary>
        public static ResourceKey TabbedMdiContainerButtonBackgroundHoverBrushKey {
            get { return tabbedMdiContainerButtonBackgroundHoverBrushKey ?? (tabbedMdiContainerButtonBackgroundHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "TabbedMdiContainerButtonBackgroundHoverBrushKey")); }
        }

        /// <summary>Gets the border brush used in a tabbed MDI container button when hovering.</summary>
        public static ResourceKey TabbedMdiContainerButtonBorderHoverBrushKey {
            get { return tabbedMdiContainerButtonBorderHoverBrushKey ?? (tabbedMdiContainerButtonBorderHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "TabbedMdiContainerButtonBorderHoverBrushKey")); }
        }

        /// <summary>Gets the foreground brush used in a tabbed MDI container button when hovering.</summary>
        public static ResourceKey TabbedMdiContainerButtonForegroundHoverBrushKey {
            get { return tabbedMdiContainerButtonForegroundHoverBrushKey ?? (tabbedMdiContainerButtonForegroundHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "TabbedMdiContainerButtonForegroundHoverBrushKey")); }
        }

        /// <summary>Gets the background brush of a tool window container.</summary>
        public static ResourceKey ToolWindowContainerBackgroundBrushKey {
            get { return toolWindowContainerBackgroundBrushKey ?? (toolWindowContainerBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerBackgroundBrushKey")); }
        }

        /// <summary>Gets the border brush of a tool window container.</summary>
        public static ResourceKey ToolWindowContainerBorderBrushKey {
            get { return toolWindowContainerBorderBrushKey ?? (toolWindowContainerBorderBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerBorderBrushKey")); }
        }

        /// <summary>Gets the background brush of a tool window container's tab bar spacer.</summary>
        public static ResourceKey ToolWindowContainerTabBarSpacerBackgroundBrushKey {
            get { return toolWindowContainerTabBarSpacerBackgroundBrushKey ?? (toolWindowContainerTabBarSpacerBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTabBarSpacerBackgroundBrushKey")); }
        }

        /// <summary>Gets the border brush of a tool window container's tab bar spacer.</summary>
        public static ResourceKey ToolWindowContainerTabBarSpacerBorderBrushKey {
            get { return toolWindowContainerTabBarSpacerBorderBrushKey ?? (toolWindowContainerTabBarSpacerBorderBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTabBarSpacerBorderBrushKey")); }
        }

        /// <summary>Gets the background brush of a tool window container title bar when active.</summary>
        public static ResourceKey ToolWindowContainerTitleBarBackgroundActiveBrushKey {
            get { return toolWindowContainerTitleBarBackgroundActiveBrushKey ?? (toolWindowContainerTitleBarBackgroundActiveBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTitleBarBackgroundActiveBrushKey")); }
        }

        /// <summary>Gets the border brush of a tool window container title bar when active.</summary>
        public static ResourceKey ToolWindowContainerTitleBarBorderActiveBrushKey {
            get { return toolWindowContainerTitleBarBorderActiveBrushKey ?? (toolWindowContainerTitleBarBorderActiveBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTitleBarBorderActiveBrushKey")); }
        }

        /// <summary>Gets the foreground brush of a tool window container title bar when active.</summary>
        public static ResourceKey ToolWindowContainerTitleBarForegroundActiveBrushKey {
            get { return toolWindowContainerTitleBarForegroundActiveBrushKey ?? (toolWindowContainerTitleBarForegroundActiveBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTitleBarForegroundActiveBrushKey")); }
        }

        /// <summary>Gets the background brush of a tool window container title bar button when active and hovering.</summary>
        public static ResourceKey ToolWindowContainerTitleBarButtonBackgroundActiveHoverBrushKey {
            get { return toolWindowContainerTitleBarButtonBackgroundActiveHoverBrushKey ?? (toolWindowContainerTitleBarButtonBackgroundActiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTitleBarButtonBackgroundActiveHoverBrushKey")); }
        }

        /// <summary>Gets the background brush of a tool window container title bar button when inactive and hovering.</summary>
        public static ResourceKey ToolWindowContainerTitleBarButtonBackgroundInactiveHoverBrushKey {
            get { return toolWindowContainerTitleBarButtonBackgroundInactiveHoverBrushKey ?? (toolWindowContainerTitleBarButtonBackgroundInactiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTitleBarButtonBackgroundInactiveHoverBrushKey")); }
        }

        /// <summary>Gets the background brush of a tool window container title bar button when active and pressed.</summary>
        public static ResourceKey ToolWindowContainerTitleBarButtonBackgroundActivePressedBrushKey {
            get { return toolWindowContainerTitleBarButtonBackgroundActivePressedBrushKey ?? (toolWindowContainerTitleBarButtonBackgroundActivePressedBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTitleBarButtonBackgroundActivePressedBrushKey")); }
        }

        /// <summary>Gets the border brush of a tool window container title bar button when active and hovering.</summary>
        public static ResourceKey ToolWindowContainerTitleBarButtonBorderActiveHoverBrushKey {
            get { return toolWindowContainerTitleBarButtonBorderActiveHoverBrushKey ?? (toolWindowContainerTitleBarButtonBorderActiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTitleBarButtonBorderActiveHoverBrushKey")); }
        }

        /// <summary>Gets the border brush of a tool window container title bar button when active and pressed.</summary>
        public static ResourceKey ToolWindowContainerTitleBarButtonBorderActivePressedBrushKey {
            get { return toolWindowContainerTitleBarButtonBorderActivePressedBrushKey ?? (toolWindowContainerTitleBarButtonBorderActivePressedBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTitleBarButtonBorderActivePressedBrushKey")); }
        }

        /// <summary>Gets the border brush of a tool window container title bar button when inactive and hovering.</summary>
        public static ResourceKey ToolWindowContainerTitleBarButtonBorderInactiveHoverBrushKey {
            get { return toolWindowContainerTitleBarButtonBorderInactiveHoverBrushKey ?? (toolWindowContainerTitleBarButtonBorderInactiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTitleBarButtonBorderInactiveHoverBrushKey")); }
        }

        /// <summary>Gets the background brush of a tool window container title bar when inactive.</summary>
        public static ResourceKey ToolWindowContainerTitleBarBackgroundInactiveBrushKey {
            get { return toolWindowContainerTitleBarBackgroundInactiveBrushKey ?? (toolWindowContainerTitleBarBackgroundInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTitleBarBackgroundInactiveBrushKey")); }
        }

        /// <summary>Gets the border brush of a tool window container title bar when inactive.</summary>
        public static ResourceKey ToolWindowContainerTitleBarBorderInactiveBrushKey {
            get { return toolWindowContainerTitleBarBorderInactiveBrushKey ?? (toolWindowContainerTitleBarBorderInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTitleBarBorderInactiveBrushKey")); }
        }

        /// <summary>Gets the foreground brush of a tool window container title bar when inactive.</summary>
        public static ResourceKey ToolWindowContainerTitleBarForegroundInactiveBrushKey {
            get { return toolWindowContainerTitleBarForegroundInactiveBrushKey ?? (toolWindowContainerTitleBarForegroundInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowContainerTitleBarForegroundInactiveBrushKey")); }
        }

        /// <summary>Gets the background brush used by a tool window tab when it's hovering.</summary>
        public static ResourceKey ToolWindowTabBackgroundHoverBrushKey {
            get { return toolWindowTabBackgroundHoverBrushKey ?? (toolWindowTabBackgroundHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowTabBackgroundHoverBrushKey")); }
        }

        /// <summary>Gets the background brush used by a tool window tab when it's enabled.</summary>
        public static ResourceKey ToolWindowTabBackgroundNormalBrushKey {
            get { return toolWindowTabBackgroundNormalBrushKey ?? (toolWindowTabBackgroundNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowTabBackgroundNormalBrushKey")); }
        }

        /// <summary>Gets the background brush used by a tool window tab when it's selected.</summary>
        public static ResourceKey ToolWindowTabBackgroundSelectedBrushKey {
            get { return toolWindowTabBackgroundSelectedBrushKey ?? (toolWindowTabBackgroundSelectedBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowTabBackgroundSelectedBrushKey")); }
        }

        /// <summary>Gets the border brush used by a tool window tab when it's hovering.</summary>
        public static ResourceKey ToolWindowTabBorderHoverBrushKey {
            get { return toolWindowTabBorderHoverBrushKey ?? (toolWindowTabBorderHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowTabBorderHoverBrushKey")); }
        }

        /// <summary>Gets the border brush used by a tool window tab when it's enabled.</summary>
        public static ResourceKey ToolWindowTabBorderNormalBrushKey {
            get { return toolWindowTabBorderNormalBrushKey ?? (toolWindowTabBorderNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowTabBorderNormalBrushKey")); }
        }

        /// <summary>Gets the border brush used by a tool window tab when it's selected.</summary>
        public static ResourceKey ToolWindowTabBorderSelectedBrushKey {
            get { return toolWindowTabBorderSelectedBrushKey ?? (toolWindowTabBorderSelectedBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowTabBorderSelectedBrushKey")); }
        }

        /// <summary>Gets the foreground brush used by a tool window tab when it's hovering.</summary>
        public static ResourceKey ToolWindowTabForegroundHoverBrushKey {
            get { return toolWindowTabForegroundHoverBrushKey ?? (toolWindowTabForegroundHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowTabForegroundHoverBrushKey")); }
        }

        /// <summary>Gets the foreground brush used by a tool window tab when it's enabled.</summary>
        public static ResourceKey ToolWindowTabForegroundNormalBrushKey {
            get { return toolWindowTabForegroundNormalBrushKey ?? (toolWindowTabForegroundNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowTabForegroundNormalBrushKey")); }
        }

        /// <summary>Gets the foreground brush used by a tool window tab when selected.</summary>
        public static ResourceKey ToolWindowTabForegroundSelectedBrushKey {
            get { return toolWindowTabForegroundSelectedBrushKey ?? (toolWindowTabForegroundSelectedBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowTabForegroundSelectedBrushKey")); }
        }

        /// <summary>Gets the highlight brush used by a tool window tab.</summary>
        public static ResourceKey ToolWindowTabHighlightBrushKey {
            get { return toolWindowTabHighlightBrushKey ?? (toolWindowTabHighlightBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowTabHighlightBrushKey")); }
        }

        /// <summary>Gets the background brush of a tool window tab strip.</summary>
        public static ResourceKey ToolWindowTabStripBackgroundBrushKey {
            get { return toolWindowTabStripBackgroundBrushKey ?? (toolWindowTabStripBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowTabStripBackgroundBrushKey")); }
        }

        /// <summary>Gets the background brush of a workspace.</summary>
        public static ResourceKey WorkspaceBackgroundBrushKey {
            get { return workspaceBackgroundBrushKey ?? (workspaceBackgroundBrushKey = new ComponentResourceKey(typeof(DockSite), "WorkspaceBackgroundBrushKey")); }
        }

        ///<summary>Gets the border brush of a window when it's active.</summary>
        public static ResourceKey WindowBorderActiveBrushKey {
            get { return windowBorderActiveBrushKey ?? (windowBorderActiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowBorderActiveBrushKey")); }
        }

        /// <summary>Gets the brush for the inner top window border used for a window when it's active.</summary>
        public static ResourceKey WindowInnerTopBorderActiveBrushKey {
            get { return windowInnerTopBorderActiveBrushKey ?? (windowInnerTopBorderActiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowInnerTopBorderActiveBrushKey")); }
        }

        /// <summary>Gets the brush for the inner left window border used for a window when it's active.</summary>
        public static ResourceKey WindowInnerLeftBorderActiveBrushKey {
            get { return windowInnerLeftBorderActiveBrushKey ?? (windowInnerLeftBorderActiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowInnerLeftBorderActiveBrushKey")); }
        }

        /// <summary>Gets the brush for the inner right window border used for a window when it's active.</summary>
        public static ResourceKey WindowInnerRightBorderActiveBrushKey {
            get { return windowInnerRightBorderActiveBrushKey ?? (windowInnerRightBorderActiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowInnerRightBorderActiveBrushKey")); }
        }

        /// <summary>Gets the brush for the inner bottom window border used for a window when it's active.</summary>
        public static ResourceKey WindowInnerBottomBorderActiveBrushKey {
            get { return windowInnerBottomBorderActiveBrushKey ?? (windowInnerBottomBorderActiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowInnerBottomBorderActiveBrushKey")); }
        }

        /// <summary>Gets the border brush of a window when it's inactive.</summary>
        public static ResourceKey WindowBorderInactiveBrushKey {
            get { return windowBorderInactiveBrushKey ?? (windowBorderInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowBorderInactiveBrushKey")); }
        }

        /// <summary>Gets the brush for the inner top window border used for a window when it's inactive.</summary>
        public static ResourceKey WindowInnerTopBorderInactiveBrushKey {
            get { return windowInnerTopBorderInactiveBrushKey ?? (windowInnerTopBorderInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowInnerTopBorderInactiveBrushKey")); }
        }

        /// <summary>Gets the brush for the inner left window border used for a window when it's inactive.</summary>
        public static ResourceKey WindowInnerLeftBorderInactiveBrushKey {
            get { return windowInnerLeftBorderInactiveBrushKey ?? (windowInnerLeftBorderInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowInnerLeftBorderInactiveBrushKey")); }
        }

        /// <summary>Gets the brush for the inner right window border used for a window when it's inactive.</summary>
        public static ResourceKey WindowInnerRightBorderInactiveBrushKey {
            get { return windowInnerRightBorderInactiveBrushKey ?? (windowInnerRightBorderInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowInnerRightBorderInactiveBrushKey")); }
        }

        /// <summary>Gets the brush for the inner bottom window border used for a window when it's inactive.</summary>
        public static ResourceKey WindowInnerBottomBorderInactiveBrushKey {
            get { return windowInnerBottomBorderInactiveBrushKey ?? (windowInnerBottomBorderInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowInnerBottomBorderInactiveBrushKey")); }
        }

        /// <summary>Gets the background brush of the window title bar when it's active.</summary>
        public static ResourceKey WindowTitleBarBackgroundActiveBrushKey {
            get { return windowTitleBarBackgroundActiveBrushKey ?? (windowTitleBarBackgroundActiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarBackgroundActiveBrushKey")); }
        }

        /// <summary>Gets the brush for the inner active border of the window title bar when it's active.</summary>
        public static ResourceKey WindowTitleBarInnerBorderActiveBrushKey {
            get { return windowTitleBarInnerBorderActiveBrushKey ?? (windowTitleBarInnerBorderActiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarInnerBorderActiveBrushKey")); }
        }

        /// <summary>Gets the foreground brush of the window document name text block when the window title bar is active.</summary>
        public static ResourceKey WindowTitleBarDocumentNameForegroundActiveBrushKey {
            get { return windowTitleBarDocumentNameForegroundActiveBrushKey ?? (windowTitleBarDocumentNameForegroundActiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarDocumentNameForegroundActiveBrushKey")); }
        }

        /// <summary>Gets the foreground shadow brush of the window title bar text blocks when the window title bar is active.</summary>
        public static ResourceKey WindowTitleBarForegroundShadowActiveBrushKey {
            get { return windowTitleBarForegroundShadowActiveBrushKey ?? (windowTitleBarForegroundShadowActiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarForegroundShadowActiveBrushKey")); }
        }

        /// <summary>Gets the background brush of the window title bar when it's inactive.</summary>
        public static ResourceKey WindowTitleBarBackgroundInactiveBrushKey {
            get { return windowTitleBarBackgroundInactiveBrushKey ?? (windowTitleBarBackgroundInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarBackgroundInactiveBrushKey")); }
        }

        /// <summary>Gets the brush for the inner active border of the window title bar when it's inactive.</summary>
        public static ResourceKey WindowTitleBarInnerBorderInactiveBrushKey {
            get { return windowTitleBarInnerBorderInactiveBrushKey ?? (windowTitleBarInnerBorderInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarInnerBorderInactiveBrushKey")); }
        }

        /// <summary>Gets the foreground brush of the window document name text block when the window title bar is inactive.</summary>
        public static ResourceKey WindowTitleBarDocumentNameForegroundInactiveBrushKey {
            get { return windowTitleBarDocumentNameForegroundInactiveBrushKey ?? (windowTitleBarDocumentNameForegroundInactiveBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarDocumentNameForegroundInactiveBrushKey")); }
        }

        ///<summary>Gets the outer border brush of a window title bar button when the window is active and the button is disabled.</summary>
        public static ResourceKey WindowTitleBarButtonOuterBorderActiveDisabledBrushKey {
            get { return windowTitleBarButtonOuterBorderActiveDisabledBrushKey ?? (windowTitleBarButtonOuterBorderActiveDisabledBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderActiveDisabledBrushKey")); }
        }

        ///<summary>Gets the inner border brush of a window title bar button when the window is active and the button is disabled.</summary>
        public static ResourceKey WindowTitleBarButtonInnerBorderActiveDisabledBrushKey {
            get { return windowTitleBarButtonInnerBorderActiveDisabledBrushKey ?? (windowTitleBarButtonInnerBorderActiveDisabledBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderActiveDisabledBrushKey")); }
        }

        ///<summary>Gets the background brush of a window title bar button when the window is active and the button is disabled.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundActiveDisabledBrushKey {
            get { return windowTitleBarButtonBackgroundActiveDisabledBrushKey ?? (windowTitleBarButtonBackgroundActiveDisabledBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundActiveDisabledBrushKey")); }
        }

        ///<summary>Gets the foreground brush of a window title bar button when the window is active and the button is disabled.</summary>
        public static ResourceKey WindowTitleBarButtonForegroundActiveDisabledBrushKey {
            get { return windowTitleBarButtonForegroundActiveDisabledBrushKey ?? (windowTitleBarButtonForegroundActiveDisabledBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundActiveDisabledBrushKey")); }
        }

        ///<summary>Gets the outer border brush of a window title bar button when the window is active and the button is enabled and hovering.</summary>
        public static ResourceKey WindowTitleBarButtonOuterBorderActiveHoverBrushKey {
            get { return windowTitleBarButtonOuterBorderActiveHoverBrushKey ?? (windowTitleBarButtonOuterBorderActiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderActiveHoverBrushKey")); }
        }

        ///<summary>Gets the inner border brush of a window title bar button when the window is active and the button is enabled and hovering.</summary>
        public static ResourceKey WindowTitleBarButtonInnerBorderActiveHoverBrushKey {
            get { return windowTitleBarButtonInnerBorderActiveHoverBrushKey ?? (windowTitleBarButtonInnerBorderActiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderActiveHoverBrushKey")); }
        }

        ///<summary>Gets the background brush of a window title bar button when the window is active and the button is enabled and hovering.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundActiveHoverBrushKey {
            get { return windowTitleBarButtonBackgroundActiveHoverBrushKey ?? (windowTitleBarButtonBackgroundActiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundActiveHoverBrushKey")); }
        }

        ///<summary>Gets the background highlight brush of a window title bar button when the window is active and the button is enabled and hovering.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundActiveHoverHighlightBrushKey {
            get { return windowTitleBarButtonBackgroundActiveHoverHighlightBrushKey ?? (windowTitleBarButtonBackgroundActiveHoverHighlightBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundActiveHoverHighlightBrushKey")); }
        }

        ///<summary>Gets the foreground brush of a window title bar button when the window is active and the button is enabled and hovering.</summary>
        public static ResourceKey WindowTitleBarButtonForegroundActiveHoverBrushKey {
            get { return windowTitleBarButtonForegroundActiveHoverBrushKey ?? (windowTitleBarButtonForegroundActiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundActiveHoverBrushKey")); }
        }

        ///<summary>Gets the outer border brush of a window title bar button when the window is active and the button is enabled and in its normal state.</summary>
        public static ResourceKey WindowTitleBarButtonOuterBorderActiveNormalBrushKey {
            get { return windowTitleBarButtonOuterBorderActiveNormalBrushKey ?? (windowTitleBarButtonOuterBorderActiveNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderActiveNormalBrushKey")); }
        }

        ///<summary>Gets the inner border brush of a window title bar button when the window is active and the button is enabled and in its normal state.</summary>
        public static ResourceKey WindowTitleBarButtonInnerBorderActiveNormalBrushKey {
            get { return windowTitleBarButtonInnerBorderActiveNormalBrushKey ?? (windowTitleBarButtonInnerBorderActiveNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderActiveNormalBrushKey")); }
        }

        ///<summary>Gets the background normal brush of a window title bar button when the window is active and the button is enabled and in its normal state.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundActiveNormalBrushKey {
            get { return windowTitleBarButtonBackgroundActiveNormalBrushKey ?? (windowTitleBarButtonBackgroundActiveNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundActiveNormalBrushKey")); }
        }

        ///<summary>Gets the foreground brush of a window title bar button when the window is active and the button is enabled and in its normal state.</summary>
        public static ResourceKey WindowTitleBarButtonForegroundActiveNormalBrushKey {
            get { return windowTitleBarButtonForegroundActiveNormalBrushKey ?? (windowTitleBarButtonForegroundActiveNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundActiveNormalBrushKey")); }
        }

        ///<summary>Gets the outer border brush of a window title bar button when the window is active and the button is enabled and pressed.</summary>
        public static ResourceKey WindowTitleBarButtonOuterBorderActivePressedBrushKey {
            get { return windowTitleBarButtonOuterBorderActivePressedBrushKey ?? (windowTitleBarButtonOuterBorderActivePressedBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderActivePressedBrushKey")); }
        }

        ///<summary>Gets the inner border brush of a window title bar button when the window is active and the button is enabled and pressed.</summary>
        public static ResourceKey WindowTitleBarButtonInnerBorderActivePressedBrushKey {
            get { return windowTitleBarButtonInnerBorderActivePressedBrushKey ?? (windowTitleBarButtonInnerBorderActivePressedBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderActivePressedBrushKey")); }
        }

        ///<summary>Gets the background brush of a window title bar button when the window is active and the button is enabled and pressed.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundActivePressedBrushKey {
            get { return windowTitleBarButtonBackgroundActivePressedBrushKey ?? (windowTitleBarButtonBackgroundActivePressedBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundActivePressedBrushKey")); }
        }

        ///<summary>Gets the background highlight brush of a window title bar button when the window is active and the button is enabled and pressed.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundActivePressedHighlightBrushKey {
            get { return windowTitleBarButtonBackgroundActivePressedHighlightBrushKey ?? (windowTitleBarButtonBackgroundActivePressedHighlightBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundActivePressedHighlightBrushKey")); }
        }

        ///<summary>Gets the foreground brush of a window title bar button when the window is active and the button is enabled and pressed.</summary>
        public static ResourceKey WindowTitleBarButtonForegroundActivePressedBrushKey {
            get { return windowTitleBarButtonForegroundActivePressedBrushKey ?? (windowTitleBarButtonForegroundActivePressedBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundActivePressedBrushKey")); }
        }

        ///<summary>Gets the outer border brush of a window title bar button when the window is inactive and the button is disabled.</summary>
        public static ResourceKey WindowTitleBarButtonOuterBorderInactiveDisabledBrushKey {
            get { return windowTitleBarButtonOuterBorderInactiveDisabledBrushKey ?? (windowTitleBarButtonOuterBorderInactiveDisabledBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderInactiveDisabledBrushKey")); }
        }

        ///<summary>Gets the inner border brush of a window title bar button when the window is inactive and the button is disabled.</summary>
        public static ResourceKey WindowTitleBarButtonInnerBorderInactiveDisabledBrushKey {
            get { return windowTitleBarButtonInnerBorderInactiveDisabledBrushKey ?? (windowTitleBarButtonInnerBorderInactiveDisabledBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderInactiveDisabledBrushKey")); }
        }

        ///<summary>Gets the background brush of a window title bar button when the window is inactive and the button is disabled.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundInactiveDisabledBrushKey {
            get { return windowTitleBarButtonBackgroundInactiveDisabledBrushKey ?? (windowTitleBarButtonBackgroundInactiveDisabledBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundInactiveDisabledBrushKey")); }
        }

        ///<summary>Gets the foreground brush of a window title bar button when the window is inactive and the button is disabled.</summary>
        public static ResourceKey WindowTitleBarButtonForegroundInactiveDisabledBrushKey {
            get { return windowTitleBarButtonForegroundInactiveDisabledBrushKey ?? (windowTitleBarButtonForegroundInactiveDisabledBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundInactiveDisabledBrushKey")); }
        }

        ///<summary>Gets the outer border brush of a window title bar button when the window is inactive and the button is enabled and hovering.</summary>
        public static ResourceKey WindowTitleBarButtonOuterBorderInactiveHoverBrushKey {
            get { return windowTitleBarButtonOuterBorderInactiveHoverBrushKey ?? (windowTitleBarButtonOuterBorderInactiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderInactiveHoverBrushKey")); }
        }

        ///<summary>Gets the inner border brush of a window title bar button when the window is inactive and the button is enabled and hovering.</summary>
        public static ResourceKey WindowTitleBarButtonInnerBorderInactiveHoverBrushKey {
            get { return windowTitleBarButtonInnerBorderInactiveHoverBrushKey ?? (windowTitleBarButtonInnerBorderInactiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderInactiveHoverBrushKey")); }
        }

        ///<summary>Gets the background brush of a window title bar button when the window is inactive and the button is enabled and hovering.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundInactiveHoverBrushKey {
            get { return windowTitleBarButtonBackgroundInactiveHoverBrushKey ?? (windowTitleBarButtonBackgroundInactiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundInactiveHoverBrushKey")); }
        }

        ///<summary>Gets the background highlight brush of a window title bar button when the window is inactive and the button is enabled and hovering.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundInactiveHoverHighlightBrushKey {
            get { return windowTitleBarButtonBackgroundInactiveHoverHighlightBrushKey ?? (windowTitleBarButtonBackgroundInactiveHoverHighlightBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundInactiveHoverHighlightBrushKey")); }
        }

        ///<summary>Gets the foreground brush of a window title bar button when the window is inactive and the button is enabled and hovering.</summary>
        public static ResourceKey WindowTitleBarButtonForegroundInactiveHoverBrushKey {
            get { return windowTitleBarButtonForegroundInactiveHoverBrushKey ?? (windowTitleBarButtonForegroundInactiveHoverBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundInactiveHoverBrushKey")); }
        }

        ///<summary>Gets the outer border brush of a window title bar button when the window is inactive and the button is enabled and in its normal state.</summary>
        public static ResourceKey WindowTitleBarButtonOuterBorderInactiveNormalBrushKey {
            get { return windowTitleBarButtonOuterBorderInactiveNormalBrushKey ?? (windowTitleBarButtonOuterBorderInactiveNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderInactiveNormalBrushKey")); }
        }

        ///<summary>Gets the inner border brush of a window title bar button when the window is inactive and the button is enabled and in its normal state.</summary>
        public static ResourceKey WindowTitleBarButtonInnerBorderInactiveNormalBrushKey {
            get { return windowTitleBarButtonInnerBorderInactiveNormalBrushKey ?? (windowTitleBarButtonInnerBorderInactiveNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderInactiveNormalBrushKey")); }
        }

        ///<summary>Gets the background brush of a window title bar button when the window is inactive and the button is enabled and in its normal state.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundInactiveNormalBrushKey {
            get { return windowTitleBarButtonBackgroundInactiveNormalBrushKey ?? (windowTitleBarButtonBackgroundInactiveNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundInactiveNormalBrushKey")); }
        }

        ///<summary>Gets the foreground brush of a window title bar button when the window is inactive and the button is enabled and in its normal state.</summary>
        public static ResourceKey WindowTitleBarButtonForegroundInactiveNormalBrushKey {
            get { return windowTitleBarButtonForegroundInactiveNormalBrushKey ?? (windowTitleBarButtonForegroundInactiveNormalBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundInactiveNormalBrushKey")); }
        }

        ///<summary>Gets the outer border brush of a window title bar button alternate when the window is active and the button is disabled.</summary>
        public static ResourceKey WindowTitleBarButtonOuterBorderActiveDisabledAlternateBrushKey {
            get { return windowTitleBarButtonOuterBorderActiveDisabledAlternateBrushKey ?? (windowTitleBarButtonOuterBorderActiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderActiveDisabledAlternateBrushKey")); }
        }

        ///<summary>Gets the inner border brush of a window title bar button alternate when the window is active and the button is disabled.</summary>
        public static ResourceKey WindowTitleBarButtonInnerBorderActiveDisabledAlternateBrushKey {
            get { return windowTitleBarButtonInnerBorderActiveDisabledAlternateBrushKey ?? (windowTitleBarButtonInnerBorderActiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderActiveDisabledAlternateBrushKey")); }
        }

        ///<summary>Gets the background brush of a window title bar button alternate when the window is active and the button is disabled.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundActiveDisabledAlternateBrushKey {
            get { return windowTitleBarButtonBackgroundActiveDisabledAlternateBrushKey ?? (windowTitleBarButtonBackgroundActiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundActiveDisabledAlternateBrushKey")); }
        }

        ///<summary>Gets the foreground brush of a window title bar button alternate when the window is active and the button is disabled.</summary>
        public static ResourceKey WindowTitleBarButtonForegroundActiveDisabledAlternateBrushKey {
            get { return windowTitleBarButtonForegroundActiveDisabledAlternateBrushKey ?? (windowTitleBarButtonForegroundActiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundActiveDisabledAlternateBrushKey")); }
        }

        ///<summary>Gets the outer border brush of a window title bar button alternate when the window is active and the button is enabled and hovering.</summary>
        public static ResourceKey WindowTitleBarButtonOuterBorderActiveHoverAlternateBrushKey {
            get { return windowTitleBarButtonOuterBorderActiveHoverAlternateBrushKey ?? (windowTitleBarButtonOuterBorderActiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderActiveHoverAlternateBrushKey")); }
        }

        ///<summary>Gets the inner border brush of a window title bar button alternate when the window is active and the button is enabled and hovering.</summary>
        public static ResourceKey WindowTitleBarButtonInnerBorderActiveHoverAlternateBrushKey {
            get { return windowTitleBarButtonInnerBorderActiveHoverAlternateBrushKey ?? (windowTitleBarButtonInnerBorderActiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderActiveHoverAlternateBrushKey")); }
        }

        ///<summary>Gets the background brush of a window title bar button alternate when the window is active and the button is enabled and hovering.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundActiveHoverAlternateBrushKey {
            get { return windowTitleBarButtonBackgroundActiveHoverAlternateBrushKey ?? (windowTitleBarButtonBackgroundActiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundActiveHoverAlternateBrushKey")); }
        }

        ///<summary>Gets the background highlight brush of a window title bar button alternate when the window is active and the button is enabled and hovering.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundActiveHoverHighlightAlternateBrushKey {
            get { return windowTitleBarButtonBackgroundActiveHoverHighlightAlternateBrushKey ?? (windowTitleBarButtonBackgroundActiveHoverHighlightAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundActiveHoverHighlightAlternateBrushKey")); }
        }

        ///<summary>Gets the foreground brush of a window title bar button alternate when the window is active and the button is enabled and hovering.</summary>
        public static ResourceKey WindowTitleBarButtonForegroundActiveHoverAlternateBrushKey {
            get { return windowTitleBarButtonForegroundActiveHoverAlternateBrushKey ?? (windowTitleBarButtonForegroundActiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundActiveHoverAlternateBrushKey")); }
        }

        ///<summary>Gets the outer border brush of a window title bar button alternate when the window is active and the button is enabled and in its normal state.</summary>
        public static ResourceKey WindowTitleBarButtonOuterBorderActiveNormalAlternateBrushKey {
            get { return windowTitleBarButtonOuterBorderActiveNormalAlternateBrushKey ?? (windowTitleBarButtonOuterBorderActiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderActiveNormalAlternateBrushKey")); }
        }

        ///<summary>Gets the inner border brush of a window title bar button alternate when the window is active and the button is enabled and in its normal state.</summary>
        public static ResourceKey WindowTitleBarButtonInnerBorderActiveNormalAlternateBrushKey {
            get { return windowTitleBarButtonInnerBorderActiveNormalAlternateBrushKey ?? (windowTitleBarButtonInnerBorderActiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderActiveNormalAlternateBrushKey")); }
        }

        ///<summary>Gets the background normal brush of a window title bar button alternate when the window is active and the button is enabled and in its normal state.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundActiveNormalAlternateBrushKey {
            get { return windowTitleBarButtonBackgroundActiveNormalAlternateBrushKey ?? (windowTitleBarButtonBackgroundActiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundActiveNormalAlternateBrushKey")); }
        }

        ///<summary>Gets the foreground brush of a window title bar button alternate when the window is active and the button is enabled and in its normal state.</summary>
        public static ResourceKey WindowTitleBarButtonForegroundActiveNormalAlternateBrushKey {
            get { return windowTitleBarButtonForegroundActiveNormalAlternateBrushKey ?? (windowTitleBarButtonForegroundActiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundActiveNormalAlternateBrushKey")); }
        }

        ///<summary>Gets the outer border brush of a window title bar button alternate when the window is active and the button is enabled and pressed.</summary>
        public static ResourceKey WindowTitleBarButtonOuterBorderActivePressedAlternateBrushKey {
            get { return windowTitleBarButtonOuterBorderActivePressedAlternateBrushKey ?? (windowTitleBarButtonOuterBorderActivePressedAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderActivePressedAlternateBrushKey")); }
        }

        ///<summary>Gets the inner border brush of a window title bar button alternate when the window is active and the button is enabled and pressed.</summary>
        public static ResourceKey WindowTitleBarButtonInnerBorderActivePressedAlternateBrushKey {
            get { return windowTitleBarButtonInnerBorderActivePressedAlternateBrushKey ?? (windowTitleBarButtonInnerBorderActivePressedAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderActivePressedAlternateBrushKey")); }
        }

        ///<summary>Gets the background brush of a window title bar button alternate when the window is active and the button is enabled and pressed.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundActivePressedAlternateBrushKey {
            get { return windowTitleBarButtonBackgroundActivePressedAlternateBrushKey ?? (windowTitleBarButtonBackgroundActivePressedAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundActivePressedAlternateBrushKey")); }
        }

        ///<summary>Gets the background highlight brush of a window title bar button alternate when the window is active and the button is enabled and pressed.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundActivePressedHighlightAlternateBrushKey {
            get { return windowTitleBarButtonBackgroundActivePressedHighlightAlternateBrushKey ?? (windowTitleBarButtonBackgroundActivePressedHighlightAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundActivePressedHighlightAlternateBrushKey")); }
        }

        ///<summary>Gets the foreground brush of a window title bar button alternate when the window is active and the button is enabled and pressed.</summary>
        public static ResourceKey WindowTitleBarButtonForegroundActivePressedAlternateBrushKey {
            get { return windowTitleBarButtonForegroundActivePressedAlternateBrushKey ?? (windowTitleBarButtonForegroundActivePressedAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundActivePressedAlternateBrushKey")); }
        }

        ///<summary>Gets the outer border brush of a window title bar button alternate when the window is inactive and the button is disabled.</summary>
        public static ResourceKey WindowTitleBarButtonOuterBorderInactiveDisabledAlternateBrushKey {
            get { return windowTitleBarButtonOuterBorderInactiveDisabledAlternateBrushKey ?? (windowTitleBarButtonOuterBorderInactiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderInactiveDisabledAlternateBrushKey")); }
        }

        ///<summary>Gets the inner border brush of a window title bar button alternate when the window is inactive and the button is disabled.</summary>
        public static ResourceKey WindowTitleBarButtonInnerBorderInactiveDisabledAlternateBrushKey {
            get { return windowTitleBarButtonInnerBorderInactiveDisabledAlternateBrushKey ?? (windowTitleBarButtonInnerBorderInactiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderInactiveDisabledAlternateBrushKey")); }
        }

        ///<summary>Gets the background brush of a window title bar button alternate when the window is inactive and the button is disabled.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundInactiveDisabledAlternateBrushKey {
            get { return windowTitleBarButtonBackgroundInactiveDisabledAlternateBrushKey ?? (windowTitleBarButtonBackgroundInactiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundInactiveDisabledAlternateBrushKey")); }
        }

        ///<summary>Gets the foreground brush of a window title bar button alternate when the window is inactive and the button is disabled.</summary>
        public static ResourceKey WindowTitleBarButtonForegroundInactiveDisabledAlternateBrushKey {
            get { return windowTitleBarButtonForegroundInactiveDisabledAlternateBrushKey ?? (windowTitleBarButtonForegroundInactiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundInactiveDisabledAlternateBrushKey")); }
        }

        ///<summary>Gets the outer border brush of a window title bar button alternate when the window is inactive and the button is enabled and hovering.</summary>
        public static ResourceKey WindowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey {
            get { return windowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey ?? (windowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey")); }
        }

        ///<summary>Gets the inner border brush of a window title bar button alternate when the window is inactive and the button is enabled and hovering.</summary>
        public static ResourceKey WindowTitleBarButtonInnerBorderInactiveHoverAlternateBrushKey {
            get { return windowTitleBarButtonInnerBorderInactiveHoverAlternateBrushKey ?? (windowTitleBarButtonInnerBorderInactiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderInactiveHoverAlternateBrushKey")); }
        }

        ///<summary>Gets the background brush of a window title bar button alternate when the window is inactive and the button is enabled and hovering.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundInactiveHoverAlternateBrushKey {
            get { return windowTitleBarButtonBackgroundInactiveHoverAlternateBrushKey ?? (windowTitleBarButtonBackgroundInactiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundInactiveHoverAlternateBrushKey")); }
        }

        ///<summary>Gets the background highlight brush of a window title bar button alternate when the window is inactive and the button is enabled and hovering.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundInactiveHoverHighlightAlternateBrushKey {
            get { return windowTitleBarButtonBackgroundInactiveHoverHighlightAlternateBrushKey ?? (windowTitleBarButtonBackgroundInactiveHoverHighlightAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundInactiveHoverHighlightAlternateBrushKey")); }
        }

        ///<summary>Gets the foreground brush of a window title bar button alternate when the window is inactive and the button is enabled and hovering.</summary>
        public static ResourceKey WindowTitleBarButtonForegroundInactiveHoverAlternateBrushKey {
            get { return windowTitleBarButtonForegroundInactiveHoverAlternateBrushKey ?? (windowTitleBarButtonForegroundInactiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundInactiveHoverAlternateBrushKey")); }
        }

        ///<summary>Gets the outer border brush of a window title bar button alternate when the window is inactive and the button is enabled and in its normal state.</summary>
        public static ResourceKey WindowTitleBarButtonOuterBorderInactiveNormalAlternateBrushKey {
            get { return windowTitleBarButtonOuterBorderInactiveNormalAlternateBrushKey ?? (windowTitleBarButtonOuterBorderInactiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonOuterBorderInactiveNormalAlternateBrushKey")); }
        }

        ///<summary>Gets the inner border brush of a window title bar button alternate when the window is inactive and the button is enabled and in its normal state.</summary>
        public static ResourceKey WindowTitleBarButtonInnerBorderInactiveNormalAlternateBrushKey {
            get { return windowTitleBarButtonInnerBorderInactiveNormalAlternateBrushKey ?? (windowTitleBarButtonInnerBorderInactiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonInnerBorderInactiveNormalAlternateBrushKey")); }
        }

        ///<summary>Gets the background brush of a window title bar button alternate when the window is inactive and the button is enabled and in its normal state.</summary>
        public static ResourceKey WindowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey {
            get { return windowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey ?? (windowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey")); }
        }

        ///<summary>Gets the foreground brush of a window title bar button alternate when the window is inactive and the button is enabled and in its normal state.</summary>
        public static ResourceKey WindowTitleBarButtonForegroundInactiveNormalAlternateBrushKey {
            get { return windowTitleBarButtonForegroundInactiveNormalAlternateBrushKey ?? (windowTitleBarButtonForegroundInactiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonForegroundInactiveNormalAlternateBrushKey")); }
        }

        ///<summary>Gets the font weight of the window title bar text.</summary>
        public static ResourceKey WindowTitleBarFontWeightKey {
            get { return windowTitleBarFontWeightKey ?? (windowTitleBarFontWeightKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarFontWeightKey")); }
        }

        /// <summary>Gets the key for the style of a standard MDI document.</summary>
        public static ResourceKey StandardMdiDocumentStyleKey {
            get { return standardMdiDocumentStyleKey ?? (standardMdiDocumentStyleKey = new ComponentResourceKey(typeof(DockSite), "StandardMdiDocumentStyleKey")); }
        }

        /// <summary>Gets the key for the style of a tabbed MDI document.</summary>
        public static ResourceKey TabbedMdiDocumentStyleKey {
            get { return tabbedMdiDocumentStyleKey ?? (tabbedMdiDocumentStyleKey = new ComponentResourceKey(typeof(DockSite), "TabbedMdiDocumentStyleKey")); }
        }

        /// <summary>Gets the key for the style of a tool window.</summary>
        public static ResourceKey ToolWindowStyleKey {
            get { return toolWindowStyleKey ?? (toolWindowStyleKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowStyleKey")); }
        }

        ///<summary>Gets the key for the alternate style of a tool window title bar button.</summary>
        public static ResourceKey ToolWindowTitleBarButtonAlternateStyleKey {
            get { return toolWindowTitleBarButtonAlternateStyleKey ?? (toolWindowTitleBarButtonAlternateStyleKey = new ComponentResourceKey(typeof(DockSite), "ToolWindowTitleBarButtonAlternateStyleKey")); }
        }

        ///<summary>Gets the key for the style of a window title bar button.</summary>
        public static ResourceKey WindowTitleBarButtonStyleKey {
            get { return windowTitleBarButtonStyleKey ?? (windowTitleBarButtonStyleKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonStyleKey")); }
        }

        ///<summary>Gets the key for the alternate style of a window title bar button.</summary>
        public static ResourceKey WindowTitleBarButtonAlternateStyleKey {
            get { return windowTitleBarButtonAlternateStyleKey ?? (windowTitleBarButtonAlternateStyleKey = new ComponentResourceKey(typeof(DockSite), "WindowTitleBarButtonAlternateStyleKey")); }
        }

    }

}
