using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Ribbon.Input;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives {

	/// <summary>
	/// Represents the base class of the ribbon combo boxes: a command source with a label whose text can be set.
	/// </summary>
	public abstract class ComboBoxBase : System.Windows.Controls.ComboBox, IRibbonCommandSource, IHasLabel {

		/// <summary>Identifies the <see cref="Command"/> dependency property.</summary>
		public static readonly DependencyProperty CommandProperty = ControlBase.CommandProperty.AddOwner(typeof(ComboBoxBase));

		/// <summary>Identifies the <see cref="CommandParameter"/> dependency property.</summary>
		public static readonly DependencyProperty CommandParameterProperty = ControlBase.CommandParameterProperty.AddOwner(typeof(ComboBoxBase));

		/// <summary>Identifies the <see cref="CommandTarget"/> dependency property.</summary>
		public static readonly DependencyProperty CommandTargetProperty = ControlBase.CommandTargetProperty.AddOwner(typeof(ComboBoxBase));

		/// <summary>Identifies the <see cref="Label"/> dependency property.</summary>
		public static readonly DependencyProperty LabelProperty = RibbonControlService.LabelProperty.AddOwner(typeof(ComboBoxBase));

		/// <summary>
		/// Gets or sets the command of the control.
		/// </summary>
		public ICommand Command {
			get { return (ICommand)this.GetValue(CommandProperty); }
			set { this.SetValue(CommandProperty, value); }
		}

		/// <summary>
		/// Gets or sets the parameter passed to the command.
		/// </summary>
		public object CommandParameter {
			get { return this.GetValue(CommandParameterProperty); }
			set { this.SetValue(CommandParameterProperty, value); }
		}

		/// <summary>
		/// Gets or sets the element on which the command is raised.
		/// </summary>
		public IInputElement CommandTarget {
			get { return (IInputElement)this.GetValue(CommandTargetProperty); }
			set { this.SetValue(CommandTargetProperty, value); }
		}

		/// <summary>
		/// Gets or sets the label of the control.
		/// </summary>
		public string Label {
			get { return (string)this.GetValue(LabelProperty); }
			set { this.SetValue(LabelProperty, value); }
		}

		/// <summary>
		/// Creates the automation peer of the control.
		/// </summary>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new RibbonComboBoxBaseAutomationPeer(this);
		}

		/// <summary>
		/// Sets the text of the control.
		/// </summary>
		/// <param name="text">The new text.</param>
		protected internal virtual void SetText(string text) {
			this.Text = text;
		}

	}

}
