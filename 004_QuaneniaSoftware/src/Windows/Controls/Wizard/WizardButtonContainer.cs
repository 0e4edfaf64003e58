using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using QuaneniaSoftware;
using QuaneniaSoftware.Windows;
using System.Windows.Media;


namespace QuaneniaSoftware.Windows.Controls.Wizard
{
    /// <summary>
    /// Represents a container for the buttons <see cref="Wizard"/> and <see cref="AeroWizard"/> work with.
    /// </summary>
    [TemplatePart(Name = "PART_BackButton", Type = typeof(ButtonBase))]
    [TemplatePart(Name = "PART_CancelButton", Type = typeof(ButtonBase))]
    [TemplatePart(Name = "PART_FinishButton", Type = typeof(ButtonBase))]
    [TemplatePart(Name = "PART_HelpButton", Type = typeof(ButtonBase))]
    [TemplatePart(Name = "PART_NextButton", Type = typeof(ButtonBase))]
    public class WizardButtonContainer : System.Windows.Controls.Control
    {
        private const string BackButtonName = "PART_BackButton";
        private const string CancelButtonName = "PART_CancelButton";
        private const string FinishButtonName = "PART_FinishButton";
        private const string HelpButtonName = "PART_HelpButton";
        private const string NextButtonName = "PART_NextButton";


        /// <summary>
        /// Gets the back button template part.
        /// </summary>
        public ButtonBase BackButton
        {
            get { return this.GetTemplateChild(BackButtonName) as ButtonBase; }
        }


        /// <summary>
        /// Gets the cancel button template part.
        /// </summary>
        public ButtonBase CancelButton
        {
            get { return this.GetTemplateChild(CancelButtonName) as ButtonBase; }
        }


        /// <summary>
        /// Gets the finish button template part.
        /// </summary>
        public ButtonBase FinishButton
        {
            get { return this.GetTemplateChild(FinishButtonName) as ButtonBase; }
        }


        /// <summary>
        /// Gets the help button template part.
        /// </summary>
        public ButtonBase HelpButton
        {
            get { return this.GetTemplateChild(HelpButtonName) as ButtonBase; }
        }


        /// <summary>
        /// Gets the next button template part.
        /// </summary>
        public ButtonBase NextButton
        {
            get { return this.GetTemplateChild(NextButtonName) as ButtonBase; }
        }


        /// <summary>
        /// Returns the owner <see cref="Wizard"/>.
        /// </summary>
        /// <returns>The owner <see cref="Wizard"/>.</returns>
        private Wizard GetOwnerWizard()
        {
            DependencyObject parent = this;
            while (parent != null)
            {
                Wizard _wizard = parent as Wizard;
                if (_wizard != null)
                    return _wizard;
                parent = VisualTreeHelper.GetParent(parent);
            }
            return null;
        }


        /// <summary>
        /// Applies the control template.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            Wizard _wizard = GetOwnerWizard();
            if (_wizard != null)
                _wizard.SetDefaultButton();
        }


        /// <summary>
        /// Creates a set of automation elements for the button container.
        /// </summary>
        /// <returns>An <see cref="System.Windows.Automation.Peers.AutomationPeer"/> object.</returns>
        protected override System.Windows.Automation.Peers.AutomationPeer OnCreateAutomationPeer()
        {
            return new Automation.Peers.WizardButtonContainerAutomationPeer(this);
        }


        /// <summary>
        /// Initializes the <see cref="WizardButtonContainer"/> class.
        /// </summary>
        static WizardButtonContainer()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(WizardButtonContainer), new FrameworkPropertyMetadata(typeof(WizardButtonContainer)));
            System.Windows.Controls.Control.IsTabStopProperty.OverrideMetadata(typeof(WizardButtonContainer), new FrameworkPropertyMetadata(false));
            System.Windows.UIElement.FocusableProperty.OverrideMetadata(typeof(WizardButtonContainer), new FrameworkPropertyMetadata(false));
        }

    }  // Class
}  // Namespace
