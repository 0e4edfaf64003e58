using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives {

	/// <summary>
	/// Represents the container of an item of a <see cref="Menu"/>: a click or the return key raises its click and executes its command.
	/// </summary>
	public class MenuItem : ContentControl, ICommandSource {

		/// <summary>Identifies the Command dependency property (the command invoked when the item is clicked).</summary>
		public static readonly DependencyProperty CommandProperty = ControlBase.CommandProperty.AddOwner(typeof(MenuItem));

		/// <summary>Identifies the CommandParameter dependency property (the parameter passed to the command).</summary>
		public static readonly DependencyProperty CommandParameterProperty = ControlBase.CommandParameterProperty.AddOwner(typeof(MenuItem));

		/// <summary>Identifies the CommandTarget dependency property (the element on which the command is raised).</summary>
		public static readonly DependencyProperty CommandTargetProperty = ControlBase.CommandTargetProperty.AddOwner(typeof(MenuItem));

		static MenuItem() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(MenuItem), new FrameworkPropertyMetadata(typeof(MenuItem)));
			KeyboardNavigation.IsTabStopProperty.OverrideMetadata(typeof(MenuItem), new FrameworkPropertyMetadata(false));
		}

		ICommand ICommandSource.Command {
			get { return (ICommand)this.GetValue(CommandProperty); }
		}

		object ICommandSource.CommandParameter {
			get { return this.GetValue(CommandParameterProperty); }
		}

		IInputElement ICommandSource.CommandTarget {
			get { return (IInputElement)this.GetValue(CommandTargetProperty); }
		}

		/// <summary>
		/// Clicks the item when the mouse is released over it, unless a part of the item handled the release.
		/// </summary>
		protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e) {
			base.OnMouseLeftButtonUp(e);
			if (e.Handled)
				return;
			e.Handled = true;
			ControlBase.RaiseClickAndExecute(this, new ExecuteRoutedEventArgs(ExecuteReason.Mouse));
		}

		/// <summary>
		/// Clicks the item on the return key, also while the keyboard focus is on a part of the item.
		/// </summary>
		protected override void OnPreviewKeyDown(KeyEventArgs e) {
			base.OnPreviewKeyDown(e);
			if (e.Handled || (e.Key != Key.Return))
				return;
			e.Handled = true;
			ControlBase.RaiseClickAndExecute(this, new ExecuteRoutedEventArgs(ExecuteReason.Keyboard));
		}

		/// <summary>
		/// Moves the keyboard focus into the item when the mouse enters it.
		/// </summary>
		protected override void OnMouseEnter(MouseEventArgs e) {
			base.OnMouseEnter(e);
			if (!this.IsKeyboardFocusWithin)
				this.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
		}

	}

}
