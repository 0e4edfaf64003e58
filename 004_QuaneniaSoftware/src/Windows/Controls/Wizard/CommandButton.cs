using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;


namespace QuaneniaSoftware.Windows.Controls.Wizard
{
    /// <summary>
    /// Represents a command or wizard button.
    /// </summary>
    public class CommandButton : System.Windows.Controls.Button
    {

        /// <summary>
        /// Initializes the <see cref="CommandButton"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static CommandButton()
        {
            // BackgroundHover Property
            BackgroundHoverProperty = DependencyProperty.Register(nameof(BackgroundHover), typeof(Brush), typeof(CommandButton),
                new FrameworkPropertyMetadata((Brush)null, FrameworkPropertyMetadataOptions.AffectsRender)
                  );

            // BackgroundPressed Property
            BackgroundPressedProperty = DependencyProperty.Register(nameof(BackgroundPressed), typeof(Brush), typeof(CommandButton),
                new FrameworkPropertyMetadata((Brush)null, FrameworkPropertyMetadataOptions.AffectsRender)
                  );

            BulletTemplateProperty = DependencyProperty.Register(nameof(BulletTemplate), typeof(DataTemplate), typeof(CommandButton),
                new FrameworkPropertyMetadata((DataTemplate)null)
                );

            // Title Property
            TitleProperty = DependencyProperty.Register(nameof(Title), typeof(string), typeof(CommandButton), new FrameworkPropertyMetadata((string)null));

            // Set overrides
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CommandButton), new FrameworkPropertyMetadata(typeof(CommandButton)));
        }


        /// <summary>
        /// Identifies the dependency property.
        /// </summary>
        public static readonly DependencyProperty BackgroundHoverProperty;


        /// <summary>
        /// Gets or sets the brush to use when the button is hovered.
        /// </summary>
        public Brush BackgroundHover
        {
            get { return (Brush)this.GetValue(BackgroundHoverProperty); }
            set { this.SetValue(BackgroundHoverProperty, value); }
        }


        /// <summary>
        /// Identifies the dependency property.
        /// </summary>
        public static readonly DependencyProperty BackgroundPressedProperty;


        /// <summary>
        /// Gets or sets the brush to use when the button is pressed.
        /// </summary>
        public Brush BackgroundPressed
        {
            get { return (Brush)this.GetValue(BackgroundPressedProperty); }
            set { this.SetValue(BackgroundPressedProperty, value); }
        }


        /// <summary>
        /// Identifies the <see cref="BulletTemplate"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty BulletTemplateProperty;


        /// <summary>
        /// Gets or sets a template used to create the button image.
        /// </summary>
        public DataTemplate BulletTemplate
        {
            get { return (DataTemplate)this.GetValue(BulletTemplateProperty); }
            set { this.SetValue(BulletTemplateProperty, value); }
        }


        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        public string Title
        {
            get { return (string)this.GetValue(TitleProperty); }
            set { this.SetValue(TitleProperty, value); }
        }


        /// <summary>
        /// Identifies the dependency property.
        /// </summary>
        public static readonly DependencyProperty TitleProperty;

    }  // Class
}  // Namespace
