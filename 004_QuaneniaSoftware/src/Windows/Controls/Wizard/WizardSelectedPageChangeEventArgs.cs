using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using QuaneniaSoftware.Windows;


namespace QuaneniaSoftware.Windows.Controls.Wizard
{
    /// <summary>
    /// Provides information for a <see cref="Wizard.SelectedPageChanging"/> event.
    /// </summary>
    public class WizardSelectedPageChangeEventArgs : CancelRoutedEventArgs
    {

        /// <summary>
        /// Gets or sets the new selected page.
        /// </summary>
        public WizardPage NewSelectedPage
        {
            get { return newSelectedPage; }
            set { newSelectedPage = value; }
        }


        /// <summary>
        /// Gets the old selected page.
        /// </summary>
        public WizardPage OldSelectedPage
        {
            get { return oldSelectedPage; }
        }


        /// <summary>
        /// Gets the page selection flags.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        public WizardPageSelectionFlags SelectionFlags
        {
            get { return selectionFlags; }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="WizardSelectedPageChangeEventArgs"/> class.
        /// </summary>
        /// <param name="oldSelectedPage">The old selected page.</param>
        /// <param name="newSelectedPage">The new selected page.</param>
        /// <param name="selectionFlags">The page selection flags.</param>
        /// <param name="routedEvent">The routed event.</param>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        public WizardSelectedPageChangeEventArgs(WizardPage oldSelectedPage, WizardPage newSelectedPage, WizardPageSelectionFlags selectionFlags, RoutedEvent routedEvent) : base(routedEvent)
        {
            this.oldSelectedPage = oldSelectedPage;
            this.newSelectedPage = newSelectedPage;
            this.selectionFlags = selectionFlags;
        }

        
        /// <summary>
        /// Invokes the specified event handler.
        /// </summary>
        /// <param name="genericHandler">The event handler to invoke.</param>
        /// <param name="genericTarget">The target of the event handler.</param>
        protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            EventHandler<WizardSelectedPageChangeEventArgs> handler = (EventHandler<WizardSelectedPageChangeEventArgs>)genericHandler;
            handler(genericTarget, this);
        }


        /// <summary>
        /// The old selected page.
        /// </summary>
        private WizardPage oldSelectedPage;

        /// <summary>
        /// The new selected page.
        /// </summary>
        private WizardPage newSelectedPage;

        /// <summary>
        /// The page selection flags.
        /// </summary>
        private WizardPageSelectionFlags selectionFlags;

    }  // Class
}  // Namespace
