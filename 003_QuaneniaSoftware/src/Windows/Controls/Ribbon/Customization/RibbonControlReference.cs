using System;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;
using QuaneniaSoftware.Products.Ribbon;

using Controls = QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
using UI = QuaneniaSoftware.Windows.Controls.Ribbon.UI;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Customization {

	/// <summary>
	/// Represents a reference to a ribbon control.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1036:OverrideMethodsOnComparableTypes")]
	public class RibbonControlReference : DependencyObject, IComparable {

		/// <summary>
		/// Identifies the <see cref="Control"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ControlProperty = DependencyProperty.Register("Control", typeof(UIElement), typeof(RibbonControlReference), new FrameworkPropertyMetadata((PropertyChangedCallback)null));

		/// <summary>
		/// Identifies the <see cref="ControlType"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ControlTypeProperty = DependencyProperty.Register("ControlType", typeof(CommonControlType), typeof(RibbonControlReference), new FrameworkPropertyMetadata(CommonControlType.Other));

		/// <summary>
		/// Identifies the <see cref="Label"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LabelProperty = DependencyProperty.Register("Label", typeof(string), typeof(RibbonControlReference), new FrameworkPropertyMetadata((PropertyChangedCallback)null));

		/// <summary>
		/// Identifies the <see cref="ImageSource"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(RibbonControlReference), new FrameworkPropertyMetadata((PropertyChangedCallback)null));

		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonControlReference"/> class.
		/// </summary>
		/// <param name="control">The target <see cref="UIElement"/> control.</param>
		public RibbonControlReference(UIElement control) {
			this.Control = control;

			if (control is Controls.Separator) {
				this.Label = SR.GetString(SRName.UICustomizeQatSeparatorText);
			}
			else {
				var header = UI.ScreenTipService.GetScreenTipHeader(control) as string;
				if (header == null) header = UI.RibbonControlService.GetLabel(control);
				if (header != null) this.Label = header;
			}
			this.ImageSource = UI.RibbonControlService.GetImageSourceSmall(control);

			if (control is Controls.Button)
				this.ControlType = CommonControlType.Button;
			else if (control is Controls.CheckBox)
				this.ControlType = CommonControlType.CheckBox;
			else if (control is Controls.Primitives.ComboBoxBase)
				this.ControlType = CommonControlType.ComboBox;
			else if (control is Controls.Group)
				this.ControlType = CommonControlType.Group;
			else if (control is Controls.PopupButton)
				this.ControlType = CommonControlType.PopupButton;
			else if (control is Controls.RadioButton)
				this.ControlType = CommonControlType.RadioButton;
			else if (control is Controls.SplitButton)
				this.ControlType = CommonControlType.SplitButton;
			else if (control is Controls.Primitives.TextBoxBase)
				this.ControlType = CommonControlType.TextBox;
		}

		/// <summary>
		/// Compares the current <see cref="RibbonControlReference"/> to another object.
		/// </summary>
		/// <param name="obj">An object to compare against.</param>
		/// <returns>A negative value if this object should come first, 0 if the objects are equal or either label is missing, or a positive value if this object should come after.</returns>
		[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		int IComparable.CompareTo(Object obj) {
			var target = (RibbonControlReference)obj;
			if (this.Label == null) return 0;
			if (target.Label == null) return 0;
			return String.Compare(this.Label, target.Label, true, CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Returns a clone of the control (without its logical tree parentage).
		/// </summary>
		/// <returns>A clone of the control.</returns>
		public UIElement Clone() {
			if (this.Control is Controls.Separator) return new Controls.Separator();
			return (UIElement)UI.CloneService.CreateClone(this.Control);
		}

		/// <summary>
		/// Returns whether the target control is already referenced in the specified collection.
		/// </summary>
		/// <param name="items">The collection of <see cref="RibbonControlReference"/> objects to examine.</param>
		/// <returns><c>true</c> if the target control is already referenced; otherwise, <c>false</c>.</returns>
		public bool IsAlreadyAdded(DeferrableObservableCollection<RibbonControlReference> items) {
			foreach (RibbonControlReference item in items) {
				if (item.Control == this.Control) return true;
				if (item.Control.GetType() == this.Control.GetType()) {
					if (UI.RibbonControlService.GetId(this.Control) != null) {
						if (UI.RibbonControlService.GetId(item.Control) == UI.RibbonControlService.GetId(this.Control)) return true;
					}
				}
				if (UI.CloneService.GetCloneSource(item.Control) == this.Control) return true;
			}
			return false;
		}

		/// <summary>
		/// Gets or sets the target <see cref="UIElement"/> control.
		/// </summary>
		/// <value>The target <see cref="UIElement"/> control.</value>
		/// <remarks>The <see cref="ControlProperty"/> dependency property is backed by this property.</remarks>
		public UIElement Control {
			get { return (UIElement)GetValue(ControlProperty); }
			set { SetValue(ControlProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="CommonControlType"/> of the target <see cref="UIElement"/> control.
		/// </summary>
		/// <value>The <see cref="CommonControlType"/> of the target <see cref="UIElement"/> control.</value>
		/// <remarks>The <see cref="ControlTypeProperty"/> dependency property is backed by this property.</remarks>
		public CommonControlType ControlType {
			get { return (CommonControlType)GetValue(ControlTypeProperty); }
			set { SetValue(ControlTypeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the target <see cref="UIElement"/> control's small image source.
		/// </summary>
		/// <value>The target <see cref="UIElement"/> control's small image source.</value>
		/// <remarks>The <see cref="ImageSourceProperty"/> dependency property is backed by this property.</remarks>
		public ImageSource ImageSource {
			get { return (ImageSource)GetValue(ImageSourceProperty); }
			set { SetValue(ImageSourceProperty, value); }
		}

		/// <summary>
		/// Gets or sets the label of the target <see cref="UIElement"/> control.
		/// </summary>
		/// <value>The label of the target <see cref="UIElement"/> control.</value>
		/// <remarks>The <see cref="LabelProperty"/> dependency property is backed by this property.</remarks>
		public string Label {
			get { return (string)GetValue(LabelProperty); }
			set { SetValue(LabelProperty, value); }
		}
	}
}
