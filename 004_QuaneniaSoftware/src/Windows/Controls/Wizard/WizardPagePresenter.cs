using System;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls;
using QuaneniaSoftware.Windows.Media;
using QuaneniaSoftware.Windows.Media.Animation;
using System.Windows;


namespace QuaneniaSoftware.Windows.Controls.Wizard
{
    /// <summary>
    /// Represents a custom visual for a <see cref="WizardPage"/>.
    /// </summary>
    public class WizardPagePresenter : TransitionPresenter
    {

        /// <summary>
        /// Initializes the <see cref="WizardPagePresenter"/> class.
        /// </summary>
        static WizardPagePresenter()
        {
            // To avoid having an empty animation played when a template is first opened
            IsFirstContentTransitionEnabledProperty.OverrideMetadata(typeof(WizardPagePresenter), new FrameworkPropertyMetadata(false));
        }


        /// <summary>
        /// Returns the desired size of the element, given a user-specified size.
        /// </summary>
        /// <param name="availableSize">The size available.</param>
        /// <returns>The desired size.</returns>
        /// <remarks>This method allows the Wizard to set the size to the largest page size rather than to default to the size of the current page being displayed.  This helps to make sure pages don't jump sizes as you work through the pages, especially when using the AeroWizard style.</remarks>
        protected override System.Windows.Size MeasureOverride(System.Windows.Size availableSize)
        {
            Size _desiredSize = new Size();

            _desiredSize = base.MeasureOverride(availableSize);

            // Check to see if we're in a template inside a wizard
            Wizard _wizard = VisualTreeHelperExtended.GetAncestor(this, typeof(Wizard)) as Wizard;
            if (_wizard != null)
            {
                // Loop through all pages and calculate the desired size
                foreach (WizardPage _page in _wizard.Items)
                {
                    // A collapsed page measures to nothing, so measure the pages not shown as hidden ones
                    bool _collapsed = (_page.Visibility == Visibility.Collapsed);
                    if (_collapsed)
                        _page.Visibility = Visibility.Hidden;
                    _page.Measure(availableSize);
                    _desiredSize.Width = Math.Max(_desiredSize.Width, _page.DesiredSize.Width);
                    _desiredSize.Height = Math.Max(_desiredSize.Height, _page.DesiredSize.Height);
                    if (_collapsed)
                        _page.Visibility = Visibility.Collapsed;
                }
            }

            _desiredSize.Width = Math.Min(_desiredSize.Width, availableSize.Width);
            return _desiredSize;
        }


        /// <summary>
        /// Called when the visual parent changes.
        /// </summary>
        /// <param name="oldParent">The old parent.</param>
        protected override void OnVisualParentChanged(System.Windows.DependencyObject oldParent)
        {
            base.OnVisualParentChanged(oldParent);

            Wizard _wizard = VisualTreeHelperExtended.GetAncestor(this, typeof(Wizard)) as Wizard;
            if (_wizard != null)
                // Don't allow transitions in design mode
                this.IsTransitioningEnabled = !_wizard.InDesignMode;
        }

    }  // Class
}  // Namespace
