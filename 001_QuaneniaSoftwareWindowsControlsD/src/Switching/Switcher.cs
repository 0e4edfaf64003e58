namespace QuaneniaSoftware.Windows.Controls.Docking.Switching
{
	using System;
	using System.Collections.Generic;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Input;

	/// <summary>
	/// Provides the base class for the switcher that Ctrl+Tab opens over a <see cref="DockSite"/>: the open windows, most recently focused first.
	/// </summary>
	public abstract class Switcher : Control
	{

		private DockSite dockSite;
		private Popup popup;
		private bool isSyncingSelection;

		/// <summary>
		/// Identifies the <see cref="SelectedWindow"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SelectedWindowProperty = DependencyProperty.Register("SelectedWindow", typeof(DockingWindow), typeof(Switcher), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedWindowPropertyChanged));

		private static readonly DependencyPropertyKey DocumentsPropertyKey = DependencyProperty.RegisterReadOnly("Documents", typeof(DockingWindow[]), typeof(Switcher), new FrameworkPropertyMetadata(new DockingWindow[0]));

		/// <summary>
		/// Identifies the <see cref="Documents"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DocumentsProperty = DocumentsPropertyKey.DependencyProperty;

		private static readonly DependencyPropertyKey ToolWindowsPropertyKey = DependencyProperty.RegisterReadOnly("ToolWindows", typeof(DockingWindow[]), typeof(Switcher), new FrameworkPropertyMetadata(new DockingWindow[0]));

		/// <summary>
		/// Identifies the <see cref="ToolWindows"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ToolWindowsProperty = ToolWindowsPropertyKey.DependencyProperty;

		static Switcher()
		{
			UIElement.FocusableProperty.OverrideMetadata(typeof(Switcher), new FrameworkPropertyMetadata(true));
			EventManager.RegisterClassHandler(typeof(Switcher), Selector.SelectionChangedEvent, new SelectionChangedEventHandler(OnListSelectionChanged));
		}

		/// <summary>
		/// Gets or sets the selected window, which is activated when the switcher closes.  This is a dependency property.
		/// </summary>
		public DockingWindow SelectedWindow
		{
			get { return (DockingWindow)this.GetValue(SelectedWindowProperty); }
			set { this.SetValue(SelectedWindowProperty, value); }
		}

		/// <summary>
		/// Gets the open documents, most recently focused first.
		/// </summary>
		public DockingWindow[] Documents
		{
			get { return (DockingWindow[])this.GetValue(DocumentsProperty); }
		}

		/// <summary>
		/// Gets the open tool windows that are not documents, most recently focused first.
		/// </summary>
		public DockingWindow[] ToolWindows
		{
			get { return (DockingWindow[])this.GetValue(ToolWindowsProperty); }
		}

		/// <summary>
		/// Gets whether the switcher is open.
		/// </summary>
		public bool IsOpen
		{
			get { return (this.popup != null) && this.popup.IsOpen; }
		}

		/// <summary>
		/// Called when the <see cref="SelectedWindow"/> changes.
		/// </summary>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		protected virtual void OnSelectedWindowChanged(DockingWindow oldValue, DockingWindow newValue)
		{
		}

		private static void OnSelectedWindowPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			Switcher switcher = (Switcher)d;
			switcher.SyncListSelection(null);
			switcher.OnSelectedWindowChanged((DockingWindow)e.OldValue, (DockingWindow)e.NewValue);
		}

		/// <summary>
		/// Makes the window lists of the template show the selected window, each list clearing its selection when the window is not in it.
		/// </summary>
		private void SyncListSelection(Selector source)
		{
			if (this.isSyncingSelection)
				return;
			this.isSyncingSelection = true;
			try
			{
				foreach (string name in new string[] { "PART_Documents", "PART_ToolWindows" })
				{
					Selector list = this.GetTemplateChild(name) as Selector;
					if ((list != null) && (list != source))
						list.SelectedItem = (list.Items.Contains(this.SelectedWindow) ? this.SelectedWindow : null);
				}
			}
			finally
			{
				this.isSyncingSelection = false;
			}
		}

		private static void OnListSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			Switcher switcher = (Switcher)sender;
			if (switcher.isSyncingSelection || (e.AddedItems.Count == 0))
				return;
			DockingWindow window = e.AddedItems[0] as DockingWindow;
			if (window == null)
				return;
			switcher.SelectedWindow = window;
			switcher.SyncListSelection(e.OriginalSource as Selector);
		}

		/// <summary>
		/// Handles a key pressed within the <see cref="DockSite"/>: Ctrl+Tab opens the switcher, or selects the next window (Ctrl+Shift+Tab the previous one).
		/// </summary>
		/// <param name="dockSite">The <see cref="DockSite"/>.</param>
		/// <param name="e">Event data.</param>
		internal void ProcessKeyDown(DockSite dockSite, KeyEventArgs e)
		{
			if ((e.Key != Key.Tab) || ((Keyboard.Modifiers & ModifierKeys.Control) == 0))
				return;

			if (!this.IsOpen)
				this.Open(dockSite);
			this.SelectNext((Keyboard.Modifiers & ModifierKeys.Shift) != 0);
			e.Handled = true;
		}

		private void Open(DockSite dockSite)
		{
			this.dockSite = dockSite;
			dockSite.PreviewKeyUp += this.OnDockSitePreviewKeyUp;

			// Gather the open windows, most recently focused first
			List<DockingWindow> documents = new List<DockingWindow>();
			List<DockingWindow> toolWindows = new List<DockingWindow>();
			foreach (DockingWindow window in dockSite.DocumentWindows.ToArray(true))
			{
				if (window.IsOpen)
					documents.Add(window);
			}
			foreach (ToolWindow window in dockSite.ToolWindows.ToArray(true))
			{
				if (window.IsOpen)
					(window.State == DockingWindowState.Document ? documents : toolWindows).Add(window);
			}
			documents.Sort(new DockingWindow.LastFocusedDateTimeComparer(documents.ToArray()));
			this.SetValue(DocumentsPropertyKey, documents.ToArray());
			this.SetValue(ToolWindowsPropertyKey, toolWindows.ToArray());
			this.SelectedWindow = dockSite.ActiveWindow;

			if (this.popup == null)
			{
				this.popup = new Popup();
				this.popup.AllowsTransparency = true;
				this.popup.StaysOpen = true;
				this.popup.Placement = PlacementMode.Center;
			}
			this.popup.PlacementTarget = dockSite;
			this.popup.Child = this;
			this.popup.IsOpen = true;
			this.ApplyTemplate();
			this.SyncListSelection(null);
			this.Focus();
		}

		/// <summary>
		/// Selects the window after (or before) the selected one, going from the documents to the tool windows.
		/// </summary>
		private void SelectNext(bool previous)
		{
			List<DockingWindow> windows = new List<DockingWindow>(this.Documents);
			windows.AddRange(this.ToolWindows);
			if (windows.Count == 0)
				return;
			int index = windows.IndexOf(this.SelectedWindow);
			if (index == -1)
				index = (previous ? windows.Count : -1);
			index = (index + (previous ? windows.Count - 1 : 1)) % windows.Count;
			this.SelectedWindow = windows[index];
		}

		/// <summary>
		/// Closes the switcher and activates the selected window.
		/// </summary>
		public void Close()
		{
			this.Close(true);
		}

		private void Close(bool activate)
		{
			DockingWindow window = this.SelectedWindow;
			if (this.popup != null)
			{
				this.popup.IsOpen = false;
				this.popup.Child = null;
			}
			this.SetValue(DocumentsPropertyKey, new DockingWindow[0]);
			this.SetValue(ToolWindowsPropertyKey, new DockingWindow[0]);
			this.SelectedWindow = null;
			if (this.dockSite != null)
				this.dockSite.PreviewKeyUp -= this.OnDockSitePreviewKeyUp;
			this.dockSite = null;
			if (activate && (window != null))
				window.Activate(true);
		}

		/// <summary>
		/// Tab and Shift+Tab move the selection while the switcher is open; Esc closes it without activating.
		/// </summary>
		/// <param name="e">Event data.</param>
		protected override void OnPreviewKeyDown(KeyEventArgs e)
		{
			base.OnPreviewKeyDown(e);
			if (e.Key == Key.Tab)
			{
				this.SelectNext((Keyboard.Modifiers & ModifierKeys.Shift) != 0);
				e.Handled = true;
			}
			else if (e.Key == Key.Escape)
			{
				this.Close(false);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Releasing Ctrl closes the switcher and activates the selected window.
		/// </summary>
		/// <param name="e">Event data.</param>
		protected override void OnPreviewKeyUp(KeyEventArgs e)
		{
			base.OnPreviewKeyUp(e);
			this.OnDockSitePreviewKeyUp(this, e);
		}

		private void OnDockSitePreviewKeyUp(object sender, KeyEventArgs e)
		{
			if (this.IsOpen && ((e.Key == Key.LeftCtrl) || (e.Key == Key.RightCtrl)))
			{
				this.Close();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Closes the switcher when it loses the keyboard focus.
		/// </summary>
		/// <param name="e">Event data.</param>
		protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnIsKeyboardFocusWithinChanged(e);
			if (!this.IsKeyboardFocusWithin && this.IsOpen)
				this.Close(false);
		}

	}

}
