using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;


namespace QuaneniaSoftware.Windows.Controls.Wizard
{
    /// <summary>
    /// Represents an area or dialog box users interact with with that has pages with logical progression.
    /// </summary>
    public class AeroWizard : Wizard
    {

        #region Icon Property

        /// <summary>
        /// Identifies the dependency property.
        /// </summary>
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register(nameof(Icon), typeof(ImageSource), typeof(AeroWizard), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Gets or sets the image to show in the top-left area of the wizard.
        /// </summary>
        public ImageSource Icon
        {
            get { return (ImageSource)this.GetValue(IconProperty); }
            set
            {
                this.SetValue(IconProperty, value);
            }
        }

        #endregion


        /// <summary>
        /// Initializes the <see cref="AeroWizard"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static AeroWizard()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AeroWizard), new FrameworkPropertyMetadata(typeof(AeroWizard)));

        }

    }  // Class
}  // Namespace
