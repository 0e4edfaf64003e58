using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Automation.Peers;
using System.ComponentModel;
using System.Windows.Markup;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Threading;
using QuaneniaSoftware.Windows.Controls.Navigation.Primitives;
using QuaneniaSoftware.Windows.Data;
using QuaneniaSoftware.Windows.Media;
using QuaneniaSoftware.Internal;

namespace QuaneniaSoftware.Windows.Controls.Navigation {
  /// <summary>
  /// Represents a control that hosts <see cref="NavigationPane"/> controls.
  /// </summary>
  [TemplatePart(Name = "PART_ContentArea", Type = typeof(UIElement))]
  [TemplatePart(Name = "PART_Splitter", Type = typeof(NavigationBarSplitter))]
  [TemplatePart(Name = "PART_ResizeGrip", Type = typeof(Thumb))]
  public class NavigationBar : ExpanderBar {

    private const string PART_ContentArea = "PART_ContentArea";
    private const string PART_Splitter = "PART_Splitter";
    private const string PART_ResizeGrip = "PART_ResizeGrip";

    /// <summary>Identifies the <see cref="CustomizeButtonClick"/> routed event.</summary>
    public static readonly RoutedEvent CustomizeButtonClickEvent = EventManager.RegisterRoutedEvent("CustomizeButtonClick", RoutingStrategy.Bubble, typeof(EventHandler<ContextMenuItemRoutedEventArgs>), typeof(NavigationBar));
    /// <summary>Identifies the <see cref="Expanded"/> routed event.</summary>
    public static readonly RoutedEvent ExpandedEvent = EventManager.RegisterRoutedEvent("Expanded", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(NavigationBar));
    /// <summary>Identifies the <see cref="Minimized"/> routed event.</summary>
    public static readonly RoutedEvent MinimizedEvent = EventManager.RegisterRoutedEvent("Minimized", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(NavigationBar));
    /// <summary>Identifies the <see cref="PopupClosed"/> routed event.</summary>
    public static readonly RoutedEvent PopupClosedEvent = EventManager.RegisterRoutedEvent("PopupClosed", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(NavigationBar));
    /// <summary>Identifies the <see cref="PopupOpened"/> routed event.</summary>
    public static readonly RoutedEvent PopupOpenedEvent = EventManager.RegisterRoutedEvent("PopupOpened", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(NavigationBar));


    private static readonly DependencyPropertyKey MaxPopupHeightPropertyKey = DependencyProperty.RegisterReadOnly("MaxPopupHeight", typeof(double), typeof(NavigationBar), new FrameworkPropertyMetadata(double.NaN), ValidationHelper.ValidateDoubleIsPositiveOrNaN);
    private static readonly DependencyPropertyKey SelectedPanePropertyKey = DependencyProperty.RegisterReadOnly("SelectedPane", typeof(NavigationPane), typeof(NavigationBar), new FrameworkPropertyMetadata(null));

    /// <summary>Identifies the <see cref="ArePanesVisible"/> dependency property.</summary>
    public static readonly DependencyProperty ArePanesVisibleProperty = DependencyProperty.Register("ArePanesVisible", typeof(bool), typeof(NavigationBar), new FrameworkPropertyMetadata(true));
    /// <summary>Identifies the <see cref="ContentWidth"/> dependency property.</summary>
    public static readonly DependencyProperty ContentWidthProperty = DependencyProperty.Register("ContentWidth", typeof(double), typeof(NavigationBar), new FrameworkPropertyMetadata(double.NaN), ValidationHelper.ValidateDoubleIsPositiveOrNaN);
    /// <summary>Identifies the <see cref="HeaderFontSize"/> dependency property.</summary>
    public static readonly DependencyProperty HeaderFontSizeProperty = DependencyProperty.Register("HeaderFontSize", typeof(double), typeof(NavigationBar), new FrameworkPropertyMetadata(double.NaN, null, new CoerceValueCallback(NavigationBar.OnCoerceHeaderFontSize)), ValidationHelper.ValidateDoubleIsPositiveOrNaN);
    /// <summary>Identifies the <see cref="IsCustomizationEnabled"/> dependency property.</summary>
    public static readonly DependencyProperty IsCustomizationEnabledProperty = DependencyProperty.Register("IsCustomizationEnabled", typeof(bool), typeof(NavigationBar), new FrameworkPropertyMetadata(true, new PropertyChangedCallback(NavigationBar.OnIsCustomizationEnabledChanged)));
    /// <summary>Identifies the <see cref="IsMinimizable"/> dependency property.</summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Minimizable")]
    public static readonly DependencyProperty IsMinimizableProperty = DependencyProperty.Register("IsMinimizable", typeof(bool), typeof(NavigationBar), new FrameworkPropertyMetadata(true, new PropertyChangedCallback(NavigationBar.OnIsMinimizableChanged)));
    /// <summary>Identifies the <see cref="IsMinimized"/> dependency property.</summary>
    public static readonly DependencyProperty IsMinimizedProperty = DependencyProperty.Register("IsMinimized", typeof(bool), typeof(NavigationBar), new FrameworkPropertyMetadata(false, new PropertyChangedCallback(NavigationBar.OnIsMinimizedChanged)));
    /// <summary>Identifies the <see cref="IsPopupOpen"/> dependency property.</summary>
    public static readonly DependencyProperty IsPopupOpenProperty = DependencyProperty.Register("IsPopupOpen", typeof(bool), typeof(NavigationBar), new FrameworkPropertyMetadata(false, new PropertyChangedCallback(NavigationBar.OnIsPopupOpenChanged)));
    /// <summary>Identifies the <see cref="MaxLargePaneCount"/> dependency property.</summary>
    public static readonly DependencyProperty MaxLargePaneCountProperty = DependencyProperty.Register("MaxLargePaneCount", typeof(int), typeof(NavigationBar), new FrameworkPropertyMetadata(5, new PropertyChangedCallback(NavigationBar.OnMaxLargePaneCountChanged)), ValidationHelper.ValidateDoubleIsPositive);
    /// <summary>Identifies the <see cref="MaxPopupHeight"/> dependency property.</summary>
    public static readonly DependencyProperty MaxPopupHeightProperty = MaxPopupHeightPropertyKey.DependencyProperty;
    /// <summary>Identifies the <see cref="MinimizesLeft"/> dependency property.</summary>
    public static readonly DependencyProperty MinimizesLeftProperty = DependencyProperty.Register("MinimizesLeft", typeof(bool), typeof(NavigationBar), new FrameworkPropertyMetadata(true));
    /// <summary>Identifies the <see cref="PopupResizeMode"/> dependency property.</summary>
    public static readonly DependencyProperty PopupResizeModeProperty = DependencyProperty.Register("PopupResizeMode", typeof(ControlResizeMode), typeof(NavigationBar), new FrameworkPropertyMetadata(ControlResizeMode.CanResizeWithGrip));
    /// <summary>Identifies the <see cref="SelectedPane"/> dependency property.</summary>
    public static readonly DependencyProperty SelectedPaneProperty = SelectedPanePropertyKey.DependencyProperty;
    /// <summary>Identifies the <see cref="Title"/> dependency property.</summary>
    public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(NavigationBar), new FrameworkPropertyMetadata(TextConstants.DefaultTitleText));

    private NavigationBarSplitter _splitter = null;

    /// <summary>
    /// Initializes the <see cref="NavigationBar"/> type.
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
    static NavigationBar() {
      ExpanderBar.CanExpandMultipleProperty.OverrideMetadata(typeof(NavigationBar), new FrameworkPropertyMetadata(false, null, new CoerceValueCallback(OnCoerceCanExpandMultipleProperty)));
      FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(NavigationBar), new FrameworkPropertyMetadata(typeof(NavigationBar)));
      ItemsControl.ItemsPanelProperty.OverrideMetadata(typeof(NavigationBar), new FrameworkPropertyMetadata(new ItemsPanelTemplate(new FrameworkElementFactory(typeof(NavigationBarPanel)))));

      CommandManager.RegisterClassCommandBinding(typeof(NavigationBar), new CommandBinding(NavigationBarCommands.ShowMorePanes, OnShowMorePanesExecuted, OnShowMorePanesCanExecute));
      CommandManager.RegisterClassCommandBinding(typeof(NavigationBar), new CommandBinding(NavigationBarCommands.ShowFewerPanes, OnShowFewerPanesExecuted, OnShowFewerPanesCanExecute));
      CommandManager.RegisterClassCommandBinding(typeof(NavigationBar), new CommandBinding(NavigationBarCommands.ShowOptionsWindow, OnShowOptionsWindowExecuted));
      CommandManager.RegisterClassCommandBinding(typeof(NavigationBar), new CommandBinding(NavigationBarCommands.TogglePaneVisibility, OnTogglePaneVisibilityExecuted, OnPaneCommandCanExecute));
      CommandManager.RegisterClassCommandBinding(typeof(NavigationBar), new CommandBinding(NavigationBarCommands.SelectPane, OnSelectPaneExecuted, OnPaneCommandCanExecute));
    }

    private static void OnShowMorePanesCanExecute(object sender, CanExecuteRoutedEventArgs e) {
      NavigationBar bar = (NavigationBar)sender;
      e.CanExecute = (bar.LargePaneCount < bar.ActivePaneCount);
    }

    private static void OnShowMorePanesExecuted(object sender, ExecutedRoutedEventArgs e) {
      NavigationBar bar = (NavigationBar)sender;
      bar.MaxLargePaneCount = Math.Min(bar.ActivePaneCount, bar.LargePaneCount + 1);
    }

    private static void OnShowFewerPanesCanExecute(object sender, CanExecuteRoutedEventArgs e) {
      e.CanExecute = (((NavigationBar)sender).LargePaneCount > 0);
    }

    private static void OnShowFewerPanesExecuted(object sender, ExecutedRoutedEventArgs e) {
      NavigationBar bar = (NavigationBar)sender;
      bar.MaxLargePaneCount = Math.Max(0, bar.LargePaneCount - 1);
    }

    private static void OnShowOptionsWindowExecuted(object sender, ExecutedRoutedEventArgs e) {
      ((NavigationBar)sender).ShowOptionsWindow();
    }

    private static void OnPaneCommandCanExecute(object sender, CanExecuteRoutedEventArgs e) {
      e.CanExecute = (e.Parameter is NavigationPane);
    }

    private static void OnTogglePaneVisibilityExecuted(object sender, ExecutedRoutedEventArgs e) {
      NavigationPane pane = (NavigationPane)e.Parameter;
      pane.Visibility = (pane.Visibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible);
    }

    private static void OnSelectPaneExecuted(object sender, ExecutedRoutedEventArgs e) {
      ((NavigationPane)e.Parameter).IsExpanded = true;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="NavigationBar"/> class.
    /// </summary>
    public NavigationBar() {
      this.CoerceValue(HeaderFontSizeProperty);
    }

    /// <summary>
    /// Returns a new <see cref="NavigationPane"/> instance.
    /// </summary>
    /// <returns>A new <see cref="NavigationPane"/> instance.</returns>
    protected override DependencyObject GetContainerForItemOverride() {
      return new NavigationPane();
    }

    /// <summary>
    /// Returns a new <see cref="NavigationBarOptionsWindow"/> instance.
    /// </summary>
    /// <returns>A new <see cref="NavigationBarOptionsWindow"/> instance.</returns>
    [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
    protected virtual Window GetOptionsWindow() {
      this.FixSortOrderForOptions();
      return new NavigationBarOptionsWindow(this);
    }

    private static object OnCoerceCanExpandMultipleProperty(DependencyObject d,  object baseValue) {
      // This property cannot be true
      return false;
    }

    private static object OnCoerceHeaderFontSize(DependencyObject d, object value) {
      NavigationBar bar = (NavigationBar)d;
      return double.IsNaN((double)value) ? bar.FontSize * 1.4 : value;
    }

    /// <summary>
    /// Arranges the content of the <see cref="NavigationBar"/>.
    /// </summary>
    /// <param name="arrangeBounds">The size that this object should use to arrange its child elements.</param>
    /// <returns>The size that this object determines it needs during layout, based on its calculations of child object allotted sizes.</returns>
    protected override Size ArrangeOverride(Size arrangeBounds) {
      // Limit the width to the desired width to prevent text wrapping
      if (this.IsMinimized)
        arrangeBounds.Width = Math.Min(this.DesiredSize.Width, arrangeBounds.Width);

      Size result = base.ArrangeOverride(arrangeBounds);

      if (!this.IsMinimized) {
        this.ContentWidth = result.Width;
      } else {
        UIElement contentArea = this.ContentArea;
        if (contentArea != null) {
          NavigationBarPanel navBarPanel = this.Panel;
          if (navBarPanel != null) {
            // Adjust MaxPopupHeight to be the maximum height the pane's contents could use wile staying within the form
            Rect contentAreaRect = contentArea.TransformToAncestor(this).TransformBounds(new Rect(new Point(0, 0), contentArea.RenderSize));
            Rect navBarPanelRect = navBarPanel.TransformToAncestor(this).TransformBounds(new Rect(new Point(0, 0), navBarPanel.RenderSize));
            this.MaxPopupHeight = Math.Max(100, Math.Max(contentAreaRect.Bottom, navBarPanelRect.Bottom) - Math.Min(contentAreaRect.Top, navBarPanelRect.Top) - navBarPanel.PaneHeight);
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Gets the internal content area that contains the selected <see cref="NavigationPane"/> content.
    /// </summary>
    private UIElement ContentArea {
      get {
        return (UIElement)this.GetTemplateChild(PART_ContentArea);
      }
    }

    /// <summary>
    /// Gets or sets whether or not the panes are shown.
    /// </summary>
    public bool ArePanesVisible {
      get { return (bool)this.GetValue(ArePanesVisibleProperty); }
      set { this.SetValue(ArePanesVisibleProperty, value); }
    }

    /// <summary>
    /// Gets the number of active panes that have a <see cref="Visibility"/> of <see cref="Visibility.Visible"/>.
    /// </summary>
    internal int ActivePaneCount {
      get {
        int result = 0;
        for (int index = 0; index < this.Items.Count; index++) {
          NavigationPane navPane = this.ItemContainerGenerator.ContainerFromIndex(index) as NavigationPane;
          if (navPane != null) {
            if (navPane.Visibility != Visibility.Visible)
              continue;
            result++;
          }
        }
        return result;
      }
    }

    /// <summary>
    /// Gets or sets the width of the content used when the NavigationBar is not in a minimized state.
    /// </summary>
    public double ContentWidth {
      get { return (double)this.GetValue(ContentWidthProperty); }
      set { this.SetValue(ContentWidthProperty, value); }
    }

    /// <summary>
    /// Gets the number of large panes.
    /// </summary>
    internal int LargePaneCount {
      get {
        NavigationBarPanel navBarPanel = this.Panel;
        if (navBarPanel != null)
          return navBarPanel.LargePaneCount;
        return 0;
      }
    }

    /// <summary>
    /// Occurs when the customize button is clicked, allowing for customization of the ContextMenu it 
    /// will display.
    /// </summary>
    [Description("Occurs when the customize button is clicked, allowing for customization of the ContextMenu it will display.")]
    public event EventHandler<ContextMenuItemRoutedEventArgs> CustomizeButtonClick {
      add { this.AddHandler(NavigationBar.CustomizeButtonClickEvent, value); }
      remove { this.RemoveHandler(NavigationBar.CustomizeButtonClickEvent, value); }
    }

    /// <summary>
    /// Occurs when the <see cref="IsMinimized"/> property changes to false.
    /// </summary>
    [Description("Occurs when the IsMinimized property changes to false.")]
    public event RoutedEventHandler Expanded {
      add { this.AddHandler(NavigationBar.ExpandedEvent, value); }
      remove { this.RemoveHandler(NavigationBar.ExpandedEvent, value); }
    }

    /// <summary>
    /// Sets the default sort order of the collection order so that the user's customized settings will load next time,
    /// unless a sort order has already been set.
    /// </summary>
    private void FixSortOrderForOptions() {
      for (int index = 0; index < this.Items.Count; index++) {
        NavigationPane pane = this.ItemContainerGenerator.ContainerFromIndex(index) as NavigationPane;
        if ((pane != null) && (pane.DefaultSortOrder != -1))
          return;
      }

      // Ensure orders are sequential
      for (int index = 0; index < this.Items.Count; index++) {
        NavigationPane pane = this.ItemContainerGenerator.ContainerFromIndex(index) as NavigationPane;
        if (pane != null)
          pane.DefaultSortOrder = index;
      }
    }

    /// <summary>
    /// Gets or sets the font size of the header text.
    /// </summary>
    public double HeaderFontSize {
      get { return (double)this.GetValue(HeaderFontSizeProperty); }
      set { this.SetValue(HeaderFontSizeProperty, value); }
    }

    /// <summary>
    /// Gets or sets whether or not this control allows customization of the panes (i.e. sort and visibility).
    /// </summary>
    public bool IsCustomizationEnabled {
      get { return (bool)this.GetValue(IsCustomizationEnabledProperty); }
      set { this.SetValue(IsCustomizationEnabledProperty, value); }
    }

    /// <summary>
    /// Gets or sets whether or not the control is able to be minimized/restored.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Minimizable")]
    public bool IsMinimizable {
      get { return (bool)this.GetValue(IsMinimizableProperty); }
      set { this.SetValue(IsMinimizableProperty, value); }
    }

    /// <summary>
    /// Gets or sets if the control is minimized.
    /// </summary>
    public bool IsMinimized {
      get { return (bool)this.GetValue(IsMinimizedProperty); }
      set { this.SetValue(IsMinimizedProperty, value); }
    }

    /// <summary>
    /// Occurs when the <see cref="IsMinimized"/> property changes to true.
    /// </summary>
    [Description("Occurs when the IsMinimized property changes to true.")]
    public event RoutedEventHandler Minimized {
      add { this.AddHandler(NavigationBar.MinimizedEvent, value); }
      remove { this.RemoveHandler(NavigationBar.MinimizedEvent, value); }
    }

    /// <summary>
    /// Gets or sets whether or not the popup is open.
    /// </summary>
    public bool IsPopupOpen {
      get { return (bool)this.GetValue(IsPopupOpenProperty); }
      set { this.SetValue(IsPopupOpenProperty, value); }
    }

    /// <summary>
    /// Gets or sets the number of panes that can be large at one time.
    /// </summary>
    public int MaxLargePaneCount {
      get { return (int)this.GetValue(MaxLargePaneCountProperty); }
      set { this.SetValue(MaxLargePaneCountProperty, value); }
    }

    /// <summary>
    /// Gets the maximum height of the popup.
    /// </summary>
    public double MaxPopupHeight {
      get { return (double)this.GetValue(MaxPopupHeightProperty); }
      private set { this.SetValue(MaxPopupHeightPropertyKey, value); }
    }

    /// <summary>
    /// Measures the control, limiting the width to the content width when the control is not minimized.
    /// </summary>
    /// <param name="availableSize">The size that this object can give to child objects.</param>
    /// <returns>A <see cref="Size"/> value that represents the maximum size of the control required to fit the content.</returns>
    protected override Size MeasureOverride(Size availableSize) {
      if ((!this.IsMinimized) && !double.IsNaN(this.ContentWidth))
        availableSize.Width = Math.Min(availableSize.Width, this.ContentWidth);

      Size result = base.MeasureOverride(availableSize);

      if ((!this.IsMinimized) && !double.IsNaN(this.ContentWidth))
        result.Width = Math.Min(availableSize.Width, this.ContentWidth);
      return result;
    }

    /// <summary>
    /// Gets or sets whether the control minimizes to the left.
    /// </summary>
    public bool MinimizesLeft {
      get { return (bool)this.GetValue(MinimizesLeftProperty); }
      set { this.SetValue(MinimizesLeftProperty, value); }
    }

    /// <summary>
    /// Builds the visual tree for the <see cref="ExpanderBar"/> when a new template is applied.
    /// </summary>
    public override void OnApplyTemplate() {
      object selectedItem = this.SelectedItem;

      base.OnApplyTemplate();

      if ((this.Items.Contains(selectedItem)))
        this.SelectedItem = selectedItem;

      if (_splitter != null)
        _splitter.DragDelta -= new DragDeltaEventHandler(this.OnSplitterDragDelta);
      _splitter = this.Splitter;
      if (_splitter != null)
        _splitter.DragDelta += new DragDeltaEventHandler(this.OnSplitterDragDelta);

      Thumb resizeGrip = this.GetTemplateChild(PART_ResizeGrip) as Thumb;
      if (resizeGrip != null)
        resizeGrip.DragDelta += new DragDeltaEventHandler(this.OnResizeGripDragDelta);
    }

    /// <summary>
    /// Occurs when the customize button is clicked, allowing for customization of the ContextMenu it 
    /// will display.
    /// </summary>
    protected internal virtual void OnCustomizeButtonClick(ContextMenuItemRoutedEventArgs e) {
      // Raise the event
      this.RaiseEvent(e);
    }

    /// <summary>
    /// Occurs when the <see cref="IsMinimized"/> property changes to false.
    /// </summary>
    protected virtual void OnExpanded(RoutedEventArgs e) {
      this.RaiseEvent(e);
    }

    /// <summary>
    /// Occurs when the <see cref="IsMinimized"/> property changes to true.
    /// </summary>
    protected virtual void OnMinimized(RoutedEventArgs e) {
      this.RaiseEvent(e);
    }

    /// <summary>
    /// Occurs when the <see cref="IsPopupOpen"/> property changes to false.
    /// </summary>
    protected virtual void OnPopupClosed(RoutedEventArgs e) {
      this.RaiseEvent(e);
    }

    /// <summary>
    /// Occurs when the <see cref="IsPopupOpen"/> property changes to true.
    /// </summary>
    protected virtual void OnPopupOpened(RoutedEventArgs e) {
      this.RaiseEvent(e);
    }

    /// <summary>
    /// Occurs when the left mouse button is pressed.
    /// </summary>
    /// <param name="e">A <see cref="MouseButtonEventArgs"/> that contains the event data.</param>
    protected override void OnPreviewMouseDown(MouseButtonEventArgs e) {
      UIElement contentArea = this.ContentArea;
      if ((!e.Handled) && (contentArea != null)) {
        bool isMouseOverContentArea = (new Rect(new Point(0, 0), contentArea.RenderSize).Contains(e.GetPosition(contentArea)));

        if ((isMouseOverContentArea) && (this.IsPopupOpen)) {
          this.IsPopupOpen = false;
          e.Handled = true;
        }
      }

      base.OnPreviewMouseDown(e);
    }

    /// <summary>
    /// Called when a property on the <see cref="NavigationBar"/> has changed.
    /// </summary>
    /// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
      base.OnPropertyChanged(e);
      if (e.Property == Control.FontSizeProperty)
        this.CoerceValue(HeaderFontSizeProperty);
    }

    /// <summary>
    /// Handles when the selection changes, updating the selected pane.
    /// </summary>
    /// <param name="e">A <see cref="SelectionChangedEventArgs"/> instance containing the event data.</param>
    protected override void OnSelectionChanged(SelectionChangedEventArgs e) {
      base.OnSelectionChanged(e);

      NavigationPane selectedPane = this.SelectedItem as NavigationPane;
      if ((selectedPane == null) && (this.SelectedIndex != -1))
        selectedPane = this.ItemContainerGenerator.ContainerFromIndex(this.SelectedIndex) as NavigationPane;
      this.SelectedPane = selectedPane;
    }

    /// <summary>
    /// Gets a value indicating whether the specified item is (or is eligible to be) its own container.
    /// </summary>
    /// <param name="item">The item to check.</param>
    /// <returns>true if the item is (or is eligible to be) its own container; otherwise, false.</returns>
    protected override bool IsItemItsOwnContainerOverride(object item) {
      return (item is NavigationPane);
    }

    private static void OnIsCustomizationEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
      NavigationBarPanel navBarPanel = ((NavigationBar)d).Panel;
      if (navBarPanel != null) {
        navBarPanel.InvalidateMeasure();
        navBarPanel.InvalidateArrange();
      }
    }

    private static void OnIsMinimizableChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
      NavigationBar bar = (NavigationBar)d;
      if (!bar.IsMinimizable)
        if (bar.IsMinimized)
          bar.IsMinimized = false;
    }

    private static void OnIsMinimizedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
      NavigationBar bar = (NavigationBar)d;
      Grid parentGrid = bar.Parent as Grid;
      if (parentGrid != null) {
        int column = Grid.GetColumn(bar);
        if ((column >= 0) && (column < parentGrid.ColumnDefinitions.Count)) {
          // Make the width of the column Auto so it will size to the control's content
          parentGrid.ColumnDefinitions[column].Width = GridLength.Auto;
        }

        int count = VisualTreeHelper.GetChildrenCount(parentGrid);
        for (int i = 0; i < count; i++) {
          GridSplitter childSplitter = VisualTreeHelper.GetChild(parentGrid, i) as GridSplitter;
          if ((childSplitter != null) && (childSplitter.ResizeDirection == GridResizeDirection.Columns)) {
            if (Grid.GetColumn(childSplitter) == column - 1) {
              GridResizeBehavior resizeBehavior = childSplitter.ResizeBehavior;
              switch (resizeBehavior) {
                case GridResizeBehavior.CurrentAndNext:
                case GridResizeBehavior.PreviousAndNext:
                  childSplitter.Visibility = (bar.IsMinimized ? Visibility.Hidden : Visibility.Visible);
                  break;
              }
            } else if (Grid.GetColumn(childSplitter) == column) {
              GridResizeBehavior resizeBehavior = childSplitter.ResizeBehavior;
              switch (resizeBehavior) {
                case GridResizeBehavior.CurrentAndNext:
                case GridResizeBehavior.PreviousAndCurrent:
                  childSplitter.Visibility = (bar.IsMinimized ? Visibility.Hidden : Visibility.Visible);
                  break;
              }
            } else if (Grid.GetColumn(childSplitter) == column + 1) {
              GridResizeBehavior resizeBehavior = childSplitter.ResizeBehavior;
              switch (resizeBehavior) {
                case GridResizeBehavior.PreviousAndCurrent:
                case GridResizeBehavior.PreviousAndNext:
                  childSplitter.Visibility = (bar.IsMinimized ? Visibility.Hidden : Visibility.Visible);
                  break;
              }
            }
          }
        }
      }

      if (bar.IsMinimized) {
        bar.OnMinimized(new RoutedEventArgs(MinimizedEvent, bar));
      } else {
        bar.OnExpanded(new RoutedEventArgs(ExpandedEvent, bar));
      }
    }

    private static void OnIsPopupOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
      NavigationBar bar = (NavigationBar)d;
      if (bar.IsPopupOpen)
        bar.OnPopupOpened(new RoutedEventArgs(NavigationBar.PopupOpenedEvent, bar));
      else
        bar.OnPopupClosed(new RoutedEventArgs(NavigationBar.PopupClosedEvent, bar));
    }

    private static void OnMaxLargePaneCountChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
      NavigationBarPanel navBarPanel = ((NavigationBar)d).Panel;
      if (navBarPanel != null) {
        navBarPanel.InvalidateMeasure();
        navBarPanel.InvalidateArrange();
      }
    }

    /// <summary>
    /// Gets a reference to the internal panel used to arrange the <see cref="NavigationPane"/> instances.
    /// </summary>
    private NavigationBarPanel Panel {
      get { return (NavigationBarPanel)VisualTreeHelperExtended.GetFirstDescendant(this, typeof(NavigationBarPanel)); }
    }

    private void OnResizeGripDragDelta(object sender, DragDeltaEventArgs e) {
      // Resize the popup's content border, keeping the grip itself in view
      Thumb resizeGrip = (Thumb)sender;
      FrameworkElement popupBorder = (FrameworkElement)VisualTreeHelperExtended.GetAncestor(resizeGrip, typeof(Border));
      popupBorder.Width = Math.Max(resizeGrip.ActualWidth, popupBorder.ActualWidth + e.HorizontalChange);
      popupBorder.Height = Math.Max(resizeGrip.ActualHeight, popupBorder.ActualHeight + e.VerticalChange);
    }

    private void OnSplitterDragDelta(object sender, DragDeltaEventArgs e) {
      NavigationBarPanel navBarPanel = this.Panel;
      if (navBarPanel == null)
        return;

      if (e.VerticalChange < 0) {
        if (-e.VerticalChange >= navBarPanel.PaneHeight) {
          // Count active panes
          int activePaneCount = this.ActivePaneCount;

          if (navBarPanel.LargePaneCount < activePaneCount) {

            // Calc max value
            UIElement contentArea = this.ContentArea;
            if (contentArea == null)
              return;
            double diff = Math.Max(0, contentArea.RenderSize.Height - 16);

            int maxLargePanes = (int)(diff / navBarPanel.PaneHeight);
            if (maxLargePanes <= 0)
              return;

            MaxLargePaneCount = Math.Min(activePaneCount, MaxLargePaneCount + Math.Min(maxLargePanes, (int)(-e.VerticalChange / navBarPanel.PaneHeight)));
          }
        }

      } else if (e.VerticalChange > 0) {
        if ((MaxLargePaneCount > 0) && (e.VerticalChange >= navBarPanel.PaneHeight))
          MaxLargePaneCount = Math.Max(0, MaxLargePaneCount - (int)(e.VerticalChange / navBarPanel.PaneHeight));
      }

    }

    /// <summary>
    /// Occurs when the <see cref="IsPopupOpen"/> property changes to false.
    /// </summary>
    [Description("Occurs when the IsPopupOpen property changes to false.")]
    public event RoutedEventHandler PopupClosed {
      add { this.AddHandler(NavigationBar.PopupClosedEvent, value); }
      remove { this.RemoveHandler(NavigationBar.PopupClosedEvent, value); }
    }

    /// <summary>
    /// Occurs when the <see cref="IsPopupOpen"/> property changes to true.
    /// </summary>
    [Description("Occurs when the IsPopupOpen property changes to true.")]
    public event RoutedEventHandler PopupOpened {
      add { this.AddHandler(NavigationBar.PopupOpenedEvent, value); }
      remove { this.RemoveHandler(NavigationBar.PopupOpenedEvent, value); }
    }

    /// <summary>
    /// Gets or sets how the popup can be resized.
    /// </summary>
    public ControlResizeMode PopupResizeMode {
      get { return (ControlResizeMode)this.GetValue(PopupResizeModeProperty); }
      set { this.SetValue(PopupResizeModeProperty, value); }
    }

    /// <summary>
    /// Gets a reference to the splitter that is used to adjusting the number of large panes.
    /// </summary>
    private NavigationBarSplitter Splitter {
      get {
        return (NavigationBarSplitter)this.GetTemplateChild(PART_Splitter);
      }
    }

    /// <summary>
    /// Gets the selected <see cref="NavigationPane"/>.
    /// </summary>
    public NavigationPane SelectedPane {
      get { return (NavigationPane)this.GetValue(SelectedPaneProperty); }
      private set { this.SetValue(SelectedPanePropertyKey, value); }
    }

    /// <summary>
    /// Shows the <see cref="NavigationBarOptionsWindow"/>.
    /// </summary>
    public virtual void ShowOptionsWindow() {
      Window window = this.GetOptionsWindow();
      if (window != null) {
        window.Owner = (Window)VisualTreeHelperExtended.GetAncestor(this, typeof(Window));
        window.ShowDialog();
      }
    }

    /// <summary>
    /// Gets or sets the title of the <see cref="NavigationBar"/>.
    /// </summary>
    [Localizability(LocalizationCategory.Title)]
    public string Title {
      get { return (string)this.GetValue(TitleProperty); }
      set { this.SetValue(TitleProperty, value); }
    }

  }
}
