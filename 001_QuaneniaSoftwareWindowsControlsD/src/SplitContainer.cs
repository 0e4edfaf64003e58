/*
 * Lays out child elements in one row or column, each in a slot whose length along the orientation
 * axis is kept in an attached property, with a splitter drawn between each pair of neighbouring
 * allowed children. A child is allowed when there is no DockSite or when DockSite.HasRaftingWindow
 * returns true for it; other children are collapsed and arranged at an empty rectangle. The
 * internal insert, remove, replace and transfer methods first fit the existing slots to the size
 * stored by the last arrange, then make room for or hand back space. Measure and arrange refit
 * every slot to the available length and raise slots to MinimumSlot before placing children and
 * splitters. Changes to the Children collection keep the logical tree, the visual tree and the
 * splitter count in step.
 */
using QuaneniaSoftware.Products.Docking;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
namespace QuaneniaSoftware.Windows.Controls.Docking
{
	/// <summary>
	/// Represents a container of child <see cref="T:System.Windows.FrameworkElement" /> objects that are sized proportionally and separated by <see cref="T:QuaneniaSoftware.Windows.Controls.Docking.Primitives.ContainerSplitter"/> objects.
	/// </summary>
	[ContentProperty("Children")]
	public class SplitContainer : FrameworkElement
	{
		/// <summary>
		/// Each change to this collection goes through OnChildrenCollectionChanged, which adds or
		/// removes the element from the logical and visual trees and resizes the splitter list.
		/// </summary>
		private ObservableCollection<FrameworkElement> children;

		/// <summary>
		/// Holds one splitter per child, hidden ones included, though only one fewer than the
		/// allowed children is shown; the spare ones are arranged at an empty rectangle.
		/// </summary>
		private List<ContainerSplitter> splitters;

		/// <summary>
		/// Identifies the <see cref="P:QuaneniaSoftware.Windows.Controls.Docking.SplitContainer.Orientation" /> dependency property.
		/// </summary>
		public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(SplitContainer), new FrameworkPropertyMetadata(Orientation.Horizontal, new PropertyChangedCallback(OnOrientationPropertyValueChanged)));

		/// <summary>
		/// Registered under the name "ProportionalSize"; NaN, the default, marks a child as
		/// unsized, which HasSlotSize tests and AssignUnsizedSlots fills in.
		/// </summary>
		private static readonly DependencyProperty SlotSizeProperty = DependencyProperty.RegisterAttached("ProportionalSize", typeof(double), typeof(SplitContainer), new FrameworkPropertyMetadata(double.NaN));

		/// <summary>
		/// Gets a collection of <see cref="T:System.Windows.FrameworkElement" /> objects that are children of the <see cref="T:QuaneniaSoftware.Windows.Controls.Docking.SplitContainer" />.
		/// </summary>
		/// <value>The collection of child <see cref="T:System.Windows.FrameworkElement" /> objects.</value>
		public ObservableCollection<FrameworkElement> Children
		{
			get
			{
				return children;
			}
		}

		/// <summary>
		/// Gets the current <see cref="T:QuaneniaSoftware.Windows.Controls.Docking.DockSite" />.
		/// </summary>
		/// <value>The current <see cref="T:QuaneniaSoftware.Windows.Controls.Docking.DockSite" />.</value>
		public DockSite DockSite
		{
			get
			{
				return DockSite.GetDockSite(this);
			}
		}

		private double SplitterSize
		{
			get
			{
				// This single value is the gap used in slot arithmetic, while ArrangeOverride
				// advances by each splitter's own SplitterSize.
				return (double)GetValue(DockSite.SplitterSizeProperty);
			}
		}

		private bool IsHorizontal
		{
			get
			{
				return Orientation == Orientation.Horizontal;
			}
		}

		internal double MinimumSlot
		{
			get
			{
				DockSite dockSite = DockSite;
				// Without a DockSite a fixed minimum of 42 is used.
				if (dockSite == null)
				{
					return 42.0;
				}
				return dockSite.MinimumSlot;
			}
		}

		/// <summary>
		/// Gets or sets the orientation.
		/// </summary>
		/// <value>The orientation.</value>
		public Orientation Orientation
		{
			get
			{
				return (Orientation)GetValue(OrientationProperty);
			}
			set
			{
				SetValue(OrientationProperty, value);
			}
		}

		/// <summary>
		/// Gets the unique identifier.
		/// </summary>
		/// <value>The unique identifier.</value>
		public Guid UniqueId
		{
			get
			{
				return (Guid)GetValue(DockSite.UniqueIdProperty);
			}
			internal set
			{
				SetValue(DockSite.UniqueIdPropertyKey, value);
			}
		}

		/// <summary>
		/// Gets the number of visual child elements within this element.
		/// </summary>
		/// <value>The number of visual child elements for this element.</value>
		/// <returns>The number of visual child elements for this element.
		///     </returns>
		protected override int VisualChildrenCount
		{
			get
			{
				// Children come first in visual order and splitters after them, matching the index
				// mapping in GetVisualChild.
				return children.Count + splitters.Count;
			}
		}

		/// <summary>
		/// Gets an enumerator to the children of the container.
		/// </summary>
		/// <value>A <see cref="T:System.Collections.IEnumerator" />.</value>
		protected override IEnumerator LogicalChildren
		{
			get
			{
				// Only the children are logical children; the splitters exist in the visual tree
				// only.
				return children.GetEnumerator();
			}
		}

		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static SplitContainer()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(SplitContainer), new FrameworkPropertyMetadata(typeof(SplitContainer)));
		}

		/// <summary>
		/// Initializes a new instance of the SplitContainer class.
		/// </summary>
		public SplitContainer()
		{
			children = new ObservableCollection<FrameworkElement>();
			// Subscribing in the constructor means every later insertion, including ones from XAML
			// content, is wired into the trees.
			children.CollectionChanged += new NotifyCollectionChangedEventHandler(OnChildrenCollectionChanged);
			splitters = new List<ContainerSplitter>();
			// Each instance gets a fresh identifier through the read-only property key, so the
			// public setter can stay internal.
			UniqueId = Guid.NewGuid();
		}

		internal void AppendChild(FrameworkElement element, Size desiredSize)
		{
			InsertChild(children.Count, element, desiredSize);
		}

		internal void InsertChild(int index, FrameworkElement element, Size desiredSize)
		{
			// An element may appear only once in the collection.
			if (children.Contains(element))
			{
				throw new ArgumentException(SR.GetString(SRName.ExElementAlreadyInOwnerContainer, "element"));
			}
			// Fitting the existing slots to the last arranged size first means the new element's
			// desired length is added on top of correct sizes; the next layout pass scales the
			// whole set back to fit.
			ResizeSlotsToControlSize();
			children.Insert(index, element);
			SetSlotSize(element, this.IsHorizontal ? desiredSize.Width : desiredSize.Height);
		}

		internal void RemoveChild(FrameworkElement element)
		{
			if (!children.Contains(element))
			{
				throw new ArgumentException(SR.GetString(SRName.ExElementNotInOwnerContainer, "element"));
			}
			ResizeSlotsToControlSize();
			// The total is taken before removal so that it still includes the removed slot; that
			// length plus the freed splitter gap is then spread over the remaining slots, e.g.
			// slots 200 and 300 with a 4 pixel splitter leave one slot that grows from 300 to 504
			// when no child holds a rafting window descendant.
			double totalSlotSize = GetTotalSlotSize();
			children.Remove(element);
			DistributeSlotSizes(totalSlotSize + SplitterSize);
		}

		internal void ReplaceChild(FrameworkElement newElement, FrameworkElement oldElement)
		{
			if (children.Contains(newElement))
			{
				throw new ArgumentException(SR.GetString(SRName.ExElementAlreadyInOwnerContainer, "newElement"));
			}
			if (!children.Contains(oldElement))
			{
				throw new ArgumentException(SR.GetString(SRName.ExElementNotInOwnerContainer, "oldElement"));
			}
			// Only unsized slots are filled; existing slots are not rescaled, because the new
			// element simply takes over the old element's slot length.
			AssignUnsizedSlotsFromControlSize();
			double slotSize = GetSlotSize(oldElement);
			int index = children.IndexOf(oldElement);
			// Removing before inserting detaches the old element from both trees before the new
			// one is attached at the same position.
			children.RemoveAt(index);
			children.Insert(index, newElement);
			SetSlotSize(newElement, slotSize);
		}

		internal void TransferChild(SplitContainer container, FrameworkElement element, bool before)
		{
			if (!children.Contains(element))
			{
				throw new ArgumentException(SR.GetString(SRName.ExElementNotInOwnerContainer, "element"));
			}
			ResizeSlotsToControlSize();
			double totalSlotSize = GetTotalSlotSize();
			// Space for the incoming children is the smaller of the other container's preferred
			// length for the current state and half of what is left after one splitter, e.g. total
			// 600, splitter 4, preferred 200 gives min(200, 298) = 200, so this container's slots
			// shrink to 396 and the other container's slots are scaled to 200.
			Size controlSizeForState = DockSite.GetControlSizeForState(container, DockingWindow.GetState(this));
			if (this.IsHorizontal)
			{
				double splitSize = Math.Min(controlSizeForState.Width, (totalSlotSize - SplitterSize) / 2.0);
				DistributeSlotSizes(totalSlotSize - splitSize - SplitterSize);
				container.DistributeSlotSizes(splitSize);
			}
			else
			{
				double splitSize = Math.Min(controlSizeForState.Height, (totalSlotSize - SplitterSize) / 2.0);
				DistributeSlotSizes(totalSlotSize - splitSize - SplitterSize);
				container.DistributeSlotSizes(splitSize);
			}
			// The insertion point is the element's index plus one when before is true, otherwise
			// the element's own index; index++ keeps the moved children in their original order.
			int index = children.IndexOf(element) + (before ? 1 : 0);
			while (container.children.Count > 0)
			{
				FrameworkElement frameworkElement = container.children[0];
				// The slot length is read before the move and written back after it so each moved
				// child keeps the length it was given by the other container's DistributeSlotSizes
				// call.
				double slotSize = GetSlotSize(frameworkElement);
				// Removing from the other container first detaches the element from that
				// container's visual tree, which must happen before this container adds it as a
				// visual child.
				container.children.Remove(frameworkElement);
				children.Insert(index++, frameworkElement);
				SetSlotSize(frameworkElement, slotSize);
			}
		}

		internal void InsertChildNextTo(FrameworkElement newElement, FrameworkElement element, bool before)
		{
			if (children.Contains(newElement))
			{
				throw new ArgumentException(SR.GetString(SRName.ExElementAlreadyInOwnerContainer, "element"));
			}
			if (!children.Contains(element))
			{
				throw new ArgumentException(SR.GetString(SRName.ExElementNotInOwnerContainer, "element"));
			}
			ResizeSlotsToControlSize();
			double totalSlotSize = GetTotalSlotSize();
			// Uses the same halving rule as TransferChild, with the new element's preferred length
			// for the current state as the upper bound; its slot receives exactly the space taken
			// from the others.
			Size controlSizeForState = DockSite.GetControlSizeForState(newElement, DockingWindow.GetState(this));
			double newSlotSize;
			if (this.IsHorizontal)
			{
				double splitSize = Math.Min(controlSizeForState.Width, (totalSlotSize - SplitterSize) / 2.0);
				DistributeSlotSizes(totalSlotSize - splitSize - SplitterSize);
				newSlotSize = splitSize;
			}
			else
			{
				double splitSize = Math.Min(controlSizeForState.Height, (totalSlotSize - SplitterSize) / 2.0);
				DistributeSlotSizes(totalSlotSize - splitSize - SplitterSize);
				newSlotSize = splitSize;
			}
			int index = children.IndexOf(element) + (before ? 1 : 0);
			children.Insert(index, newElement);
			SetSlotSize(newElement, newSlotSize);
		}

		/// <summary>
		/// Sums allowed children only, so hidden children's slots never count toward the available
		/// length.
		/// </summary>
		private double GetTotalSlotSize()
		{
			double total = 0.0;
			using (List<FrameworkElement>.Enumerator enumerator = GetAllowedChildren().GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					FrameworkElement current = enumerator.Current;
					total += GetSlotSize(current);
				}
			}
			return total;
		}

		private List<FrameworkElement> GetHiddenChildren()
		{
			// Returns the complement of GetAllowedChildren, keeping collection order.
			List<FrameworkElement> list = new List<FrameworkElement>(children).ConvertAll((FrameworkElement element) => IsChildAllowed(element) ? null : element);
			return list.FindAll((FrameworkElement element) => element != null);
		}

		private List<FrameworkElement> GetChildrenWithRaftingWindows()
		{
			List<FrameworkElement> list = new List<FrameworkElement>(children);
			List<FrameworkElement> converted = list.ConvertAll((FrameworkElement element) => DockSite.HasRaftingWindowDescendant(element) ? element : null);
			return converted.FindAll((FrameworkElement element) => element != null);
		}

		private double GetTotalSplitterSize()
		{
			// One splitter sits between each pair of allowed children; with zero children the
			// product is negative and is clamped to zero.
			return Math.Max((double)(GetAllowedChildren().Count - 1) * SplitterSize, 0.0);
		}

		internal List<FrameworkElement> GetAllowedChildren()
		{
			List<FrameworkElement> list = new List<FrameworkElement>(children).ConvertAll((FrameworkElement element) => IsChildAllowed(element) ? element : null);
			return list.FindAll((FrameworkElement element) => element != null);
		}

		/// <summary>
		/// Raises every slot at or below MinimumSlot to the minimum and takes the added length from
		/// the slots above it in proportion to their excess, e.g. minimum 42 and slots 10, 200, 100
		/// give deficit 32 and surplus 216, ratio 184/216, and new slots 42, about 176.6 and about
		/// 91.4, still totalling 310.
		/// </summary>
		private void NormalizeSlotSizes()
		{
			double deficit = 0.0;
			double surplus = 0.0;
			foreach (FrameworkElement child in children)
			{
				double slotSize = GetSlotSize(child);
				if (slotSize <= MinimumSlot)
				{
					deficit += MinimumSlot - slotSize;
					SetSlotSize(child, MinimumSlot);
				}
				else
				{
					surplus += slotSize - MinimumSlot;
				}
			}
			if (deficit > 0.0)
			{
				// When there is no surplus the division gives a non-finite value, and when the
				// deficit exceeds the surplus it goes negative; both fall back to zero, pushing
				// every large slot down to the minimum.
				double ratio = (surplus - deficit) / surplus;
				if (!DockingUtilities.IsFinite(ratio) || ratio < 0.0)
				{
					ratio = 0.0;
				}
				foreach (FrameworkElement child in children)
				{
					double slotSize = GetSlotSize(child);
					if (slotSize > MinimumSlot)
					{
						double newSlotSize = (slotSize - MinimumSlot) * ratio + MinimumSlot;
						// The deficit drops by exactly the length taken, so after a full
						// proportional pass it is about zero and the uniform step below is
						// skipped.
						deficit -= slotSize - newSlotSize;
						surplus -= slotSize - newSlotSize;
						SetSlotSize(child, newSlotSize);
					}
				}
			}
			if (!(deficit > 0.0))
			{
				return;
			}
			// Any deficit still left is taken evenly from every child, flooring each slot at zero;
			// children.Count cannot be zero here because a deficit only arises from a child.
			double reduction = deficit / children.Count;
			foreach (FrameworkElement child in children)
			{
				SetSlotSize(child, Math.Max(GetSlotSize(child) - reduction, 0.0));
			}
		}

		private bool IsChildAllowed(FrameworkElement element)
		{
			// Without a DockSite every child is treated as allowed.
			if (DockSite == null)
			{
				return true;
			}
			return DockSite.HasRaftingWindow(element);
		}

		private void OnChildrenCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// A Reset notification carries no old items, so the handler could not detach the
			// removed elements from the trees; outside the designer it is rejected.
			if (e.Action == NotifyCollectionChangedAction.Reset && !DesignerProperties.GetIsInDesignMode(this))
			{
				throw new InvalidOperationException(SR.GetString(SRName.ExSplitContainerChildrenCollectionReset));
			}
			// Move needs no tree change and falls through to the splitter update and remeasure.
			switch (e.Action)
			{
			case NotifyCollectionChangedAction.Add:
			case NotifyCollectionChangedAction.Remove:
			case NotifyCollectionChangedAction.Replace:
				if (e.OldItems != null)
				{
					foreach (FrameworkElement oldElement in e.OldItems)
					{
						RemoveLogicalChild(oldElement);
						RemoveVisualChild(oldElement);
					}
				}
				if (e.NewItems != null)
				{
					foreach (FrameworkElement newElement in e.NewItems)
					{
						AddLogicalChild(newElement);
						AddVisualChild(newElement);
					}
				}
				break;
			}
			UpdateSplitters();
			InvalidateMeasure();
		}

		private double ResizeSlotsToControlSize()
		{
			// Uses the size that ArrangeOverride last stored through DockSite.SetControlSize.
			return ResizeSlots(DockSite.GetControlSize(this));
		}

		private double ResizeSlots(Size size)
		{
			// The length along the orientation axis minus all splitter gaps is the space left for
			// slots.
			double pixels = ((!IsHorizontal) ? size.Height : size.Width);
			double availableLogicalPixels = pixels - GetTotalSplitterSize();
			return DistributeSlotSizes(availableLogicalPixels);
		}

		/// <summary>
		/// Fills unsized slots first, then, if the allowed total differs from the target, rescales.
		/// When some children hold rafting window descendants only those are rescaled and the rest
		/// keep their lengths; otherwise the factor comes from the allowed children and is applied
		/// to every child, hidden ones included. E.g. target 500 with allowed slots 100 and 300
		/// gives scale 1.25 and slots 125 and 375.
		/// </summary>
		private double DistributeSlotSizes(double availableSize)
		{
			availableSize = Math.Max(availableSize, 0.0);
			AssignUnsizedSlots(availableSize);
			double currentTotal = GetTotalSlotSize();
			if (availableSize == currentTotal)
			{
				return availableSize;
			}
			List<FrameworkElement> sourceElements = GetChildrenWithRaftingWindows();
			List<FrameworkElement> targetElements = new List<FrameworkElement>();
			if (sourceElements.Count == 0)
			{
				sourceElements.AddRange(GetAllowedChildren());
				targetElements.AddRange(children);
			}
			else
			{
				targetElements.AddRange(sourceElements);
			}
			double sourceTotal = 0.0;
			foreach (FrameworkElement element in sourceElements)
			{
				sourceTotal += GetSlotSize(element);
			}
			// The lengths of the allowed slots that are not rescaled are subtracted from the
			// target first, so only the rescaled slots absorb the difference.
			double scale = (availableSize - (currentTotal - sourceTotal)) / sourceTotal;
			double share = (availableSize - (currentTotal - sourceTotal)) / (double)sourceElements.Count;
			if (DockingUtilities.IsFinite(scale))
			{
				foreach (FrameworkElement element in targetElements)
				{
					SetSlotSize(element, GetSlotSize(element) * scale);
				}
			}
			else if (DockingUtilities.IsFinite(share))
			{
				foreach (FrameworkElement element in targetElements)
				{
					SetSlotSize(element, share);
				}
			}
			// The clamped target is returned; MeasureOverride uses it to detect an unbounded axis.
			return availableSize;
		}

		private void AssignUnsizedSlotsFromControlSize()
		{
			Size controlSize = DockSite.GetControlSize(this);
			double pixels = ((!IsHorizontal) ? controlSize.Height : controlSize.Width);
			double availableLogicalPixels = pixels - GetTotalSplitterSize();
			AssignUnsizedSlots(availableLogicalPixels);
		}

		/// <summary>
		/// Gives unsized children the space not used by sized allowed children, split by their
		/// preferred lengths for the current state, e.g. 600 available, 200 sized, preferences 100
		/// and 300 give slots of 100 and 300. A negative remainder yields zero-length slots.
		/// </summary>
		private void AssignUnsizedSlots(double availableSize)
		{
			int unsizedCount = 0;
			double sizedTotal = 0.0;
			double desiredTotal = 0.0;
			foreach (FrameworkElement child in children)
			{
				if (!HasSlotSize(child))
				{
					unsizedCount++;
					Size controlSizeForState = DockSite.GetControlSizeForState(child, DockingWindow.GetState(this));
					desiredTotal += IsHorizontal ? controlSizeForState.Width : controlSizeForState.Height;
				}
				else if (IsChildAllowed(child))
				{
					sizedTotal += GetSlotSize(child);
				}
			}
			if (unsizedCount <= 0)
			{
				return;
			}
			foreach (FrameworkElement child in children)
			{
				if (HasSlotSize(child))
				{
					continue;
				}
				Size controlSizeForState = DockSite.GetControlSizeForState(child, DockingWindow.GetState(this));
				double ratio = (IsHorizontal ? controlSizeForState.Width : controlSizeForState.Height) / desiredTotal;
				SetSlotSize(child, Math.Max((availableSize - sizedTotal) * ratio, 0.0));
			}
		}

		/// <summary>
		/// When overridden in a derived class, arranges child elements and determines a size.
		/// </summary>
		/// <param name="finalSize">The size that this object should use to arrange itself and its children.</param>
		/// <returns>The actual size that is used after the element is arranged in element layout.
		///     </returns>
		protected override Size ArrangeOverride(Size finalSize)
		{
			// The stored size is what later insert, remove and transfer calls fit the slots to.
			DockSite.SetControlSize(this, finalSize);
			ResizeSlots(finalSize);
			NormalizeSlotSizes();
			FrameworkElement previousElement = null;
			int splitterIndex = 0;
			double position = 0.0;
			double slotSize;
			// Each allowed child after the first is preceded by a splitter linked to its two
			// neighbours, and positions accumulate along the axis across splitters and slots.
			foreach (FrameworkElement current in GetAllowedChildren())
			{
				if (previousElement != null)
				{
					ContainerSplitter containerSplitter = splitters[splitterIndex++];
					containerSplitter.PreviousElement = previousElement;
					containerSplitter.NextElement = current;
					double beginPosition = position;
					Rect rect = (IsHorizontal ? new Rect(beginPosition, 0.0, containerSplitter.SplitterSize, finalSize.Height) : new Rect(0.0, beginPosition, finalSize.Width, containerSplitter.SplitterSize));
					containerSplitter.Arrange(rect);
					position += containerSplitter.SplitterSize;
				}
				previousElement = current;
				slotSize = GetSlotSize(current);
				if (!IsHorizontal)
				{
					current.Arrange(new Rect(0.0, position, finalSize.Width, slotSize));
				}
				else
				{
					current.Arrange(new Rect(position, 0.0, slotSize, finalSize.Height));
				}
				position += slotSize;
			}
			// Hidden children and unused splitters are arranged at an empty rectangle so nothing
			// of them is drawn.
			foreach (FrameworkElement hiddenElement in GetHiddenChildren())
			{
				hiddenElement.Arrange(default(Rect));
			}
			while (splitterIndex < splitters.Count)
			{
				splitters[splitterIndex++].Arrange(default(Rect));
			}
			return finalSize;
		}

		protected override Visual GetVisualChild(int index)
		{
			// Valid indices cover the children followed by the splitters, as counted by
			// VisualChildrenCount.
			if (index < 0 || index >= children.Count + splitters.Count)
			{
				throw new ArgumentOutOfRangeException("index");
			}
			if (index >= children.Count)
			{
				return splitters[index - children.Count];
			}
			return children[index];
		}

		/// <summary>
		/// When overridden in a derived class, measures the size in layout required for child elements and determines a size for the <see cref="T:System.Windows.FrameworkElement" />-derived class.
		/// </summary>
		/// <param name="availableSize">The available size that parent elements can give to the child elements.</param>
		/// <returns>The size that this element determines it needs during layout, based on its calculations of the allocated sizes for child elements.
		///     </returns>
		protected override Size MeasureOverride(Size availableSize)
		{
			// The returned value is the slot space along the axis, which stays infinite when the
			// parent offers unlimited length.
			double availableSlotSize = ResizeSlots(availableSize);
			NormalizeSlotSizes();
			double splitterSize = GetTotalSplitterSize();
			double width = IsHorizontal ? splitterSize : 0.0;
			double height = IsHorizontal ? 0.0 : splitterSize;
			foreach (FrameworkElement child in children)
			{
				double slotSize = GetSlotSize(child);
				// When the axis is unbounded, children with a positive slot are measured without a
				// limit instead of with their stored length.
				if (slotSize > 0.0 && double.IsPositiveInfinity(availableSlotSize))
				{
					slotSize = availableSlotSize;
				}
				if (IsHorizontal)
				{
					child.Measure(new Size(slotSize, availableSize.Height));
					// Visibility is set after measuring, so hidden children are collapsed and left
					// out of the desired size, and a child that becomes allowed again is made
					// visible.
					if (!IsChildAllowed(child))
					{
						child.Visibility = Visibility.Collapsed;
						continue;
					}
					child.Visibility = Visibility.Visible;
					width += child.DesiredSize.Width;
					height = Math.Max(height, child.DesiredSize.Height);
				}
				else
				{
					child.Measure(new Size(availableSize.Width, slotSize));
					if (!IsChildAllowed(child))
					{
						child.Visibility = Visibility.Collapsed;
						continue;
					}
					child.Visibility = Visibility.Visible;
					width = Math.Max(width, child.DesiredSize.Width);
					height += child.DesiredSize.Height;
				}
			}
			// Desired size adds child lengths and splitter gaps along the axis and takes the
			// largest child across it.
			return new Size(width, height);
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.FrameworkElement.Initialized" /> event. This method is invoked whenever <see cref="P:System.Windows.FrameworkElement.IsInitialized" /> is set to true internally.
		/// </summary>
		/// <param name="e">The <see cref="T:System.Windows.RoutedEventArgs" /> that contains the event data.</param>
		protected override void OnInitialized(EventArgs e)
		{
			base.OnInitialized(e);
			// Only containers that hold a rafting window descendant adjust their children here.
			if (!DockSite.HasRaftingWindowDescendant(this))
			{
				return;
			}
			foreach (FrameworkElement item in children)
			{
				if (DockSite.HasRaftingWindowDescendant(item))
				{
					continue;
				}
				double slotSize = GetSlotSize(item);
				// A child with a finite, non-zero slot keeps it; others get their preferred length
				// for the current state.
				if (DockingUtilities.IsFinite(slotSize) && slotSize != 0.0)
				{
					continue;
				}
				Size controlSizeForState = DockSite.GetControlSizeForState(item, DockingWindow.GetState(this));
				if (this.IsHorizontal)
				{
					SetSlotSize(item, controlSizeForState.Width);
				}
				else
				{
					SetSlotSize(item, controlSizeForState.Height);
				}
			}
		}

		/// <summary>
		/// Called when the effective <see cref="P:QuaneniaSoftware.Windows.Controls.Docking.SplitContainer.Orientation" /> has changed.
		/// </summary>
		protected virtual void OnOrientationChanged()
		{
			// Existing slot lengths are kept as they are and are treated as lengths along the new
			// axis at the next measure.
			foreach (ContainerSplitter splitter in splitters)
			{
				splitter.Movement = Orientation;
			}
			InvalidateMeasure();
		}

		internal static void ClearSlotSize(DependencyObject element)
		{
			// Clearing returns the slot to NaN, so the next layout treats the child as unsized.
			element.ClearValue(SlotSizeProperty);
		}

		internal static double GetSlotSize(DependencyObject element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			return (double)element.GetValue(SlotSizeProperty);
		}

		internal static bool HasSlotSize(DependencyObject element)
		{
			return !double.IsNaN(GetSlotSize(element));
		}

		internal static void SetSlotSize(DependencyObject element, double value)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			// Positive infinity, which an unbounded measure can produce, is stored as zero; zero
			// counts as sized, and NormalizeSlotSizes later raises it to the minimum.
			if (double.IsPositiveInfinity(value))
			{
				value = 0.0;
			}
			element.SetValue(SlotSizeProperty, value);
		}

		private void UpdateSplitters()
		{
			// Splitters track the total child count, not the allowed count; new ones take the
			// current orientation and are added to the visual tree, and excess ones are removed
			// from the end.
			while (splitters.Count < children.Count)
			{
				ContainerSplitter containerSplitter = new ContainerSplitter(Orientation);
				AddVisualChild(containerSplitter);
				splitters.Add(containerSplitter);
			}
			while (splitters.Count > children.Count)
			{
				ContainerSplitter lastSplitter = splitters[splitters.Count - 1];
				RemoveVisualChild(lastSplitter);
				splitters.Remove(lastSplitter);
			}
		}

		private static void OnOrientationPropertyValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			// The callback is registered only for OrientationProperty on SplitContainer, so the
			// sender is a SplitContainer or a derived type.
			SplitContainer splitContainer = (SplitContainer)obj;
			splitContainer.OnOrientationChanged();
		}
	}
}
