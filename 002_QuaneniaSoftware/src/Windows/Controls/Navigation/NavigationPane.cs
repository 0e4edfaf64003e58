using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Navigation {
  /// <summary>
  /// Represents a pane within a <see cref="NavigationBar"/>.
  /// </summary>
  public class NavigationPane : Expander {

    private static readonly DependencyPropertyKey VariantSizePropertyKey = DependencyProperty.RegisterReadOnly("VariantSize", typeof(NavigationPaneVariantSize), typeof(NavigationPane), new FrameworkPropertyMetadata(NavigationPaneVariantSize.Large));

    /// <summary>Identifies the <see cref="DefaultSortOrder"/> dependency property.</summary>
    public static readonly DependencyProperty DefaultSortOrderProperty = DependencyProperty.Register("DefaultSortOrder", typeof(int), typeof(NavigationPane), new FrameworkPropertyMetadata(-1));
    /// <summary>Identifies the <see cref="DefaultVisibility"/> dependency property.</summary>
    public static readonly DependencyProperty DefaultVisibilityProperty = DependencyProperty.Register("DefaultVisibility", typeof(Visibility), typeof(NavigationPane), new FrameworkPropertyMetadata(Visibility.Visible));
    /// <summary>Identifies the <see cref="ImageSourceLarge"/> dependency property.</summary>
    public static readonly DependencyProperty ImageSourceLargeProperty = DependencyProperty.Register("ImageSourceLarge", typeof(ImageSource), typeof(NavigationPane), new FrameworkPropertyMetadata(null));
    /// <summary>Identifies the <see cref="ImageSourceSmall"/> dependency property.</summary>
    public static readonly DependencyProperty ImageSourceSmallProperty = DependencyProperty.Register("ImageSourceSmall", typeof(ImageSource), typeof(NavigationPane), new FrameworkPropertyMetadata(null));
    /// <summary>Identifies the <see cref="Title"/> dependency property.</summary>
    public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(NavigationPane), new FrameworkPropertyMetadata(null));
    /// <summary>Identifies the <see cref="VariantSize"/> dependency property.</summary>
    public static readonly DependencyProperty VariantSizeProperty = VariantSizePropertyKey.DependencyProperty;

    /// <summary>
    /// Initializes the <see cref="NavigationPane"/> type.
    /// </summary>
    static NavigationPane() {
      FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(NavigationPane), new FrameworkPropertyMetadata(typeof(NavigationPane)));
    }

    /// <summary>
    /// Gets or sets the position of the pane in the default order, used when the options window resets the order.
    /// </summary>
    /// <remarks>The default value is <c>-1</c>, meaning that the order in the items collection is the default.</remarks>
    public int DefaultSortOrder {
      get { return (int)this.GetValue(DefaultSortOrderProperty); }
      set { this.SetValue(DefaultSortOrderProperty, value); }
    }

    /// <summary>
    /// Gets or sets the visibility the options window restores when reset.
    /// </summary>
    public Visibility DefaultVisibility {
      get { return (Visibility)this.GetValue(DefaultVisibilityProperty); }
      set { this.SetValue(DefaultVisibilityProperty, value); }
    }

    /// <summary>
    /// Gets or sets the image shown when the pane is large or medium.
    /// </summary>
    public ImageSource ImageSourceLarge {
      get { return (ImageSource)this.GetValue(ImageSourceLargeProperty); }
      set { this.SetValue(ImageSourceLargeProperty, value); }
    }

    /// <summary>
    /// Gets or sets the image shown when the pane is small and in menus.
    /// </summary>
    public ImageSource ImageSourceSmall {
      get { return (ImageSource)this.GetValue(ImageSourceSmallProperty); }
      set { this.SetValue(ImageSourceSmallProperty, value); }
    }

    /// <summary>
    /// Gets or sets the title of the pane.
    /// </summary>
    [Localizability(LocalizationCategory.Title)]
    public string Title {
      get { return (string)this.GetValue(TitleProperty); }
      set { this.SetValue(TitleProperty, value); }
    }

    /// <summary>
    /// Gets the size in which the pane is currently shown; set by the <see cref="Primitives.NavigationBarPanel"/>.
    /// </summary>
    public NavigationPaneVariantSize VariantSize {
      get { return (NavigationPaneVariantSize)this.GetValue(VariantSizeProperty); }
      internal set { this.SetValue(VariantSizePropertyKey, value); }
    }

  }
}
