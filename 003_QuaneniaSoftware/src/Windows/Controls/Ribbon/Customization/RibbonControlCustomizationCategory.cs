using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Specialized;
using QuaneniaSoftware.Products.Ribbon;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Customization
{
	/// <summary>
	/// Represents a customization category for a Ribbon control or its constituent controls.
	/// </summary>
	public class RibbonControlCustomizationCategory : DependencyObject
	{
		private UIElement source;

		/// <summary>
		/// Identifies the Label dependency property.
		/// </summary>
		public static readonly DependencyProperty LabelProperty = DependencyProperty.Register("Label", typeof(string), typeof(RibbonControlCustomizationCategory), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonControlCustomizationCategory"/> class.
		/// </summary>
		/// <param name="sourceLocation">The visual element location for which to manage customization.</param>
		public RibbonControlCustomizationCategory(UIElement sourceLocation) {
			this.source = sourceLocation;

			Tab sourceTab = sourceLocation as Tab;
			if (sourceTab != null) {
				string labelPrefix = string.Empty;
				ContextualTabGroup parentGroup = sourceTab.Parent as ContextualTabGroup;
				if (parentGroup != null)
					labelPrefix = parentGroup.Label + SR.GetString(SRName.UICustomizeQatContextSeparator);

				this.Label = labelPrefix + sourceTab.Label + SR.GetString(SRName.UICustomizeQatContextSuffix) + SR.GetString(SRName.UICustomizeQatTabText);
			}
			else if (sourceLocation is ApplicationMenu) {
				this.Label = SR.GetString(SRName.UICustomizeQatApplicationMenuText);
			}
			else if (sourceLocation != null) {
				throw new ArgumentException(SR.GetString(SRName.RibbonUnsupportedCustomizationSourceLocation, "sourceLocation"), "sourceLocation");
			}
		}

		/// <summary>
		/// Removes all unused clones (those not present in the QuickAccessToolBarItems collection) that are present in the specified <see cref="DeferrableObservableCollection{RibbonControlReference}"/>.
		/// </summary>
		/// <param name="ribbon">The <see cref="Ribbon"/> whose clones to dispose.</param>
		/// <param name="items">A <see cref="DeferrableObservableCollection{RibbonControlReference}"/>.</param>
		public static void DisposeUnusedClones(Ribbon ribbon, DeferrableObservableCollection<RibbonControlReference> items) {
			if (items != null) {
				foreach (RibbonControlReference reference in items) {
					if (!ribbon.QuickAccessToolBarItems.Contains(reference.Control))
						CloneService.DisposeClone(reference.Control);
				}
			}
		}

		/// <summary>
		/// Gets a collection of <see cref="RibbonControlCustomizationCategory"/> objects extrapolated from the specified <see cref="Ribbon"/>.
		/// </summary>
		/// <param name="ribbon">The <see cref="Ribbon"/> from which to extrapolate categories.</param>
		public static DeferrableObservableCollection<RibbonControlCustomizationCategory> GetCategories(Ribbon ribbon) {
			DeferrableObservableCollection<RibbonControlCustomizationCategory> categories = new DeferrableObservableCollection<RibbonControlCustomizationCategory>();

			// Add categories
			if (ribbon.ApplicationMenu != null)
				categories.Add(new RibbonControlCustomizationCategory(ribbon.ApplicationMenu));

			foreach (Tab tab in ribbon.Tabs)
				categories.Add(new RibbonControlCustomizationCategory(tab));

			foreach (ContextualTabGroup contextualTabGroup in ribbon.ContextualTabGroups) {
				foreach (object item in contextualTabGroup.Items) {
					Tab tab = item as Tab;
					if (tab != null)
						categories.Add(new RibbonControlCustomizationCategory(tab));
				}
			}

			return categories;
		}

		/// <summary>
		/// Returns a collection of categorized <see cref="RibbonControlReference"/> objects that allow the developer to set and get <see cref="Ribbon"/> QuickAccessToolBarItems.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		public virtual DeferrableObservableCollection<RibbonControlReference> GetControls() {
			DeferrableObservableCollection<RibbonControlReference> returnValue = new DeferrableObservableCollection<RibbonControlReference>();
			
			List<RibbonControlReference> references = new List<RibbonControlReference>();

			// Add separator
			references.Add(new RibbonControlReference(new Separator()));

			// Enumerate child references
			if (source != null)
				this.AddChildControlReferences(source, references, new StringCollection());

			// Sort the controls
			references.Sort();

			foreach (RibbonControlReference reference in references)
				returnValue.Add(reference);

			return returnValue;
		}

		/// <summary>
		/// Returns a collection of <see cref="RibbonControlReference"/> objects that allow the developer to set <see cref="Ribbon.QuickAccessToolBarItems"/> within a deferral update.
		/// </summary>
		/// <param name="ribbon">The <see cref="Ribbon"/> for which to retrieve QuickAccessToolBar controls.</param>
		public static DeferrableObservableCollection<RibbonControlReference> GetQuickAccessToolBarItems(Ribbon ribbon) {
			DeferrableObservableCollection<RibbonControlReference> returnValue = new DeferrableObservableCollection<RibbonControlReference>();

			foreach (UIElement item in ribbon.QuickAccessToolBarItems)
				returnValue.Add(new RibbonControlReference(item));

			return returnValue;
		}

		/// <summary>
		/// Gets or sets a string that identifies this <see cref="RibbonControlCustomizationCategory"/>.
		/// </summary>
		/// <value>
		/// A string that identifies this <see cref="RibbonControlCustomizationCategory"/>.
		/// The default value is <c>null</c>.
		/// </value>
		public string Label {
			get { return (string)this.GetValue(LabelProperty); }
			set { this.SetValue(LabelProperty, value); }
		}

		/// <summary>
		/// Sets a <see cref="DeferrableObservableCollection{RibbonControlReference}"/> of <see cref="RibbonControlReference"/> objects onto a <see cref="Ribbon"/> <see cref="Ribbon.QuickAccessToolBarItems"/>.
		/// </summary>
		/// <param name="ribbon">The <see cref="Ribbon"/> to be modified.</param>
		/// <param name="items">The <see cref="DeferrableObservableCollection{RibbonControlReference}"/> to be applied.</param>
		public static void SetQuickAccessToolBarItems(Ribbon ribbon, DeferrableObservableCollection<RibbonControlReference> items) {
			ribbon.QuickAccessToolBarItems.BeginUpdate();
			try {
				// Clear all existing child controls
				for (int index = ribbon.QuickAccessToolBarItems.Count - 1; index >= 0; index--) {
					CloneService.DisposeClone(ribbon.QuickAccessToolBarItems[index]);
					ribbon.QuickAccessToolBarItems.RemoveAt(index);
				}

				if (items != null) {
					foreach (RibbonControlReference reference in items)
						ribbon.QuickAccessToolBarItems.Add(reference.Control);
				}
			}
			finally {
				ribbon.QuickAccessToolBarItems.EndUpdate();
			}
		}

		private void AddChildControlReferences(DependencyObject parent, List<RibbonControlReference> currentReferences, StringCollection companionIds) {
			System.Collections.IEnumerable children = LogicalTreeHelper.GetChildren(parent);
			foreach (object child in children) {
				DependencyObject childObject = child as DependencyObject;
				if (childObject != null) {
					UIElement childElement = childObject as UIElement;
					if ((childElement != null) && CloneService.GetCanCloneToQuickAccessToolBar(childObject) && (RibbonControlService.GetLabel(childObject) != null)) {
						bool isDuplicate = false;
						string id = RibbonControlService.GetId(childObject);

						if (id != null) {
							if (!companionIds.Contains(id))
								companionIds.Add(id);
							else {
								foreach (RibbonControlReference current in currentReferences) {
									if ((RibbonControlService.GetId(current.Control) == id) && (current.Control.GetType() == childObject.GetType())) {
										isDuplicate = true;
										break;
									}
								}
							}
						}

						if (!isDuplicate)
							currentReferences.Add(new RibbonControlReference(childElement));
					}

					this.AddChildControlReferences(childObject, currentReferences, companionIds);
				}
			}
		}
	}
}
