#define CODE_ANALYSIS

namespace QuaneniaSoftware.Windows.Controls.Docking {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interop;
    using System.Windows.Media.Animation;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.ComponentModel;
    using QuaneniaSoftware.Windows.Controls.Docking.Preview;
    using QuaneniaSoftware.Windows;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Reflection;
    using QuaneniaSoftware.Windows.Media.Animation;

    public class DockingWindowBaseCollection<T> : QuaneniaSoftware.Windows.DeferrableObservableCollection<T> where T : QuaneniaSoftware.Windows.Controls.Docking.DockingWindow {
        public bool Contains(string name) {
            for (int index = 0; index < Count; index++) {
                if (this[index].Name == name)
                    return true;
            }
            return false;
        }

        public bool Contains(System.Guid uniqueId) {
            for (int index = 0; index < Count; index++) {
                if (this[index].UniqueId == uniqueId)
                    return true;
            }
            return false;
        }

        public int IndexOf(string name) {
            for (int index = 0; index < Count; index++) {
                if (this[index].Name == name)
                    return index;
            }
            return -1;
        }

        public int IndexOf(System.Guid uniqueId) {
            for (int index = 0; index < Count; index++) {
                if (this[index].UniqueId == uniqueId)
                    return index;
            }
            return -1;
        }

        public T this[string name] {
            get {
                int index = IndexOf(name);
                if (index != -1)
                    return this[index];
                else
                    return null;
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers")]
        public T this[System.Guid uniqueId] {
            get {
                int index = IndexOf(uniqueId);
                if (index != -1)
                    return this[index];
                else
                    return null;
            }
        }
     
        public T[] ToArray(bool sortByLastFocusedDateTime) {
            T[] array = new T[Count];
            CopyTo(array, 0);
            if (sortByLastFocusedDateTime) {
                Array.Sort(array, new DockingWindow.LastFocusedDateTimeComparer(array));
            }
            return array;
        }
    }

    public class DockingWindowCollection : DockingWindowBaseCollection<DockingWindow> {
    }

    public class DocumentWindowCollection : DockingWindowBaseCollection<DocumentWindow> {
    }

    public class DocumentWindow : DockingWindow {

        private static Cursor titleEditCursor;
        private static Cursor windowTabCursor;

		/// <summary>
        /// Identifies the CanEditTitle DependencyProperty.
		/// </summary>
        public static readonly DependencyProperty CanEditTitleProperty;
        
		/// <summary>
        /// Identifies the CanEditTitleResolved DependencyProperty.
		/// </summary>
        public static readonly DependencyProperty CanEditTitleResolvedProperty;
         
		/// <summary>
        /// Identifies the FileName DependencyProperty.
		/// </summary>
        public static readonly DependencyProperty FileNameProperty;
        
		/// <summary>
        /// Identifies the IsReadOnly DependencyProperty.
		/// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty;
        
		/// <summary>
        /// Identifies the ReadOnlyContextImageSource DependencyProperty.
		/// </summary>
        public static readonly DependencyProperty ReadOnlyContextImageSourceProperty;

        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static DocumentWindow() {
            CanEditTitleProperty = DependencyProperty.Register("CanEditTitle", typeof(bool?), typeof(DocumentWindow), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnCanEditTitlePropertyChanged)));
            CanEditTitleResolvedProperty = CanEditTitlePropertyKey.DependencyProperty;
            FileNameProperty = DependencyProperty.Register("FileName", typeof(string), typeof(DocumentWindow), new FrameworkPropertyMetadata(null));
            IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(DocumentWindow), new FrameworkPropertyMetadata(false));
            ReadOnlyContextImageSourceProperty = DependencyProperty.Register("ReadOnlyContextImageSource", typeof(ImageSource), typeof(DocumentWindow), new FrameworkPropertyMetadata(null));
            DockingWindow.StateProperty.OverrideMetadata(typeof(DocumentWindow), new FrameworkPropertyMetadata(DockingWindowState.Document));
            DockingWindow.InitialStateProperty.OverrideMetadata(typeof(DocumentWindow), new FrameworkPropertyMetadata(DockingWindowState.Document));
            QuaneniaSoftware.Windows.Controls.Docking.DockSite.CanDocumentWindowsEditTitlesProperty.OverrideMetadata(typeof(DocumentWindow), new FrameworkPropertyMetadata(false, delegate(DependencyObject d, DependencyPropertyChangedEventArgs e) { ((DocumentWindow)d).ResolveCanEditTitleProperties(); }));
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DocumentWindow), new FrameworkPropertyMetadata(typeof(DocumentWindow)));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentWindow"/> class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public DocumentWindow() : this(null) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentWindow"/> class.
        /// </summary>
        public DocumentWindow(DockSite dockSite) : this(dockSite, null, null, null, null) {
        }

        public DocumentWindow(DockSite dockSite, string name, string title, ImageSource imageSource, object content) : this(false) {
            // Set properties
            Name = name;
            Title = title;
            ImageSource = imageSource;
            Content = content;
            
            // Add to dock site if specified
            if (dockSite != null)
                dockSite.DocumentWindows.Add(this);
        }

        internal DocumentWindow(bool throwException) : base(throwException) {
        }

        internal static Cursor GetEmbeddedCursor() {
            if (titleEditCursor == null) {
                if (!BrowserInteropHelper.IsBrowserHosted) {
                    using (Stream stream = Application.GetResourceStream(new Uri("/QuaneniaSoftware.Docking.Wpf30;component/Resources/TextEditCursor.ani", UriKind.Relative)).Stream) {
                        titleEditCursor = new Cursor(stream);
                    }
                }
            }
            return titleEditCursor;
        }

        internal static Cursor GetAlternateCursor() {
            if (windowTabCursor == null) {
                if (!BrowserInteropHelper.IsBrowserHosted) {
                    using (Stream stream = Application.GetResourceStream(new Uri("/QuaneniaSoftware.Docking.Wpf30;component/Resources/WindowCursor.ani", UriKind.Relative)).Stream) {
                        windowTabCursor = new Cursor(stream);
                    }
                }
            }
            return windowTabCursor;
        }

        #region CanEditTitle

        /// <summary>
        /// Gets or sets the CanEditTitle property value.
        /// </summary>
        /// <value>A nullable Boolean value indicating if the user can edit a document's title.</value>
        public bool? CanEditTitle {
            get { return (bool?)GetValue(CanEditTitleProperty); }
            set { SetValue(CanEditTitleProperty, value); }
        }

        /// <summary>
        /// Raised when the <see cref="CanEditTitle"/> property changes value.
        /// </summary>
        private static void OnCanEditTitlePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
            DocumentWindow documentWindow = (DocumentWindow)sender;
            documentWindow.ResolveCanEditTitleProperties();
        }

        /// <summary>
        /// Handles updating associated properties.
        /// </summary>
        private void ResolveCanEditTitleProperties() {
            if (CanEditTitle.HasValue)
                CanEditTitleResolved = CanEditTitle.Value;
            else {
                DockSite dockSite = this.DockSite;
                if (dockSite != null)
                    CanEditTitleResolved = dockSite.CanDocumentWindowsEditTitles;
                else
                    CanEditTitleResolved = false;
            }
        }

        #endregion

        #region CanEditTitleResolved

        /// <summary>
        /// DependencyPropertyKey for the read-only CanEditTitleResolved property.
        /// </summary>
        private static readonly DependencyPropertyKey CanEditTitlePropertyKey = DependencyProperty.RegisterReadOnly("CanEditTitleResolved", typeof(bool), typeof(DocumentWindow), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Gets or sets the CanEditTitleResolved property value.
        /// </summary>
        /// <value>A <see cref="Boolean"/> value indicating if the user can edit a document's title.</value>
        public bool CanEditTitleResolved {
            get { return (bool)GetValue(CanEditTitleResolvedProperty); }
            private set { SetValue(CanEditTitlePropertyKey, value); }
        }

        #endregion

        #region FileName

        /// <summary>
        /// Gets or sets the FileName property value.
        /// </summary>
        /// <value>A value indicating the file name (i.e. the absolute file path) that is bound to the <see cref="DocumentWindow"/>.</value>
        [Localizability(LocalizationCategory.NeverLocalize)]
        public string FileName {
            get { return (string)GetValue(FileNameProperty); }
            set { SetValue(FileNameProperty, value); }
        }

        #endregion

        #region IsReadOnly
        
		/// <summary>
        /// Gets or sets the IsReadOnly property value.
		/// </summary>
        /// <value>A <see cref="Boolean"/> value indicating if the document is read-only.</value>
        public bool IsReadOnly {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        #endregion

        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnInitialized(EventArgs e) {
			base.OnInitialized(e);

            // Style should be inherited by derived types since there is normally no template
            if (AutoApplyStyleToInheritedClasses) {
                if (GetType() != typeof(DocumentWindow))
                    SetResourceReference(StyleProperty, typeof(DocumentWindow));
            }
        }

		/// <param name="e">A <see cref="MouseButtonEventArgs"/> that contains the event data.</param>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e) {
            base.OnMouseLeftButtonDown(e);

            // Check if already handled
            if (e.Handled)
                return;

            // Make sure the user actually initiated it with a mouse down event
            if (e.Source != this)
                return;

            // Check if in a container
            if (ParentContainer == null)
                return;

            DockSite dockSite = DockSite;
            if (dockSite != null) {
                if ((e.ClickCount == 1) && (CanDragResolved)) {
                    // Create the preview window and setup the end move delegate
                    IPreviewWindow previewWindow = dockSite.CreatePreviewWindow(this);
                    previewWindow.EnterMove += new EventHandler<DockingPreviewEventArgs>(this.OnDocumentRaftStarting);
                    previewWindow.Moving += new EventHandler<DockingPreviewEventArgs>(this.OnDocumentRaftMoving);
                    previewWindow.ExitMove += new EventHandler<DockingPreviewEventArgs>(this.OnDocumentRaftDragFinished);

                    // Setup the new drop target
                    previewWindow.SetupByControl(this, new DocumentRaftingDropTarget());

                    // Start the preview
                    previewWindow.StartPreview();
                }
                else if (e.ClickCount == 2) {
                    // Check if double-click that should allow editing the title
                    if ((CanEditTitleResolved) && (IsSelected))
                        IsEditingTitle = true;
                }
            }
            e.Handled = true;
        }
        
        #region IsEditingTitle

        /// <summary>
        /// Identifies the IsEditingTitle DependencyProperty.
        /// </summary>
        public static readonly DependencyProperty IsEditingTitleProperty = DependencyProperty.Register("IsEditingTitle", typeof(bool), typeof(DocumentWindow), new FrameworkPropertyMetadata(false, OnIsEditingTitlePropertyChanged));

        private TextBox titleEditor;

        /// <summary>
        /// Gets or sets whether the title of the document is being edited by the user.
        /// </summary>
        public bool IsEditingTitle {
            get { return (bool)GetValue(IsEditingTitleProperty); }
            set { SetValue(IsEditingTitleProperty, value); }
        }

        /// <summary>
        /// Starts editing: the editor (the template's PART_TitleEditor) gets the title and the focus.
        /// </summary>
        private static void OnIsEditingTitlePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            DocumentWindow documentWindow = (DocumentWindow)d;
            TextBox editor = documentWindow.titleEditor;
            if (((bool)e.NewValue) && (editor != null)) {
                editor.Text = documentWindow.Title;
                documentWindow.Dispatcher.BeginInvoke(new Action(delegate { editor.Focus(); editor.SelectAll(); }));
            }
        }

        /// <summary>
        /// Ends editing, keeping the edited title when <paramref name="commit"/> is true.
        /// </summary>
        private void EndEditTitle(bool commit) {
            if (!IsEditingTitle)
                return;
            if (commit && (titleEditor != null))
                Title = titleEditor.Text;
            IsEditingTitle = false;
        }

        private void OnTitleEditorKeyDown(object sender, KeyEventArgs e) {
            if ((e.Key == Key.Enter) || (e.Key == Key.Escape)) {
                EndEditTitle(e.Key == Key.Enter);
                e.Handled = true;
            }
        }

        private void OnTitleEditorLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e) {
            EndEditTitle(true);
        }

        /// <summary>
        /// Finds the title editor of the template.
        /// </summary>
        public override void OnApplyTemplate() {
            if (titleEditor != null) {
                titleEditor.KeyDown -= OnTitleEditorKeyDown;
                titleEditor.LostKeyboardFocus -= OnTitleEditorLostKeyboardFocus;
            }
            base.OnApplyTemplate();
            titleEditor = GetTemplateChild("PART_TitleEditor") as TextBox;
            if (titleEditor != null) {
                titleEditor.KeyDown += OnTitleEditorKeyDown;
                titleEditor.LostKeyboardFocus += OnTitleEditorLostKeyboardFocus;
            }
        }

        #endregion

        #region ReadOnlyContextImageSource

        /// <summary>
        /// Gets or sets the ReadOnlyContextImageSource property value.
        /// </summary>
        /// <value>An <see cref="ImageSource"/> that stores the image displayed by a read-only document.</value>
        public ImageSource ReadOnlyContextImageSource {
            get { return (ImageSource)GetValue(ReadOnlyContextImageSourceProperty); }
            set { SetValue(ReadOnlyContextImageSourceProperty, value); }
        }

        #endregion
    }

    public class ReadOnlyDockingWindowCollection : ReadOnlyDockingWindowBaseCollection<DockingWindow> {
        public ReadOnlyDockingWindowCollection(ObservableCollection<DockingWindow> list) : base(list) {
        }
    }

	public class ToolWindowTransitionSelector : MultiTransitionSelector {

		/// <param name="presenter">The presenting <see cref="QuaneniaSoftware.Windows.Media.Animation.TransitionPresenter"/>.</param>
		/// <param name="fromContent">The old value of the <see cref="QuaneniaSoftware.Windows.Media.Animation.TransitionPresenter.Content"/> property.</param>
		/// <param name="toContent">The new value of the <see cref="QuaneniaSoftware.Windows.Media.Animation.TransitionPresenter.Content"/> property.</param>
        /// <returns>A <see cref="Transition"/> or null to inherit the property value.</returns>
		public override Transition SelectTransition(TransitionPresenter presenter, object fromContent, object toContent) {
            if (Mouse.PrimaryDevice.RightButton == MouseButtonState.Pressed)
				return null;
			else {
				if (Transitions.Count > 0)
					return base.SelectTransition(presenter, fromContent, toContent);

				ToolWindowContainer host = presenter.TemplatedParent as ToolWindowContainer;
				if (host != null) {
					DependencyObject fromContainer = fromContent as DependencyObject;
					DependencyObject toContainer = toContent as DependencyObject;
					if (fromContainer != null) {
						if (toContainer != null) {
							ToolWindow fromTabItem = (ToolWindow)LogicalTreeHelper.GetParent(fromContainer);
							ToolWindow toTabItem = (ToolWindow)LogicalTreeHelper.GetParent(toContainer);
							if (fromTabItem != null) {
								if (toTabItem != null) {
									int fromIndex = host.ItemContainerGenerator.IndexFromContainer(fromTabItem);
									int toIndex = host.ItemContainerGenerator.IndexFromContainer(toTabItem);
									if (fromIndex != -1) {
										if (toIndex != -1) {
											if (fromIndex < toIndex) {
												SlideTransition slideTransition = new SlideTransition();
												slideTransition.Direction = TransitionDirection.TopFromBottom;
												slideTransition.IsFromContentPushed = true;
												return slideTransition;
											}
											else if (fromIndex > toIndex) {
												SlideTransition slideTransition = new SlideTransition();
												slideTransition.Direction = TransitionDirection.BottomFromTop;
												slideTransition.IsFromContentPushed = true;
												return slideTransition;
											}
										}
									}
								}
							}
						}
					}
				}
				return new FadeTransition();
			}
        }
    }
}
