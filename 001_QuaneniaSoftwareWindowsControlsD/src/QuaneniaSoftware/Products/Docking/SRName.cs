namespace QuaneniaSoftware.Products.Docking {
	/// <summary>
	/// Specifies the names of the strings in the string table of the docking product.
	/// </summary>
	public enum SRName {
		/// <summary>The <c>Argument_DockingWindowContainer_InvalidItemType</c> string.</summary>
		Argument_DockingWindowContainer_InvalidItemType,
		/// <summary>The <c>ExAutoHideHostControlNotFound</c> string.</summary>
		ExAutoHideHostControlNotFound,
		/// <summary>The <c>ExDockSiteAutoHideItemCollectionReset</c> string.</summary>
		ExDockSiteAutoHideItemCollectionReset,
		/// <summary>The <c>ExDockSiteDuplicateUniqueIdentifier</c> string.</summary>
		ExDockSiteDuplicateUniqueIdentifier,
		/// <summary>The <c>ExDockSiteMultipleDockSites</c> string.</summary>
		ExDockSiteMultipleDockSites,
		/// <summary>The <c>ExDockSiteMultipleWorkspaces</c> string.</summary>
		ExDockSiteMultipleWorkspaces,
		/// <summary>The <c>ExDockSiteNoMdiHost</c> string.</summary>
		ExDockSiteNoMdiHost,
		/// <summary>The <c>ExDockSiteUnsupportedDockedContentType</c> string.</summary>
		ExDockSiteUnsupportedDockedContentType,
		/// <summary>The <c>ExElementAlreadyInOwnerContainer</c> string.</summary>
		ExElementAlreadyInOwnerContainer,
		/// <summary>The <c>ExElementNotInOwnerContainer</c> string.</summary>
		ExElementNotInOwnerContainer,
		/// <summary>The <c>ExInvalidSplitParentType</c> string.</summary>
		ExInvalidSplitParentType,
		/// <summary>The <c>ExMethodNotImplemented</c> string.</summary>
		ExMethodNotImplemented,
		/// <summary>The <c>ExSplitContainerChildrenCollectionReset</c> string.</summary>
		ExSplitContainerChildrenCollectionReset,
		/// <summary>The <c>ExUnsupportedDockingElementType</c> string.</summary>
		ExUnsupportedDockingElementType,
		/// <summary>The <c>ExUnsupportedParentContainerType</c> string.</summary>
		ExUnsupportedParentContainerType,
		/// <summary>The <c>ExWindowNotInMdiHost</c> string.</summary>
		ExWindowNotInMdiHost,
		/// <summary>The <c>ExceptionParentControlNotSupported</c> string.</summary>
		ExceptionParentControlNotSupported,
		/// <summary>The <c>InvalidOperation_UnsupportedParentTypeForRemoval</c> string.</summary>
		InvalidOperation_UnsupportedParentTypeForRemoval,
		/// <summary>The <c>InvalidOperation_UnsupportedParentTypeForReplacement</c> string.</summary>
		InvalidOperation_UnsupportedParentTypeForReplacement,
		/// <summary>The <c>InvalidOperation_UnsupportedWindowTypeRemovedFromSite</c> string.</summary>
		InvalidOperation_UnsupportedWindowTypeRemovedFromSite,
		/// <summary>The <c>UICommandActivateNextDocumentText</c> string.</summary>
		UICommandActivateNextDocumentText,
		/// <summary>The <c>UICommandActivatePreviousDocumentText</c> string.</summary>
		UICommandActivatePreviousDocumentText,
		/// <summary>The <c>UICommandActivatePrimaryDocumentText</c> string.</summary>
		UICommandActivatePrimaryDocumentText,
		/// <summary>The <c>UICommandClosePrimaryDocumentText</c> string.</summary>
		UICommandClosePrimaryDocumentText,
		/// <summary>The <c>UICommandCloseWindowText</c> string.</summary>
		UICommandCloseWindowText,
		/// <summary>The <c>UICommandMakeDockableWindowText</c> string.</summary>
		UICommandMakeDockableWindowText,
		/// <summary>The <c>UICommandMakeDocumentWindowText</c> string.</summary>
		UICommandMakeDocumentWindowText,
		/// <summary>The <c>UICommandMakeFloatingWindowText</c> string.</summary>
		UICommandMakeFloatingWindowText,
		/// <summary>The <c>UICommandMaximizeWindowText</c> string.</summary>
		UICommandMaximizeWindowText,
		/// <summary>The <c>UICommandMinimizeWindowText</c> string.</summary>
		UICommandMinimizeWindowText,
		/// <summary>The <c>UICommandMoveToNewHorizontalContainerText</c> string.</summary>
		UICommandMoveToNewHorizontalContainerText,
		/// <summary>The <c>UICommandMoveToNewVerticalContainerText</c> string.</summary>
		UICommandMoveToNewVerticalContainerText,
		/// <summary>The <c>UICommandMoveToNextContainerText</c> string.</summary>
		UICommandMoveToNextContainerText,
		/// <summary>The <c>UICommandMoveToPreviousContainerText</c> string.</summary>
		UICommandMoveToPreviousContainerText,
		/// <summary>The <c>UICommandOpenDocumentsMenuText</c> string.</summary>
		UICommandOpenDocumentsMenuText,
		/// <summary>The <c>UICommandOpenOptionsMenuText</c> string.</summary>
		UICommandOpenOptionsMenuText,
		/// <summary>The <c>UICommandOpenWindowText</c> string.</summary>
		UICommandOpenWindowText,
		/// <summary>The <c>UICommandRestoreWindowText</c> string.</summary>
		UICommandRestoreWindowText,
		/// <summary>The <c>UICommandToggleWindowAutoHideStateText</c> string.</summary>
		UICommandToggleWindowAutoHideStateText,
	}
}
