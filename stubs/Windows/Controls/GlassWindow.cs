// Stand-in for the shared base library (not in the commit): a window that extends the glass frame into its client area.
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls {
	/// <summary>
	/// Represents a window that extends the desktop composition (glass) frame into its client area by <see cref="GlassThickness"/>
	/// and can hide the icon and text of its caption.
	/// </summary>
	public class GlassWindow : Window {
		private const int WM_DWMCOMPOSITIONCHANGED = 0x031E;
		private const int WTA_NONCLIENT = 1;
		private const uint WTNCA_NODRAWCAPTION = 0x1;
		private const uint WTNCA_NODRAWICON = 0x2;

		/// <summary>
		/// Identifies the <see cref="GlassThickness"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty GlassThicknessProperty = DependencyProperty.Register("GlassThickness", typeof(Thickness), typeof(GlassWindow),
			new FrameworkPropertyMetadata(new Thickness(), new PropertyChangedCallback(OnGlassPropertyChanged)));

		private static readonly DependencyPropertyKey IsGlassActivePropertyKey = DependencyProperty.RegisterReadOnly("IsGlassActive", typeof(bool), typeof(GlassWindow),
			new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Identifies the <see cref="IsGlassActive"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsGlassActiveProperty = IsGlassActivePropertyKey.DependencyProperty;

		/// <summary>
		/// Identifies the <see cref="IsIconVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsIconVisibleProperty = DependencyProperty.Register("IsIconVisible", typeof(bool), typeof(GlassWindow),
			new FrameworkPropertyMetadata(true, new PropertyChangedCallback(OnGlassPropertyChanged)));

		/// <summary>
		/// Identifies the <see cref="IsTitleVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsTitleVisibleProperty = DependencyProperty.Register("IsTitleVisible", typeof(bool), typeof(GlassWindow),
			new FrameworkPropertyMetadata(true, new PropertyChangedCallback(OnGlassPropertyChanged)));

		/// <summary>
		/// Gets whether the window can be closed by the user; the stand-in window always can.
		/// </summary>
		public bool CanClose {
			get { return true; }
		}

		/// <summary>
		/// Gets whether the window can switch between the maximized and normal states.
		/// </summary>
		public bool CanToggleMaximizedState {
			get { return (this.ResizeMode == ResizeMode.CanResize) || (this.ResizeMode == ResizeMode.CanResizeWithGrip); }
		}

		/// <summary>
		/// Gets or sets how far the glass frame extends into the client area.
		/// </summary>
		public Thickness GlassThickness {
			get { return (Thickness)this.GetValue(GlassThicknessProperty); }
			set { this.SetValue(GlassThicknessProperty, value); }
		}

		/// <summary>
		/// Gets whether the glass frame is currently extended into the client area.
		/// </summary>
		public bool IsGlassActive {
			get { return (bool)this.GetValue(IsGlassActiveProperty); }
		}

		/// <summary>
		/// Gets or sets whether the caption shows the icon.
		/// </summary>
		public bool IsIconVisible {
			get { return (bool)this.GetValue(IsIconVisibleProperty); }
			set { this.SetValue(IsIconVisibleProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the caption shows the title.
		/// </summary>
		public bool IsTitleVisible {
			get { return (bool)this.GetValue(IsTitleVisibleProperty); }
			set { this.SetValue(IsTitleVisibleProperty, value); }
		}

		/// <summary>
		/// Shows the system menu below an element of the window.
		/// </summary>
		/// <param name="element">The element, e.g. the icon image.</param>
		public void ShowSystemMenu(UIElement element) {
			if (element == null)
				throw new ArgumentNullException(nameof(element));
			this.ShowSystemMenu(element.TranslatePoint(new Point(0, element.RenderSize.Height), this));
		}

		/// <summary>
		/// Shows the system menu at a point.
		/// </summary>
		/// <param name="point">The point, relative to the window.</param>
		public void ShowSystemMenu(Point point) {
			PresentationSource source = PresentationSource.FromVisual(this);
			if (source == null)
				return;
			Point screenPoint = source.CompositionTarget.TransformFromDevice.Transform(this.PointToScreen(point));
			SystemCommands.ShowSystemMenu(this, screenPoint);
		}

		/// <summary>
		/// Switches the window between the maximized and normal states.
		/// </summary>
		public void ToggleMaximizedState() {
			this.WindowState = (this.WindowState == WindowState.Maximized ? WindowState.Normal : WindowState.Maximized);
		}

		/// <summary>
		/// Called when the window handle has been created; applies the glass frame.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnSourceInitialized(EventArgs e) {
			base.OnSourceInitialized(e);
			HwndSource source = (HwndSource)PresentationSource.FromVisual(this);
			if (source != null)
				source.AddHook(this.WndProc);
			this.UpdateGlass();
		}

		private static void OnGlassPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((GlassWindow)d).UpdateGlass();
		}

		private void UpdateGlass() {
			HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
			if ((source == null) || (source.Handle == IntPtr.Zero) || (Environment.OSVersion.Version.Major < 6))
				return;

			bool isGlassActive = false;
			try {
				WTA_OPTIONS options = new WTA_OPTIONS();
				options.dwMask = WTNCA_NODRAWCAPTION | WTNCA_NODRAWICON;
				options.dwFlags = (this.IsTitleVisible ? 0 : WTNCA_NODRAWCAPTION) | (this.IsIconVisible ? 0 : WTNCA_NODRAWICON);
				SetWindowThemeAttribute(source.Handle, WTA_NONCLIENT, ref options, (uint)Marshal.SizeOf(typeof(WTA_OPTIONS)));

				if (SystemParameters.IsGlassEnabled) {
					// The margins are in device pixels
					Matrix toDevice = source.CompositionTarget.TransformToDevice;
					Thickness thickness = this.GlassThickness;
					MARGINS margins = new MARGINS();
					margins.cxLeftWidth = (int)Math.Ceiling(thickness.Left * toDevice.M11);
					margins.cxRightWidth = (int)Math.Ceiling(thickness.Right * toDevice.M11);
					margins.cyTopHeight = (int)Math.Ceiling(thickness.Top * toDevice.M22);
					margins.cyBottomHeight = (int)Math.Ceiling(thickness.Bottom * toDevice.M22);
					isGlassActive = ((thickness != new Thickness()) && (DwmExtendFrameIntoClientArea(source.Handle, ref margins) == 0));
				}
			}
			catch (DllNotFoundException) {
			}
			catch (EntryPointNotFoundException) {
			}

			// The glass shows only through a transparent background
			if (isGlassActive) {
				source.CompositionTarget.BackgroundColor = Colors.Transparent;
				this.Background = Brushes.Transparent;
			}
			else if (this.IsGlassActive)
				this.ClearValue(BackgroundProperty);
			this.SetValue(IsGlassActivePropertyKey, isGlassActive);
		}

		private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled) {
			if (msg == WM_DWMCOMPOSITIONCHANGED)
				this.UpdateGlass();
			return IntPtr.Zero;
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct MARGINS {
			public int cxLeftWidth;
			public int cxRightWidth;
			public int cyTopHeight;
			public int cyBottomHeight;
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct WTA_OPTIONS {
			public uint dwFlags;
			public uint dwMask;
		}

		[DllImport("dwmapi.dll")]
		private static extern int DwmExtendFrameIntoClientArea(IntPtr hWnd, ref MARGINS pMarInset);

		[DllImport("uxtheme.dll")]
		private static extern int SetWindowThemeAttribute(IntPtr hWnd, int eAttribute, ref WTA_OPTIONS pvAttribute, uint cbAttribute);
	}
}
