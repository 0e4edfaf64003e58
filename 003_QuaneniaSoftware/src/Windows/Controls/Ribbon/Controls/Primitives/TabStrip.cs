#define CODE_ANALYSIS

using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation;
using System.Windows.Controls;
using QuaneniaSoftware.Products.Ribbon;
using QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives {
	/// <summary>
	/// Represents the <see cref="Tab"/> headers in the <see cref="Ribbon"/> control.
	/// </summary>
	public class TabStrip : ScrollableHorizontalSelector {

		/// <summary>
		/// Represents the item index offset.
		/// </summary>
		private const int IndexOffset = 0;
		
		/// <summary>
		/// Represents the contextual tab flag offset.
		/// </summary>
		private const int ContextualOffset = 1;
		
		/// <summary>
		/// Represents the maximum width offset.
		/// </summary>
		private const int MaxWidthOffset = 2;
		
		/// <summary>
		/// Represents the preferred width offset.
		/// </summary>
		private const int PreferredWidthOffset = 3;
		
		/// <summary>
		/// Represents the maximum width with minimum padding offset.
		/// </summary>
		private const int PaddedWidthOffset = 4;
		
		/// <summary>
		/// Represents the minimum width offset.
		/// </summary>
		private const int MinWidthOffset = 5;

		/// <summary>
		/// Initializes the <see cref="TabStrip"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static TabStrip() {
			AutomationProperties.NameProperty.OverrideMetadata(typeof(TabStrip), new FrameworkPropertyMetadata(SR.GetString(SRName.UITabStripAutomationName)));

			EventManager.RegisterClassHandler(typeof(TabStrip), FrameworkElement.RequestBringIntoViewEvent, new RoutedEventHandler(TabStrip.OnRequestBringIntoView));
		}

		/// <summary>
		/// Compares two double arrays.
		/// </summary>
		private class CompareContentArray : IComparer {

			/// <summary>
			/// Performs a comparison of two objects of the same type and returns a value indicating whether one object is less than, equal to, or greater than the other.
			/// </summary>
			/// <param name="x">The first item to compare.</param>
			/// <param name="y">The second item to compare.</param>
			/// <returns>
			/// Less than zero if x is less than y; zero if x equals y; greater than zero if x is greater than y.
			/// </returns>
			public int Compare(object x, object y) {
				return ((double[])x)[TabStrip.IndexOffset].CompareTo(((double[])y)[TabStrip.IndexOffset]);
			}
		}

		/// <summary>
		/// Compares two double arrays for resize information.
		/// </summary>
		private class CompareResize : IComparer {
			/// <summary>
			/// Indicates whether contextual tabs are sorted before the other tabs.
			/// </summary>
			internal bool contextualFirst;

			/// <summary>
			/// Performs a comparison of two objects of the same type and returns a value indicating whether one object is less than, equal to, or greater than the other.
			/// </summary>
			/// <param name="x">The first item to compare.</param>
			/// <param name="y">The second item to compare.</param>
			/// <returns>
			/// Less than zero if x is less than y; zero if x equals y; greater than zero if x is greater than y.
			/// </returns>
			public int Compare(object x, object y) {
				double[] xArray = (double[])x;
				double[] yArray = (double[])y;
				if (xArray[TabStrip.ContextualOffset] == yArray[TabStrip.ContextualOffset]) {
					// Widest first
					return -1 * xArray[TabStrip.PaddedWidthOffset].CompareTo(yArray[TabStrip.PaddedWidthOffset]);
				}
				else {
					if (xArray[TabStrip.ContextualOffset] < yArray[TabStrip.ContextualOffset]) {
						return (contextualFirst ? 1 : -1);
					}
					else {
						return (contextualFirst ? -1 : 1);
					}
				}
			}
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TabStrip"/> class.
		/// </summary>
		public TabStrip() {}

		/// <summary>
		/// Updates the label margin, separator opacity and width of a tab, only where they differ.
		/// </summary>
		/// <param name="tab">The tab to update.</param>
		/// <param name="labelMargin">The label margin.</param>
		/// <param name="separatorOpacity">The separator opacity, or <see langword="null"/> to derive it from the label margin.</param>
		/// <param name="width">The width.</param>
		private static void UpdateTab(Tab tab, double labelMargin, double? separatorOpacity, double width) {
			if (tab.LabelMargin != labelMargin)
				tab.LabelMargin = labelMargin;

			double opacity = (separatorOpacity.HasValue ? separatorOpacity.Value : 1 - (tab.LabelMargin - 4) / 8);
			if (tab.SeparatorOpacity != opacity)
				tab.SeparatorOpacity = opacity;

			if (tab.Width != width)
				tab.Width = Math.Max(0, width);
		}

		/// <summary>
		/// Modifys the tab widths to accomodate container size.
		/// </summary>
		private void ModifyTabWidths(double containerSize) {
			// Create arrays for each tab: index, contextual flag, max width, preferred width, max width with min padding, min width
			double[][] content = new double[Items.Count + 1][];
			int contentItemCount = Items.Count;
			int regularTabCount = contentItemCount;
			
			// Add an extra array for the totals. Set default index to max value
			content[contentItemCount] = new double[7];
			content[contentItemCount][IndexOffset] = double.MaxValue;
			
			// Add arrays for tab headers
			for (int j = 0; j < contentItemCount; j++) {
				Tab tabHeader = (Tab)Items[j];
				tabHeader.Measure(new System.Windows.Size(Double.PositiveInfinity, Double.PositiveInfinity));
				tabHeader.UpdateLayout();

				// Tabs before the first contextual tab are regular tabs
				if (tabHeader.IsContextualTab)
					regularTabCount = Math.Min(regularTabCount, j);

				content[j] = new double[7];
				content[j][IndexOffset] = j;
				content[j][ContextualOffset] = (tabHeader.IsContextualTab ? 1 : 0);
				content[j][MaxWidthOffset] = tabHeader.ResizeMaxWidth;
				content[j][PreferredWidthOffset] = (tabHeader.IsContextualTab ? tabHeader.ResizeMaxWidth : tabHeader.ResizeMaxWidthMinPadding);
				content[j][PaddedWidthOffset] = tabHeader.ResizeMaxWidthMinPadding;
				content[j][MinWidthOffset] = tabHeader.ResizeMinWidth;

				content[contentItemCount][MaxWidthOffset] += content[j][MaxWidthOffset];
				content[contentItemCount][PreferredWidthOffset] += content[j][PreferredWidthOffset];
				content[contentItemCount][PaddedWidthOffset] += content[j][PaddedWidthOffset];
				content[contentItemCount][MinWidthOffset] += content[j][MinWidthOffset];
			}

			MinContentWidth = content[contentItemCount][MinWidthOffset];

			if (content[contentItemCount][MaxWidthOffset] <= containerSize) {
				// All tabs fit at their maximum width
				for (int i = 0; i < contentItemCount; i++)
					UpdateTab((Tab)Items[i], 12, 0, content[i][MaxWidthOffset]);
			}
			else if (content[contentItemCount][PreferredWidthOffset] <= containerSize) {
				// Spread the left over space among the regular tabs
				double leftOverSize = containerSize - content[contentItemCount][PreferredWidthOffset];
				double incSize = leftOverSize / regularTabCount;
				for (int i = 0; i < contentItemCount; i++) {
					Tab tabHeader = (Tab)Items[i];
					if (i >= regularTabCount)
						UpdateTab(tabHeader, 12, null, content[i][MaxWidthOffset]);
					else
						UpdateTab(tabHeader, 4 + incSize / 2, null, content[i][PreferredWidthOffset] + incSize);
				}
			}
			else if ((content[contentItemCount][PaddedWidthOffset] <= containerSize) && (contentItemCount - regularTabCount > 0)) {
				// Spread the left over space among the contextual tabs
				double leftOverSize = containerSize - content[contentItemCount][PaddedWidthOffset];
				double incSize = leftOverSize / (contentItemCount - regularTabCount);
				for (int i = 0; i < contentItemCount; i++) {
					Tab tabHeader = (Tab)Items[i];
					if (i >= regularTabCount)
						UpdateTab(tabHeader, 4 + incSize / 2, null, content[i][PaddedWidthOffset] + incSize);
					else
						UpdateTab(tabHeader, 4, null, content[i][PaddedWidthOffset]);
				}
			}
			else if ((contentItemCount >= 2) && (content[contentItemCount][MinWidthOffset] <= containerSize)) {
				// Reduce the widest tabs until all tabs fit
				double overflow = content[contentItemCount][PaddedWidthOffset] - containerSize;
				CompareResize resizeComparer = new CompareResize();
				while (overflow > 0) {
					Array.Sort(content, 0, contentItemCount, resizeComparer);
					if ((content[0][PaddedWidthOffset] == content[0][MinWidthOffset]) && (!resizeComparer.contextualFirst)) {
						resizeComparer.contextualFirst = true;
						Array.Sort(content, 0, contentItemCount, resizeComparer);
					}

					double decSize = content[0][PaddedWidthOffset] - content[1][PaddedWidthOffset];
					if (decSize > 0)
						decSize = Math.Min(decSize, overflow);
					else
						decSize = 1;

					content[0][PaddedWidthOffset] = content[0][PaddedWidthOffset] - decSize;
					overflow -= decSize;
				}

				// Restore the item order
				Array.Sort(content, new CompareContentArray());
				for (int i = 0; i < contentItemCount; i++)
					UpdateTab((Tab)Items[i], 4, 1, content[i][PaddedWidthOffset]);
			}
			else {
				// Use minimum widths
				for (int i = 0; i < contentItemCount; i++)
					UpdateTab((Tab)Items[i], 4, 1, content[i][MinWidthOffset]);
			}

			this.UpdateScrollState(containerSize);
			
			// Check if needs become smaller or above minumum size
			IsMinContentWidth = containerSize <= MinContentWidth;
		}
		
		/// <summary>
		/// Called when the <see cref="ItemsControl.Items"/> collection is changed.
		/// </summary>
		/// <param name="e">A <see cref="NotifyCollectionChangedEventArgs"/> object that contains the event data.</param>
		protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
			base.OnItemsChanged(e);
			
			ModifyTabWidths(this.ActualWidth);
		}
		
		/// <summary>
		/// Invoked when an unhandled <see cref="RequestBringIntoView" /> routed event reaches an element in its route that is derived from this class.
		/// </summary>
		/// <param name="sender">The object to which the event handler that received the notification of the event is attached.</param>
		/// <param name="e">An <see cref="RoutedEventArgs"/> object that contains the event data.</param>
		private static void OnRequestBringIntoView(object sender, RoutedEventArgs e) {
			TabStrip tabStrip = (TabStrip)sender;
			
			Tab clickedItem = e.OriginalSource as Tab;
			if (clickedItem == null)
				return;

			if (!(tabStrip.ActualWidth > 0))
				return;
				
			double itemOffset = 0;
			foreach (Tab item in tabStrip.Items) {
				if (item == clickedItem)
					break;
				if (item.Visibility == System.Windows.Visibility.Collapsed)
					continue;

				itemOffset += item.Width;
			}
			
			double itemStart = Math.Abs(tabStrip.ScrollOffset);
			double itemEnd = Math.Abs(tabStrip.ScrollOffset) + tabStrip.ActualWidth;						
			double tabWidth = itemOffset + clickedItem.Width;

			double itemTarget = tabStrip.TargetScrollOffset;

			if (itemOffset < itemStart) {
				itemTarget = -itemOffset;
			} else
			if (tabWidth > itemEnd) {
				itemTarget = -(tabWidth - tabStrip.ActualWidth);
			}

			if (itemTarget != tabStrip.TargetScrollOffset) {
				tabStrip.ScrollTo(itemTarget);
			}
		}

		/// <summary>
		/// Returns an <see cref="AutomationPeer"/> for use by the automation infrastructure.
		/// </summary>
		/// <returns>
		/// The <see cref="AutomationPeer"/> object for this <see cref="TabStrip"/> object.
		/// </returns>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new RibbonControlAutomationPeer(this, AutomationControlType.Tab);
		}

		/// <summary>
		/// Provides the behavior for the Arrange pass of layout. Classes can override this method to define their own Arrange pass behavior.
		/// </summary>
		/// <param name="arrangeBounds">The final area within the parent that this object should use to arrange itself and its children.</param>
		/// <returns>
		/// The actual size that is used after the element is arranged in layout.
		/// </returns>
		protected override System.Windows.Size ArrangeOverride(System.Windows.Size arrangeBounds) {
			ModifyTabWidths(arrangeBounds.Width);
			return base.ArrangeOverride(arrangeBounds);
		}

		/// <summary>
		/// Called when the <see cref="SizeChangedEventArgs.SizeChanged"/> event occurs.
		/// </summary>
		/// <param name="sizeInfo">Details of the old and new size involved in the change.</param>
		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo) {
			// Process size
			base.OnRenderSizeChanged(sizeInfo);
			
			Ribbon ribbonControl = this.TemplatedParent as Ribbon;
			if (ribbonControl != null) {
				ribbonControl.UpdateRibbon(false);
			}
		}
		
		/// <summary>
		/// Provides the behavior for the Measure pass of layout. Classes can override this method to define their own Measure pass
		/// behavior.
		/// </summary>
		/// <param name="availableSize">The available size that the parent element can give to its children.</param>
		/// <returns>
		/// The size that the object determines it needs during layout, based on its calculations of the allocated sizes for child objects.
		/// </returns>
		protected override System.Windows.Size MeasureOverride(System.Windows.Size availableSize) {
			ModifyTabWidths(availableSize.Width);
			return base.MeasureOverride(availableSize);
		}
	}
}
