using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;
using QuaneniaSoftware.Windows.Threading;


namespace QuaneniaSoftware.Windows.Controls.Ribbon.UI {
	/// <summary>
	/// Provides an implementation of the object cloning pattern.
	/// </summary>
	public static class CloneService {
	
		#region Routed Events
	
		/// <summary>
		/// Identifies the CloneCreating routed event.
		/// </summary>
		public static readonly RoutedEvent CloneCreatingEvent = EventManager.RegisterRoutedEvent("CloneCreating", RoutingStrategy.Bubble, typeof(EventHandler<DependencyObjectItemRoutedEventArgs>), typeof(CloneService));

		/// <summary>
		/// Identifies the CloneCreated routed event.
		/// </summary>
		public static readonly RoutedEvent CloneCreatedEvent = EventManager.RegisterRoutedEvent("CloneCreated", RoutingStrategy.Bubble, typeof(EventHandler<DependencyObjectItemRoutedEventArgs>), typeof(CloneService));

		/// <summary>
		/// Identifies the CloneDisposed routed event.
		/// </summary>
		public static readonly RoutedEvent CloneDisposedEvent = EventManager.RegisterRoutedEvent("CloneDisposed", RoutingStrategy.Bubble, typeof(EventHandler<DependencyObjectItemRoutedEventArgs>), typeof(CloneService));

		#endregion
		
		#region Data

		// Object source --> Weak refs to clones
		private static Dictionary<WeakReference, List<WeakReference>> relatedRefs = new Dictionary<WeakReference, List<WeakReference>>();

		#endregion
		
		#region Attached Property ClonedSourceReference
	
		private static readonly DependencyPropertyKey ClonedSourceReferencePropertyKey = DependencyProperty.RegisterAttachedReadOnly("ClonedSourceReference", typeof(WeakReference), typeof(CloneService), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="ClonedSourceReference"/> attached property.
		/// </summary>
		private static readonly DependencyProperty ClonedSourceReferenceProperty = ClonedSourceReferencePropertyKey.DependencyProperty;

		/// <summary>
		/// Gets the <see cref="WeakReference"/> to the object's source instance of an object that was generated through cloning.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/> on which to retrieve the value of the <see cref="ClonedSourceReference"/> attached property.</param>
		/// <returns>
		/// A value that indicates the value of the <see cref="ClonedSourceReference"/> attached property.
		/// </returns>
		/// <exception cref="ArgumentNullException">The <paramref name="obj"/> value to set is <see langword="null"/>.</exception>
		public static WeakReference GetClonedSourceReference(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (WeakReference)obj.GetValue(ClonedSourceReferenceProperty);
		}

		/// <summary>
		/// Sets the <see cref="WeakReference"/> to the object's source instance of an object that was generated through cloning.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/> on which to set the <see cref="ClonedSourceReference"/> attached property.</param>
		/// <param name="value">The value to set.</param>
		/// <exception cref="ArgumentNullException">The <paramref name="obj"/> value to set is <see langword="null"/>.</exception>
		public static void SetClonedSourceReference(DependencyObject obj, WeakReference value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(ClonedSourceReferencePropertyKey, value);
		}
		#endregion

		#region Attached Property CanCloneToQuickAccessToolBar
	
		/// <summary>
		/// Identifies the <see cref="CanCloneToQuickAccessToolBar"/> attached property.
		/// </summary>
		public static readonly DependencyProperty CanCloneToQuickAccessToolBarProperty = DependencyProperty.RegisterAttached("CanCloneToQuickAccessToolBar", typeof(bool), typeof(CloneService), new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Returns a value indicating whether the control supports cloning to the Quick Access Toolbar.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/> on which to retrieve the value of the <see cref="CanCloneToQuickAccessToolBar"/> attached property.</param>
		/// <returns>
		/// A value that indicates the value of the <see cref="CanCloneToQuickAccessToolBar"/> attached property.
		/// </returns>
		/// <exception cref="ArgumentNullException">The <paramref name="obj"/> value to set is <see langword="null"/>.</exception>
		public static bool GetCanCloneToQuickAccessToolBar(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (bool)obj.GetValue(CanCloneToQuickAccessToolBarProperty);
		}

		/// <summary>
		/// Sets a value indicating whether the control supports cloning to the Quick Access Toolbar.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/> on which to set the <see cref="CanCloneToQuickAccessToolBar"/> attached property.</param>
		/// <param name="value">The value to set.</param>
		/// <exception cref="ArgumentNullException">The <paramref name="obj"/> value to set is <see langword="null"/>.</exception>
		public static void SetCanCloneToQuickAccessToolBar(DependencyObject obj, bool value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(CanCloneToQuickAccessToolBarProperty, value);
		}
		#endregion

		/// <summary>
		/// Returns whether the specified object may be cloned to the Quick Access Toolbar.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/> to check.</param>
		/// <returns>
		/// <c>true</c> if the object may be cloned to the Quick Access Toolbar; otherwise, <c>false</c>.
		/// </returns>
		internal static bool CanCloneToQuickAccessToolBar(DependencyObject obj) {
			if (GetCanCloneToQuickAccessToolBar(obj))
				return CanClone(obj);
			return false;
		}

		/// <summary>
		/// Creates a clone instance of the specified <see cref="DependencyObject"/>.
		/// </summary>
		/// <param name="source">The <see cref="DependencyObject"/> to clone.</param>
		/// <returns>
		/// The clone instance.
		/// </returns>
		public static DependencyObject CreateClone(DependencyObject source) {
			if (!CanClone(source)) throw new ArgumentException("Unable to clone this object.");
			return CloneDependencyObject(source, new Hashtable());
		}
	
		/// <summary>
		/// Disposes the specified cloned instance.
		/// </summary>
		/// <param name="clone">The clone to dispose.</param>
		public static void DisposeClone(DependencyObject clone) {
		
			// Retrieve references
			var cloneChildren = LogicalTreeHelper.GetChildren(clone);
			
			// Dispose the clone's children
			foreach (object child in cloneChildren) {
				var childObject = child as DependencyObject;
				if (childObject != null) DisposeClone(childObject);
			}

			if (!IsAClone(clone)) return;

			var sourceRef = GetClonedSourceReference(clone);
			
			DependencyObject source = null;
			if (sourceRef.IsAlive) source = sourceRef.Target as DependencyObject;

			// Cleanup relations
			List<WeakReference> list = null;
			if (relatedRefs.TryGetValue(sourceRef, out list) && list != null) {

				int i = list.Count - 1;
				while (i >= 0) {
					if (!list[i].IsAlive) {
						list.RemoveAt(i);
					}
					else if (list[i].Target == clone) {
						list.RemoveAt(i);
					}
					i--;
				}
				if (list.Count == 0) {
					relatedRefs.Remove(sourceRef);
					if (sourceRef.IsAlive)
						((DependencyObject)sourceRef.Target).ClearValue(ClonedSourceReferencePropertyKey);
				}

			}

			// Raise disposed event
			UIElement uiSource = source as UIElement;

			if (uiSource != null) {
				var ea = new DependencyObjectItemRoutedEventArgs(source) { RoutedEvent = CloneService.CloneDisposedEvent, Source = source, Item = clone };
				uiSource.RaiseEvent(ea);
			}
			
		} // DisposeClone()
	
		private static object CloneValue(DependencyObject source, object value, Hashtable cloneHashtable) {
			
			// Replace DependencyObject value with its clone, if it is a logical child of the source
			var dependencyObjectValue = value as DependencyObject;
			if (dependencyObjectValue != null) {

				// Ensure the dependency object's parent is the same as the dependency property's source
				if (LogicalTreeHelper.GetParent(dependencyObjectValue) == source)
					if (CanClone(dependencyObjectValue))
						return CloneDependencyObject(dependencyObjectValue, cloneHashtable);
					else return null;
			}

			// Nothing else to do
			return value;
		}
		
		internal static UIElement FindClone(Ribbon ribbon, UIElement sourceElement) {
	
			// Find it in the Quick Access Toolbar first
			foreach (UIElement qatItem in ribbon.QuickAccessToolBarItems) {
				
				// Check for a linked cloned that's still alive (has not been replaced)
				if (GetCloneSource(qatItem) == sourceElement)
					return qatItem;
				
				// Try to find the QAT item by ID
				if (qatItem.GetType() == sourceElement.GetType() && RibbonControlService.GetId(sourceElement) != null && RibbonControlService.GetId(qatItem) == RibbonControlService.GetId(sourceElement))
					return qatItem;
			}
	
			// Just return null
			return null;
		
		} // FindClone()

		private static object CreateCloneInstance(DependencyObject source, Hashtable cloneHashtable) {

			// First check to see if we cached it already
			if (cloneHashtable.ContainsKey(source)) return cloneHashtable[source];

			// Use the object's own cloning when it is supported
			var cloneable = source as ICloneable;
			if (cloneable != null) {
				object clonedInstance = cloneable.Clone();
				cloneHashtable[source] = clonedInstance;
				return clonedInstance;
			}

			// Create new instance of the object
			object clone = Activator.CreateInstance(source.GetType());
			if (clone == null) return null;
			var cloneObject = clone as DependencyObject;
			cloneHashtable[source] = clone;

			// Build a hash of properties on the source object
			var properties = TypeDescriptor.GetProperties(source);
			if (properties == null) return clone;

			// Iterate through the source's properties and clone them
			foreach (PropertyDescriptor prop in properties) {
				var dpd = DependencyPropertyDescriptor.FromProperty(prop);
				if (dpd == null) {

					// Only read-only collections are repopulated
					if (!prop.IsReadOnly || !typeof(IList).IsAssignableFrom(prop.PropertyType))
						continue;

					if (typeof(ItemCollection).IsAssignableFrom(prop.PropertyType)) {
						var sourceItemsControl = source as ItemsControl;
						// Don't clone items that were created from an ItemsSource
						if (sourceItemsControl != null && sourceItemsControl.ItemsSource != null) {
							continue;
						}
					}

					var synchronizedCollection = prop.GetValue(source) as IList;
					var clonedCollection = prop.GetValue(clone) as IList;
				
					if (synchronizedCollection != null && clonedCollection != null) {
						foreach (object obj in synchronizedCollection) {
							object clonedItem = CloneValue(source, obj, cloneHashtable);
							if (clonedItem != null)
								clonedCollection.Add(clonedItem);
						}
					}
					continue;
				}

				if (cloneObject == null) continue;

				// Only copy locally set values
				var valueSourceInfo = DependencyPropertyHelper.GetValueSource(source, dpd.DependencyProperty);
				if (valueSourceInfo.BaseValueSource != BaseValueSource.Local) continue;

				// Leave out the size and context that the source's group gave it: the clone takes its own where it is placed
				if ((dpd.DependencyProperty == RibbonControlService.VariantSizeProperty) || (dpd.DependencyProperty == RibbonControlService.ContextProperty)) continue;

				// Copy the update values to the cloned destination
				if (dpd.IsReadOnly) continue;

				object value = dpd.GetValue(source);

				if (value != null) {
					// Ignore PopupGallery's ItemsSource
					var popupGallery = source as PopupGallery;
					if (dpd.DependencyProperty == ItemsControl.ItemsSourceProperty && popupGallery != null && popupGallery.IsCategorized)
						continue;

					// Ignore context menus that were not set by the user
					var ribbonControl = source as IRibbonControlInternal;
					if (dpd.DependencyProperty == FrameworkElement.ContextMenuProperty && ribbonControl != null && ribbonControl.GetFlags().IsSet(RibbonControlService.ControlFlags.IsDefaultContextMenu))
						continue;
				}

				// Clone attached object
				value = CloneValue(source, value, cloneHashtable);

				if (value != null)
					cloneObject.SetValue(dpd.DependencyProperty, value);
			}

			return clone;

		} // CreateCloneInstance()

		private static DependencyObject CloneDependencyObject(DependencyObject source, Hashtable cloneHashtable) {

			// Allow handlers to provide the clone
			var ea = new DependencyObjectItemRoutedEventArgs(null) { RoutedEvent = CloneService.CloneCreatingEvent, Source = source };
			var uiSource = source as UIElement;
			if (uiSource != null)
				uiSource.RaiseEvent(ea);

			// Create the clone when no handler provided one
			if (ea.Item == null)
				ea.Item = CreateCloneInstance(source, cloneHashtable) as DependencyObject;

			ea.RoutedEvent = CloneService.CloneCreatedEvent;
			ea.Source = source;
			if (uiSource != null)
				uiSource.RaiseEvent(ea);

			if (ea.Item == null) return null;

			var sourceRef = GetClonedSourceReference(source);
			if (sourceRef == null) {
				sourceRef = new WeakReference(source);
				SetClonedSourceReference(source, sourceRef);
			}

			List<WeakReference> relatedRefList = null;
			relatedRefs.TryGetValue(sourceRef, out relatedRefList);
			if (relatedRefList == null) {
				relatedRefList = new List<WeakReference>();
				relatedRefs[sourceRef] = relatedRefList;
			}

			relatedRefList.Add(new WeakReference(ea.Item));
			CloneService.SetClonedSourceReference(ea.Item, sourceRef);

			return ea.Item;

		} // CloneDependencyObject()

		/// <summary>
		/// Gets a value indicating whether the specified object can be cloned.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/> to check.</param>
		/// <returns>
		/// <c>true</c> if the object can be cloned; otherwise, <c>false</c>.
		/// </returns>
		public static bool CanClone(DependencyObject obj) {
			if (IsAClone(obj))
				return false;
			return obj is ICloneable || obj.GetType().GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null) != null;
		}

		/// <summary>
		/// Gets the <see cref="DependencyObject"/> that is the <see cref="DependencyObject"/> from which the clone was cloned.
		/// </summary>
		/// <param name="obj">The cloned <see cref="DependencyObject"/> to check.</param>
		/// <returns>
		/// The <see cref="DependencyObject"/> that is the source of the clone.
		/// </returns>
		public static DependencyObject GetCloneSource(DependencyObject obj) {
			WeakReference wr = GetClonedSourceReference(obj);
			if (wr != null && wr.IsAlive && wr.Target != obj)
				return (DependencyObject)wr.Target;
			return null;
		}

		/// <summary>
		/// Gets a value indicating whether the specified object has a clone that exists.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/> to check.</param>
		/// <returns>
		/// <c>true</c> if the object has a clone that exists; otherwise, <c>false</c>.
		/// </returns>
		public static bool HasClones(DependencyObject obj) {
			ICollection<DependencyObject> clones = GetClones(obj);
			return (clones.Count > 0);
		}

		/// <summary>
		/// Gets a value indicating whether the specified object is a clone.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/> to check.</param>
		/// <returns>
		/// <c>true</c> if the object is a clone; otherwise, <c>false</c>.
		/// </returns>
		public static bool IsAClone(DependencyObject obj) {

			WeakReference wr = GetClonedSourceReference(obj);
			if (wr != null) {
				if (!wr.IsAlive)
					return true;
				return (wr.Target != obj);
			}
			return false;
		}

		/// <summary>
		/// Gets the clones of the specified source object that still exist.
		/// </summary>
		/// <param name="obj">The source <see cref="DependencyObject"/>.</param>
		/// <returns>
		/// The collection of clones of the object.
		/// </returns>
		public static ICollection<DependencyObject> GetClones(DependencyObject obj) {

			WeakReference wr = GetClonedSourceReference(obj);
			
			// Require this to be a source
			var returnList = new List<DependencyObject>();
			List<WeakReference> relatedRefList = null;
			if (wr != null && wr.IsAlive && wr.Target == obj && relatedRefs.TryGetValue(wr, out relatedRefList) && relatedRefList != null) {
				// Remove items that are no longer alive
				int i = relatedRefList.Count - 1;
				while (i >= 0) {
					if (!relatedRefList[i].IsAlive) {
						relatedRefList.RemoveAt(i);
					}
					i--;
				}

				if (relatedRefList.Count == 0) {
					relatedRefs.Remove(wr);
					obj.ClearValue(CloneService.ClonedSourceReferencePropertyKey);
				}
				else {
					foreach (WeakReference cloneRef in relatedRefList) {
						returnList.Add((DependencyObject)cloneRef.Target);
					}
				}
			}
			return returnList;
	
		} // GetClones()

	}
}
