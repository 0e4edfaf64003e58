namespace QuaneniaSoftware.Windows.Controls.Wizard {
	using System;
	using System.Windows;
	using System.Windows.Input;
	using System.Windows.Interop;
	using System.Diagnostics.CodeAnalysis;
	/// <summary>Defines commands specific to the <see cref="Wizard"/>.</summary>
	public static class WizardCommands {
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static WizardCommands() {
			// Wizard.BacktrackToPage command
			wizardCommandBacktrackToPage = new RoutedCommand("BacktrackToPage", typeof(Wizard));
			CommandManager.RegisterClassCommandBinding(typeof(Wizard), new CommandBinding(wizardCommandBacktrackToPage, new ExecutedRoutedEventHandler(OnCommandBacktrackToPage), new CanExecuteRoutedEventHandler(OnCanExecuteBacktrackToPage)));
			// Wizard.Cancel command
			wizardCommandCancel = new RoutedCommand("Cancel", typeof(Wizard));
			CommandManager.RegisterClassCommandBinding(typeof(Wizard), new CommandBinding(wizardCommandCancel, new ExecutedRoutedEventHandler(OnCommandCancel), new CanExecuteRoutedEventHandler(OnCanExecuteCancel)));
			// Wizard.Finish command
			wizardCommandFinish = new RoutedCommand("Finish", typeof(Wizard));
			CommandManager.RegisterClassCommandBinding(typeof(Wizard), new CommandBinding(wizardCommandFinish, new ExecutedRoutedEventHandler(OnCommandFinish), new CanExecuteRoutedEventHandler(OnCanExecuteFinish)));
			// Wizard.GoToPage command
			wizardCommandGoToPage = new RoutedCommand("GoToPage", typeof(Wizard));
			CommandManager.RegisterClassCommandBinding(typeof(Wizard), new CommandBinding(wizardCommandGoToPage, new ExecutedRoutedEventHandler(OnCommandBacktrackToPage), new CanExecuteRoutedEventHandler(OnCanExecuteBacktrackToPage)));
			// Wizard.Help command
			wizardCommandHelp = new RoutedCommand("Help", typeof(Wizard));
			CommandManager.RegisterClassCommandBinding(typeof(Wizard), new CommandBinding(wizardCommandHelp, new ExecutedRoutedEventHandler(OnCommandHelp), new CanExecuteRoutedEventHandler(OnCanExecuteHelp)));
			// Wizard.NextPage command
			wizardCommandNextPage = new RoutedCommand("NextPage", typeof(Wizard));
			CommandManager.RegisterClassCommandBinding(typeof(Wizard), new CommandBinding(wizardCommandNextPage, new ExecutedRoutedEventHandler(OnCommandNextPage), new CanExecuteRoutedEventHandler(OnCanExecuteNextPage)));
			// Wizard.PreviousPage command
			wizardCommandPreviousPage = new RoutedCommand("PreviousPage", typeof(Wizard));
			CommandManager.RegisterClassCommandBinding(typeof(Wizard), new CommandBinding(wizardCommandPreviousPage, new ExecutedRoutedEventHandler(OnCommandPreviousPage), new CanExecuteRoutedEventHandler(OnCanExecutePreviousPage)));
		}
		private static RoutedCommand wizardCommandBacktrackToPage;
		private static RoutedCommand wizardCommandCancel;
		private static RoutedCommand wizardCommandFinish;
		private static RoutedCommand wizardCommandGoToPage;
		private static RoutedCommand wizardCommandHelp;
		private static RoutedCommand wizardCommandNextPage;
		private static RoutedCommand wizardCommandPreviousPage;
		
		/// <summary>
		///   Returns the <see cref="RoutedCommand"/> that navigates the <see cref="Wizard"/> to a specified page and removes all entries on the page stack between the current page and the specified page.
		/// </summary>
		/// <returns>
		///   A <see cref="RoutedCommand"/> that navigates the <see cref="Wizard"/> to a specified page and removes all entries on the page stack between the current page and the specified page.
		/// </returns>
		public static RoutedCommand BacktrackToPage {
			get { return wizardCommandBacktrackToPage; }
		}

		/// <summary>Returns the <see cref="RoutedCommand"/> that raises the <see cref="Wizard.PreviewCancel"/> and <see cref="Wizard.Cancel"/> events.</summary>
		/// <returns>The <see cref="RoutedCommand"/> that raises the <see cref="Wizard.PreviewCancel"/> and <see cref="Wizard.Cancel"/> events.</returns>
		public static RoutedCommand Cancel {
			get { return wizardCommandCancel; }
		}

		/// <summary>Returns the <see cref="RoutedCommand"/> that raises the <see cref="Wizard.PreviewFinish"/> and <see cref="Wizard.Finish"/> events.</summary>
		/// <value>The <see cref="RoutedCommand"/> that raises the <see cref="Wizard.PreviewFinish"/> and <see cref="Wizard.Finish"/> events.</value>
		public static RoutedCommand Finish {
			get { return wizardCommandFinish; }
		}

		/// <summary>
		///   Returns the <see cref="RoutedCommand"/> that navigates the <see cref="Wizard"/> to a specified page.
		/// </summary>
		/// <returns>
		///   A <see cref="RoutedCommand"/> that navigates the <see cref="Wizard"/> to a specified page.
		/// </returns>
		public static RoutedCommand GoToPage {
			get { return wizardCommandGoToPage; }
		}

		/// <summary>Returns the <see cref="RoutedCommand"/> that raises the <see cref="Wizard.PreviewHelp"/> and <see cref="Wizard.Help"/> events.</summary>
		/// <returns>The <see cref="RoutedCommand"/> that raises the <see cref="Wizard.PreviewHelp"/> and <see cref="Wizard.Help"/> events.</returns>
		public static RoutedCommand Help {
			get { return wizardCommandHelp; }
		}

		/// <summary>Returns the <see cref="RoutedCommand"/> that navigates the <see cref="Wizard"/> to the next page.</summary>
		/// <returns>The <see cref="RoutedCommand"/> that navigates the <see cref="Wizard"/> to the next page.</returns>
		public static RoutedCommand NextPage {
			get { return wizardCommandNextPage; }
		}

		/// <summary>Returns the <see cref="RoutedCommand"/> that navigates the <see cref="Wizard"/> to the previous page.</summary>
		/// <returns>The <see cref="RoutedCommand"/> that navigates the <see cref="Wizard"/> to the previous page.</returns>
		public static RoutedCommand PreviousPage {
			get { return wizardCommandPreviousPage; }
		}

		private static void OnCanExecuteBacktrackToPage(object target, CanExecuteRoutedEventArgs e) {
			Wizard wizard = target as Wizard;
			if ((wizard != null) && (wizard.SelectedPage != null)) {
				if (e.Parameter is WizardPage)
					e.CanExecute = wizard.Items.Contains(e.Parameter);
				else if ((e.Parameter is string) || (e.Parameter is int)) {
					int index;
					if (Int32.TryParse(e.Parameter.ToString(), out index))
						e.CanExecute = (index >= 0) && (index < wizard.Items.Count);
					else
						e.CanExecute = (wizard.GetPageFromLookupValue((string)e.Parameter) != null);
				}
				else
					e.CanExecute = false;
				return;
			}
			e.CanExecute = false;
		}

		private static void OnCanExecuteCancel(object target, CanExecuteRoutedEventArgs e) {
			Wizard wizard = target as Wizard;
			if ((wizard != null) && (wizard.SelectedPage != null)) {
				e.CanExecute = wizard.SelectedPage.CancelButtonEnabled ?? wizard.CancelButtonEnabled;
				return;
			}
			e.CanExecute = false;
		}

		private static void OnCanExecuteFinish(object target, CanExecuteRoutedEventArgs e) {
			Wizard wizard = target as Wizard;
			if ((wizard != null) && (wizard.SelectedPage != null)) {
				e.CanExecute = wizard.SelectedPage.FinishButtonEnabled ?? wizard.FinishButtonEnabled ?? (wizard.SelectedIndex == (wizard.Items.Count - 1));
				return;
			}
			e.CanExecute = false;
		}

		private static void OnCanExecuteHelp(object target, CanExecuteRoutedEventArgs e) {
			Wizard wizard = target as Wizard;
			if ((wizard != null) && (wizard.SelectedPage != null)) {
				e.CanExecute = wizard.SelectedPage.HelpButtonEnabled ?? wizard.HelpButtonEnabled;
				return;
			}
			e.CanExecute = false;
		}

		private static void OnCanExecuteNextPage(object target, CanExecuteRoutedEventArgs e) {
			Wizard wizard = target as Wizard;
			if ((wizard != null) && (wizard.SelectedPage != null)) {
				bool? enabled = wizard.SelectedPage.NextButtonEnabled ?? wizard.NextButtonEnabled;
				if (enabled.HasValue) {
					e.CanExecute = enabled.Value;
					return;
				}
				object nextPage = wizard.SelectedPage.NextPage;
				if (nextPage is WizardPage) 
					e.CanExecute = wizard.Items.Contains(nextPage);
				else if ((nextPage is string) || (nextPage is int)) {
					int index;
					if (Int32.TryParse(nextPage.ToString(), out index))
						e.CanExecute = (index >= 0) && (index < wizard.Items.Count);
					else
						e.CanExecute = (wizard.GetPageFromLookupValue((string)nextPage) != null);
				}
				else 
					e.CanExecute = (wizard.GetNextPage(wizard.SelectedIndex, true, false) != null);
				return;
			}
			e.CanExecute = false;
		}

		private static void OnCanExecutePreviousPage(object target, CanExecuteRoutedEventArgs e) {
			Wizard wizard = target as Wizard;
			if ((wizard != null) && (wizard.SelectedPage != null)) {
				bool? enabled = wizard.SelectedPage.BackButtonEnabled ?? wizard.BackButtonEnabled;
				if (enabled.HasValue) {
					e.CanExecute = enabled.Value;
					return;
				}
				if (wizard.PageSequenceType == WizardPageSequenceType.Stack) {
					e.CanExecute = (wizard.PageStack.Count > 1);
					return;
				}
				object previousPage = wizard.SelectedPage.PreviousPage;
				if (previousPage is WizardPage) 
					e.CanExecute = wizard.Items.Contains(previousPage);
				else if ((previousPage is string) || (previousPage is int)) {
					int index;
					if (Int32.TryParse(previousPage.ToString(), out index))
						e.CanExecute = (index >= 0) && (index < wizard.Items.Count);
					else
						e.CanExecute = (wizard.GetPageFromLookupValue((string)previousPage) != null);
				}
				else 
					e.CanExecute = (wizard.GetNextPage(wizard.SelectedIndex, false, false) != null);
				return;
			}
			e.CanExecute = false;
		}

		private static void OnCommandBacktrackToPage(object target, ExecutedRoutedEventArgs e) {
			Wizard wizard = target as Wizard;
			if (wizard != null) {
				WizardPage page = null;
				if (e.Parameter is WizardPage) {
					page = (WizardPage)e.Parameter;
				}
				else if ((e.Parameter is string) || (e.Parameter is int)) {
					int index;
					if (Int32.TryParse(e.Parameter.ToString(), out index))
						page = (WizardPage)wizard.Items[index];
					else
						page = wizard.GetPageFromLookupValue((string)e.Parameter);
				}
				if (page != null) {
					if (e.Command == WizardCommands.BacktrackToPage) {
						if ((wizard.PageSequenceType == WizardPageSequenceType.Stack) && (wizard.PageStack.Count > 0)) {
							int stackIndex = wizard.PageStack.IndexOf(page.Name);
							while (stackIndex-- > 0)
								wizard.PageStack.RemoveAt(0);
						}
						wizard.SetSelectedPage(page, WizardPageSelectionFlags.BackwardProgress | WizardPageSelectionFlags.BacktrackToPageCommand);
					}
					else {
						wizard.SetSelectedPage(page, WizardPageSelectionFlags.ForwardProgress | WizardPageSelectionFlags.GoToPageCommand);
					}
				}
			}
		}

		private static void OnCommandCancel(object target, ExecutedRoutedEventArgs e) {
			Wizard wizard = target as Wizard;
			if (wizard != null) {
				// Raise the PreviewCancel event
				RoutedEventArgs args = new RoutedEventArgs(Wizard.PreviewCancelEvent, wizard);
				wizard.RaiseEvent(args);
				if (!args.Handled) {
					if (wizard.SelectedPage != null) {
						// Raise the SelectedPage.Cancel event
						args.RoutedEvent = WizardPage.CancelEvent;
						args.Source = wizard.SelectedPage;
						wizard.SelectedPage.OnCancel(args);
					}
					if (!args.Handled) {
						// Raise the Wizard.Cancel event
						args.RoutedEvent = Wizard.CancelEvent;
						args.Source = wizard;
						wizard.RaiseEvent(args);
					}
				}
				if ((wizard.CancelButtonClosesWindow) && (!BrowserInteropHelper.IsBrowserHosted)) {
					Window window = wizard.GetParentWindow();
					if (window != null) {
						// Update the Window.DialogResult property and close
						try {
							if (wizard.IsWindowDialogResultUpdatingEnabled)
								window.DialogResult = new Nullable<bool>(false);
						}
						catch (InvalidOperationException) {}
						window.Close();
					}
				}
			}
		}

		private static void OnCommandFinish(object target, ExecutedRoutedEventArgs e) {
			Wizard wizard = target as Wizard;
			if (wizard != null) {
				// Raise the PreviewFinish event
				RoutedEventArgs args = new RoutedEventArgs(Wizard.PreviewFinishEvent, wizard);
				wizard.RaiseEvent(args);
				if (!args.Handled) {
					if (wizard.SelectedPage != null) {
						// Raise the SelectedPage.Finish event
						args.RoutedEvent = WizardPage.FinishEvent;
						args.Source = wizard.SelectedPage;
						wizard.SelectedPage.OnFinish(args);
					}
					if (!args.Handled) {
						// Raise the Wizard.Finish event
						args.RoutedEvent = Wizard.FinishEvent;
						args.Source = wizard;
						wizard.RaiseEvent(args);
					}
				}
				if ((wizard.FinishButtonClosesWindow) && (!BrowserInteropHelper.IsBrowserHosted)) {
					Window window = wizard.GetParentWindow();
					if (window != null) {
						// Update the Window.DialogResult property and close
						try {
							if (wizard.IsWindowDialogResultUpdatingEnabled)
								window.DialogResult = new Nullable<bool>(true);
						}
						catch (InvalidOperationException) {}
						window.Close();
					}
				}
			}
		}

		private static void OnCommandHelp(object target, ExecutedRoutedEventArgs e) {
			Wizard wizard = target as Wizard;
			if (wizard != null) {
				// Raise the PreviewHelp event
				RoutedEventArgs args = new RoutedEventArgs(Wizard.PreviewHelpEvent, wizard);
				wizard.RaiseEvent(args);
				if (args.Handled)
					return;
				if (wizard.SelectedPage != null) {
					// Raise the SelectedPage.Help event
					args.RoutedEvent = WizardPage.HelpEvent;
					args.Source = wizard.SelectedPage;
					wizard.SelectedPage.OnHelp(args);
				}
				if (!args.Handled) {
					// Raise the Wizard.Help event
					args.RoutedEvent = Wizard.HelpEvent;
					args.Source = wizard;
					wizard.RaiseEvent(args);
				}
			}
		}

		private static void OnCommandNextPage(object target, ExecutedRoutedEventArgs e) {
			Wizard wizard = target as Wizard;
			if ((wizard != null) && (wizard.SelectedPage != null)) {
				WizardPage page = null;
				object nextPage = wizard.SelectedPage.NextPage;
				if (nextPage is WizardPage) {
					page = (WizardPage)nextPage;
				}
				else if ((nextPage is string) || (nextPage is int)) {
					int index;
					if (Int32.TryParse(nextPage.ToString(), out index))
						page = (WizardPage)wizard.Items[index];
					else
						page = wizard.GetPageFromLookupValue((string)nextPage);
				}
				else {
					page = wizard.GetNextPage(wizard.SelectedIndex, true, false);
				}
				if (page != null) {
					wizard.SetSelectedPage(page, WizardPageSelectionFlags.ForwardProgress | WizardPageSelectionFlags.NextPageCommand);
				}
			}
		}

		private static void OnCommandPreviousPage(object target, ExecutedRoutedEventArgs e) {
			Wizard wizard = target as Wizard;
			if (wizard != null) {
				WizardPage page = null;
				if (wizard.PageSequenceType == WizardPageSequenceType.Stack) {
					if (wizard.PageStack.Count > 0)
						wizard.PageStack.RemoveAt(0);
					page = (wizard.PageStack.Count > 0) ? wizard.GetPageFromLookupValue(wizard.PageStack[0]) : null;
					if ((page == null) && (wizard.Items.Count > 0))
						page = (WizardPage)wizard.Items[0];
				}
				else {
					object previousPage = wizard.SelectedPage.PreviousPage;
					if (previousPage is WizardPage) {
						page = (WizardPage)previousPage;
					}
					else if ((previousPage is string) || (previousPage is int)) {
						int index;
						if (Int32.TryParse(previousPage.ToString(), out index))
							page = (WizardPage)wizard.Items[index];
						else
							page = wizard.GetPageFromLookupValue((string)previousPage);
					}
					else {
						page = wizard.GetNextPage(wizard.SelectedIndex, false, false);
					}
				}
				if (page != null) {
					wizard.SetSelectedPage(page, WizardPageSelectionFlags.BackwardProgress | WizardPageSelectionFlags.PreviousPageCommand);
				}
			}
		}
	}
}
