namespace QuaneniaSoftware.Windows.Controls.Docking.Preview {
	using System;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Media;

	/// <summary>
	/// Provides a base class used for code that functions as a dock guide.
	/// </summary>
	public abstract class DockGuideBase : Control {

		/// <summary>
		/// Identifies the <see cref="DockGuideBase.SelectedDirection"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SelectedDirectionProperty = DependencyProperty.Register("SelectedDirection", typeof(Direction), typeof(DockGuideBase), new FrameworkPropertyMetadata(Direction.None));

		/// <summary>
		/// Initializes a new instance of the <see cref="DockGuideBase"/> class.
		/// </summary>
		protected DockGuideBase() {
		}

		internal static string GetHitGuideName(HitTestResult hitTest) {
			FrameworkElement element = (hitTest != null ? hitTest.VisualHit as FrameworkElement : null);
			while (element != null) {
				if (element.Name.StartsWith("PART_HitMask", System.StringComparison.Ordinal)) return element.Name;
				element = VisualTreeHelper.GetParent(element) as FrameworkElement;
			}
			return null;
		}

		/// <summary>
		/// Gets/sets the selected <see cref="Direction"/>.
		/// </summary>
		public Direction SelectedDirection {
			get { return (Direction)this.GetValue(DockGuideBase.SelectedDirectionProperty); }
			set { this.SetValue(DockGuideBase.SelectedDirectionProperty, value); }
		}
	} // Class

	/// <summary>
	/// Provides a cross-shaped dock guide.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
	[TemplatePart(Name = "PART_HitMaskBottom", Type = typeof(FrameworkElement))]
	[TemplatePart(Name = "PART_HitMaskCenter", Type = typeof(FrameworkElement))]
	[TemplatePart(Name = "PART_HitMaskLeft", Type = typeof(FrameworkElement))]
	[TemplatePart(Name = "PART_HitMaskRight", Type = typeof(FrameworkElement))]
	[TemplatePart(Name = "PART_HitMaskTop", Type = typeof(FrameworkElement))]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class DockGuideCross : DockGuideBase, IDockGuide {
		private const string PART_HitMaskCenter = "PART_HitMaskCenter";
		private const string PART_HitMaskLeft = "PART_HitMaskLeft";
		private const string PART_HitMaskRight = "PART_HitMaskRight";
		private const string PART_HitMaskTop = "PART_HitMaskTop";
		private const string PART_HitMaskBottom = "PART_HitMaskBottom";

		/// <summary>
		/// Identifies the <see cref="DockGuideCross.IsBottomVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsBottomVisibleProperty = DependencyProperty.Register("IsBottomVisible", typeof(bool), typeof(DockGuideCross), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Identifies the <see cref="DockGuideCross.IsCenterVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsCenterVisibleProperty = DependencyProperty.Register("IsCenterVisible", typeof(bool), typeof(DockGuideCross), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Identifies the <see cref="DockGuideCross.IsLeftVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsLeftVisibleProperty = DependencyProperty.Register("IsLeftVisible", typeof(bool), typeof(DockGuideCross), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Identifies the <see cref="DockGuideCross.IsRightVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsRightVisibleProperty = DependencyProperty.Register("IsRightVisible", typeof(bool), typeof(DockGuideCross), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Identifies the <see cref="DockGuideCross.IsTopVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsTopVisibleProperty = DependencyProperty.Register("IsTopVisible", typeof(bool), typeof(DockGuideCross), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Initializes static members of the <see cref="DockGuideCross"/> class.
		/// </summary>
		static DockGuideCross() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DockGuideCross), new FrameworkPropertyMetadata(typeof(DockGuideCross)));
		}

		#region IDockGuide Members

		/// <summary>
		/// Given the specified mouse event arguments, returns the <see cref="Direction"/> that is to be used by the dock guide.
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> instance containing event data.</param>
		/// <returns>The <see cref="Direction"/> determined from the mouse event arguments.</returns>
		Direction IDockGuide.GetHitDirection(MouseEventArgs e) {
			HitTestResult hitTest = VisualTreeHelper.HitTest(this, e.GetPosition(this));
			string hitArea = DockGuideBase.GetHitGuideName(hitTest);

			if (hitArea == PART_HitMaskRight)
				SelectedDirection = Direction.Right;
			else if (hitArea == PART_HitMaskLeft)
				SelectedDirection = Direction.Left;
			else if (hitArea == PART_HitMaskTop)
				SelectedDirection = Direction.Top;
			else if (hitArea == PART_HitMaskBottom)
				SelectedDirection = Direction.Bottom;
			else if (hitArea == PART_HitMaskCenter)
				SelectedDirection = Direction.Content;
			else
				SelectedDirection = Direction.None;

			return this.SelectedDirection;
		}

		/// <summary>
		/// Gets whether the control is used as a primary dock guide.
		/// </summary>
		bool IDockGuide.IsUsedAsPrimaryGuide { get { return false; } }

		#endregion

		/// <summary>
		/// Gets/sets whether the bottom hit mask is visible.
		/// </summary>
		public bool IsBottomVisible {
			get { return (bool)this.GetValue(DockGuideCross.IsBottomVisibleProperty); }
			set { this.SetValue(DockGuideCross.IsBottomVisibleProperty, value); }
		}

		/// <summary>
		/// Gets/sets whether the center hit mask is visible.
		/// </summary>
		public bool IsCenterVisible {
			get { return (bool)this.GetValue(DockGuideCross.IsCenterVisibleProperty); }
			set { this.SetValue(DockGuideCross.IsCenterVisibleProperty, value); }
		}

		/// <summary>
		/// Gets/sets whether the left hit mask is visible.
		/// </summary>
		public bool IsLeftVisible {
			get { return (bool)this.GetValue(DockGuideCross.IsLeftVisibleProperty); }
			set { this.SetValue(DockGuideCross.IsLeftVisibleProperty, value); }
		}

		/// <summary>
		/// Gets/sets whether the right hit mask is visible.
		/// </summary>
		public bool IsRightVisible {
			get { return (bool)this.GetValue(DockGuideCross.IsRightVisibleProperty); }
			set { this.SetValue(DockGuideCross.IsRightVisibleProperty, value); }
		}

		/// <summary>
		/// Gets/sets whether the top hit mask is visible.
		/// </summary>
		public bool IsTopVisible {
			get { return (bool)this.GetValue(DockGuideCross.IsTopVisibleProperty); }
			set { this.SetValue(DockGuideCross.IsTopVisibleProperty, value); }
		}
	} // Class

	/// <summary>
	/// Provides a top dock guide.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
	[TemplatePart(Name = "PART_HitMask", Type = typeof(FrameworkElement))]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class DockGuideTop : DockGuideBase, IDockGuide {
		private const string PART_HitMask = "PART_HitMask";

		/// <summary>
		/// Initializes static members of the <see cref="DockGuideTop"/> class.
		/// </summary>
		static DockGuideTop() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DockGuideTop), new FrameworkPropertyMetadata(typeof(DockGuideTop)));
		}

		#region IDockGuide Members

		/// <summary>
		/// Given the specified mouse event arguments, returns the <see cref="Direction"/> that is to be used by the dock guide.
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> instance containing event data.</param>
		/// <returns>The <see cref="Direction"/> determined from the mouse event arguments.</returns>
		Direction IDockGuide.GetHitDirection(MouseEventArgs e) {
			HitTestResult hitTest = VisualTreeHelper.HitTest(this, e.GetPosition(this));
			this.SelectedDirection = (DockGuideBase.GetHitGuideName(hitTest) == PART_HitMask ? Direction.Top : Direction.None);
			return this.SelectedDirection;
		}

		/// <summary>
		/// Gets whether the control is used as a primary dock guide.
		/// </summary>
		bool IDockGuide.IsUsedAsPrimaryGuide { get { return true; } }

		#endregion
	} // Class

	/// <summary>
	/// Provides a left dock guide.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
	[TemplatePart(Name = "PART_HitMask", Type = typeof(FrameworkElement))]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class DockGuideLeft : DockGuideBase, IDockGuide {
		private const string PART_HitMask = "PART_HitMask";

		/// <summary>
		/// Initializes static members of the <see cref="DockGuideLeft"/> class.
		/// </summary>
		static DockGuideLeft() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DockGuideLeft), new FrameworkPropertyMetadata(typeof(DockGuideLeft)));
		}

		#region IDockGuide Members

		/// <summary>
		/// Given the specified mouse event arguments, returns the <see cref="Direction"/> that is to be used by the dock guide.
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> instance containing event data.</param>
		/// <returns>The <see cref="Direction"/> determined from the mouse event arguments.</returns>
		Direction IDockGuide.GetHitDirection(MouseEventArgs e) {
			HitTestResult hitTest = VisualTreeHelper.HitTest(this, e.GetPosition(this));
			this.SelectedDirection = (DockGuideBase.GetHitGuideName(hitTest) == PART_HitMask ? Direction.Left : Direction.None);
			return this.SelectedDirection;
		}

		/// <summary>
		/// Gets whether the control is used as a primary dock guide.
		/// </summary>
		bool IDockGuide.IsUsedAsPrimaryGuide { get { return true; } }

		#endregion
	} // Class

	/// <summary>
	/// Provides a right dock guide.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
	[TemplatePart(Name = "PART_HitMask", Type = typeof(FrameworkElement))]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class DockGuideRight : DockGuideBase, IDockGuide {
		private const string PART_HitMask = "PART_HitMask";

		/// <summary>
		/// Initializes static members of the <see cref="DockGuideRight"/> class.
		/// </summary>
		static DockGuideRight() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DockGuideRight), new FrameworkPropertyMetadata(typeof(DockGuideRight)));
		}

		#region IDockGuide Members

		/// <summary>
		/// Given the specified mouse event arguments, returns the <see cref="Direction"/> that is to be used by the dock guide.
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> instance containing event data.</param>
		/// <returns>The <see cref="Direction"/> determined from the mouse event arguments.</returns>
		Direction IDockGuide.GetHitDirection(MouseEventArgs e) {
			HitTestResult hitTest = VisualTreeHelper.HitTest(this, e.GetPosition(this));
			this.SelectedDirection = (DockGuideBase.GetHitGuideName(hitTest) == PART_HitMask ? Direction.Right : Direction.None);
			return this.SelectedDirection;
		}

		/// <summary>
		/// Gets whether the control is used as a primary dock guide.
		/// </summary>
		bool IDockGuide.IsUsedAsPrimaryGuide { get { return true; } }

		#endregion
	} // Class

	/// <summary>
	/// Provides a bottom dock guide.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
	[TemplatePart(Name = "PART_HitMask", Type = typeof(FrameworkElement))]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class DockGuideBottom : DockGuideBase, IDockGuide {
		private const string PART_HitMask = "PART_HitMask";

		/// <summary>
		/// Initializes static members of the <see cref="DockGuideBottom"/> class.
		/// </summary>
		static DockGuideBottom() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DockGuideBottom), new FrameworkPropertyMetadata(typeof(DockGuideBottom)));
		}

		#region IDockGuide Members

		/// <summary>
		/// Given the specified mouse event arguments, returns the <see cref="Direction"/> that is to be used by the dock guide.
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> instance containing event data.</param>
		/// <returns>The <see cref="Direction"/> determined from the mouse event arguments.</returns>
		Direction IDockGuide.GetHitDirection(MouseEventArgs e) {
			HitTestResult hitTest = VisualTreeHelper.HitTest(this, e.GetPosition(this));
			this.SelectedDirection = (DockGuideBase.GetHitGuideName(hitTest) == PART_HitMask ? Direction.Bottom : Direction.None);
			return this.SelectedDirection;
		}

		/// <summary>
		/// Gets whether the control is used as a primary dock guide.
		/// </summary>
		bool IDockGuide.IsUsedAsPrimaryGuide { get { return true; } }

		#endregion
	} // Class
} // Namespace
