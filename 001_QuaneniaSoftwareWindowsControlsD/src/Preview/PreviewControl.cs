namespace QuaneniaSoftware.Windows.Controls.Docking.Preview {
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Controls;

	/// <summary>
	/// Provides a base class for controls that provide the preview for floating and docking.
	/// </summary>
	public abstract class PreviewControl : Control {

		/// <summary>
		/// Identifies the <see cref="PreviewControl.CursorShift"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CursorShiftProperty = PreviewWindow.CursorShiftProperty.AddOwner(typeof(PreviewControl));

		/// <summary>
		/// Identifies the <see cref="PreviewControl.Size"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SizeProperty = PreviewWindow.SizeProperty.AddOwner(typeof(PreviewControl));

		/// <summary>
		/// Identifies the <see cref="PreviewControl.UsePreviewValues"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty UsePreviewValuesProperty = DependencyProperty.Register("UsePreviewValues", typeof(bool), typeof(PreviewControl), new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Initializes static members of the <see cref="PreviewControl"/> class.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static PreviewControl() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(PreviewControl), new FrameworkPropertyMetadata(typeof(PreviewControl)));
		}

		/// <summary>
		/// Gets/sets the cursor shift.
		/// </summary>
		public Point CursorShift {
			get { return (Point)this.GetValue(PreviewControl.CursorShiftProperty); }
			set { this.SetValue(PreviewControl.CursorShiftProperty, value); }
		}

		/// <summary>
		/// Gets/sets the size.
		/// </summary>
		public Size Size {
			get { return (Size)this.GetValue(PreviewControl.SizeProperty); }
			set { this.SetValue(PreviewControl.SizeProperty, value); }
		}

		/// <summary>
		/// Gets/sets whether to use the preview values, such as <c>PreviewCursorShift</c>.
		/// </summary>
		public bool UsePreviewValues {
			get { return (bool)this.GetValue(PreviewControl.UsePreviewValuesProperty); }
			set { this.SetValue(PreviewControl.UsePreviewValuesProperty, value); }
		}
	} // Class

	/// <summary>
	/// Provides a control that visually displays a docked tool window preview.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class ToolWindowDockedDropTarget : PreviewControl {

		/// <summary>
		/// Identifies the <see cref="ToolWindowDockedDropTarget.IsTabVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsTabVisibleProperty = DependencyProperty.Register("IsTabVisible", typeof(bool), typeof(ToolWindowDockedDropTarget), new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Initializes static members of the <see cref="ToolWindowDockedDropTarget"/> class.
		/// </summary>
		static ToolWindowDockedDropTarget() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolWindowDockedDropTarget), new FrameworkPropertyMetadata(typeof(ToolWindowDockedDropTarget)));
		}

		/// <summary>
		/// Gets/sets whether a tab is visible for the preview.
		/// </summary>
		public bool IsTabVisible {
			get { return (bool)this.GetValue(ToolWindowDockedDropTarget.IsTabVisibleProperty); }
			set { this.SetValue(ToolWindowDockedDropTarget.IsTabVisibleProperty, value); }
		}
	} // Class

	/// <summary>
	/// Provides a control that visually displays a rafting tool window preview.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class ToolWindowRaftingDropTarget : PreviewControl {

		/// <summary>
		/// Identifies the <see cref="ToolWindowRaftingDropTarget.Content"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(ToolWindowRaftingDropTarget), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Initializes static members of the <see cref="ToolWindowRaftingDropTarget"/> class.
		/// </summary>
		static ToolWindowRaftingDropTarget() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolWindowRaftingDropTarget), new FrameworkPropertyMetadata(typeof(ToolWindowRaftingDropTarget)));
		}

		/// <summary>
		/// Gets/sets the content for the drop target.
		/// </summary>
		public object Content {
			get { return (object)this.GetValue(ToolWindowRaftingDropTarget.ContentProperty); }
			set { this.SetValue(ToolWindowRaftingDropTarget.ContentProperty, value); }
		}
	} // Class

	/// <summary>
	/// Provides a control that visually displays a docked document window preview.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class DocumentDockedDropTarget : PreviewControl {

		/// <summary>
		/// Identifies the <see cref="DocumentDockedDropTarget.IsTabVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsTabVisibleProperty = DependencyProperty.Register("IsTabVisible", typeof(bool), typeof(DocumentDockedDropTarget), new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Initializes static members of the <see cref="DocumentDockedDropTarget"/> class.
		/// </summary>
		static DocumentDockedDropTarget() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DocumentDockedDropTarget), new FrameworkPropertyMetadata(typeof(DocumentDockedDropTarget)));
		}

		/// <summary>
		/// Gets/sets whether a tab is visible for the preview.
		/// </summary>
		public bool IsTabVisible {
			get { return (bool)this.GetValue(DocumentDockedDropTarget.IsTabVisibleProperty); }
			set { this.SetValue(DocumentDockedDropTarget.IsTabVisibleProperty, value); }
		}
	} // Class

	/// <summary>
	/// Provides a control that visually displays a rafting document window floating or docking preview.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class DocumentRaftingDropTarget : PreviewControl {

		/// <summary>
		/// Initializes static members of the <see cref="DocumentRaftingDropTarget"/> class.
		/// </summary>
		static DocumentRaftingDropTarget() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DocumentRaftingDropTarget), new FrameworkPropertyMetadata(typeof(DocumentRaftingDropTarget)));
		}
	} // Class
} // Namespace
