using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
using QuaneniaSoftware.Windows.Controls.Ribbon.Input;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers {
	/// <summary>
	/// Represents a generic control within the ribbon for automation support.
	/// </summary>
	public class RibbonControlAutomationPeer : FrameworkElementAutomationPeer, IExpandCollapseProvider, IInvokeProvider, IToggleProvider {
		
		private AutomationControlType		controlType;


		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonControlAutomationPeer"/> class.
		/// </summary>
		/// <param name="owner">The <see cref="FrameworkElement"/> that is associated with this <see cref="RibbonControlAutomationPeer"/>.</param>
		public RibbonControlAutomationPeer(FrameworkElement owner) : this(owner, AutomationControlType.Custom) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonControlAutomationPeer"/> class.
		/// </summary>
		/// <param name="owner">The <see cref="FrameworkElement"/> that is associated with this <see cref="RibbonControlAutomationPeer"/>.</param>
		/// <param name="controlType">An <see cref="AutomationControlType"/> value.</param>
		internal RibbonControlAutomationPeer(FrameworkElement owner, AutomationControlType controlType) : base(owner) { 
			this.controlType = controlType;
		}

		#region IExpandCollapseProvider Interface

		/// <summary>
		/// Collapses the control.
		/// </summary>
		public void Collapse() {
			if (!this.IsEnabled()) throw new ElementNotEnabledException();
			Controls.PopupButton popupButton = this.Owner as Controls.PopupButton;
			if (popupButton != null) {
				popupButton.IsPopupOpen = false;
				return;
			}
			Controls.SplitButton splitButton = this.Owner as Controls.SplitButton;
			if (splitButton != null) {
				if (splitButton.IsPopupButtonEnabled)
					splitButton.IsPopupOpen = false;
				else
					throw new ElementNotEnabledException();
			}
		}
		
		/// <summary>
		/// Expands the control.
		/// </summary>
		public void Expand() {
			if (!this.IsEnabled()) throw new ElementNotEnabledException();
			Controls.PopupButton popupButton = this.Owner as Controls.PopupButton;
			if (popupButton != null) {
				popupButton.IsPopupOpen = true;
				return;
			}
			Controls.SplitButton splitButton = this.Owner as Controls.SplitButton;
			if (splitButton != null) {
				if (splitButton.IsPopupButtonEnabled)
					splitButton.IsPopupOpen = true;
				else
					throw new ElementNotEnabledException();
			}
		}
		
		/// <summary>
		/// Gets the state of the control, either expanded or collapsed.
		/// </summary>
		/// <returns>
		///    If the control is expanded, returns <see cref="F:System.Windows.Automation.ExpandCollapseState.Expanded"/>; otherwise, returns <see cref="F:System.Windows.Automation.ExpandCollapseState.Collapsed"/>.
		/// </returns>
		public ExpandCollapseState ExpandCollapseState {
			get {
				Controls.PopupButton popupButton = this.Owner as Controls.PopupButton;
				if (popupButton != null)
					return (popupButton.IsPopupOpen ? ExpandCollapseState.Expanded : ExpandCollapseState.Collapsed);

				Controls.SplitButton splitButton = this.Owner as Controls.SplitButton;
				if (splitButton != null)
					return (splitButton.IsPopupOpen ? ExpandCollapseState.Expanded : ExpandCollapseState.Collapsed);

				return ExpandCollapseState.Collapsed;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void HandleExpanded(bool oldValue, bool newValue) {
			if (oldValue != newValue)
				this.RaisePropertyChangedEvent(ExpandCollapsePatternIdentifiers.ExpandCollapseStateProperty, 
					(oldValue ? ExpandCollapseState.Expanded : ExpandCollapseState.Collapsed), 
					(newValue ? ExpandCollapseState.Expanded : ExpandCollapseState.Collapsed));
		}

		#endregion

		#region IInvokeProvider Interface

		/// <summary>
		/// Sends a request to activate a control and initiate its single, unambiguous action.
		/// </summary>
		public void Invoke() {
			if (!this.IsEnabled())
				throw new ElementNotEnabledException();
			ControlBase button = this.Owner as ControlBase;
			if (button == null)
				return;
			button.RaiseClickEvent(new ExecuteRoutedEventArgs(ExecuteReason.Keyboard));
		}

		#endregion

		#region IToggleProvider Interface

		/// <summary>
		/// Cycles through the toggle states of a control.
		/// </summary>
		public void Toggle() {
			if (!this.IsEnabled())
				throw new ElementNotEnabledException();
			ButtonBase button = this.Owner as ButtonBase;
			if (button == null)
				return;
			button.RaiseClickEvent(new ExecuteRoutedEventArgs(ExecuteReason.Keyboard));
		}
		
		/// <summary>
		/// Gets the toggle state of the control.
		/// </summary>
		/// <returns>
		/// A value of the <see cref="T:System.Windows.Automation.ToggleState" /> enumeration.
		/// </returns>
		public ToggleState ToggleState {
			get {
				ButtonBase button = this.Owner as ButtonBase;
				if (button != null) {
					bool? ischeckedValue = button.IsChecked;

					CheckBox checkBox = this.Owner as CheckBox;
					if (checkBox != null)
						return ConvertToToggleState(ischeckedValue);

					RadioButton radioButton = this.Owner as RadioButton;
					if (radioButton != null)
						return ConvertToToggleState(ischeckedValue);

					ICheckableCommandParameter checkableCommandParameter = button.CommandParameter as ICheckableCommandParameter;
					if (checkableCommandParameter != null)
						return ConvertToToggleState(ischeckedValue);
				}
				return ToggleState.Indeterminate;
			}
		}

		private static ToggleState ConvertToToggleState(bool? value) {
			if (value == true)
				return ToggleState.On;
			if (value == false)
				return ToggleState.Off;
			return ToggleState.Indeterminate;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void HandleIsChecked(bool? oldValue, bool? newValue) {
			ToggleState oldToggleState = ConvertToToggleState(oldValue);
			ToggleState newToggleState = ConvertToToggleState(newValue);
			if (oldToggleState != newToggleState)
				this.RaisePropertyChangedEvent(TogglePatternIdentifiers.ToggleStateProperty, oldToggleState, newToggleState);
		}

		#endregion

		/// <summary>
		/// Gets the control type for the element that is associated with the UI Automation peer.
		/// </summary>
		/// <returns>
		/// The <see cref="AutomationControlType" /> value that indicates the element type, which is returned by the <see cref="P:System.Windows.Automation.ControlTypeProperty" />.
		/// </returns>
		protected override AutomationControlType GetAutomationControlTypeCore() {
			return this.controlType;
		}

		/// <summary>
		/// Gets the string that uniquely identifies the element that is associated with this <see cref="RibbonControlAutomationPeer"/> object.
		/// </summary>
		/// <returns>
		/// The string that identifies the peer.
		/// </returns>
		protected override string GetAutomationIdCore() {
			String automationId = base.GetAutomationIdCore();
			if (String.IsNullOrEmpty(automationId)) {
				if (this.Owner is ICommandSource) {
					RoutedCommand routedCommand = ((ICommandSource)this.Owner).Command as RoutedCommand;
					if (routedCommand != null) {
						String name = routedCommand.Name;
						if (!String.IsNullOrEmpty(name))
							return name;
					}
				}
				return String.Empty;
			}
			return automationId;
		}

		/// <summary>
		/// Gets the name of the class of the element that is associated with this peer.
		/// </summary>
		/// <returns>
		/// The string that identifies the peer class.
		/// </returns>
		protected override string GetClassNameCore() {
			return this.Owner.GetType().Name;
		}

		/// <summary>
		/// Gets the text label of the UI Automation element associated with this peer.
		/// </summary>
		/// <returns>
		/// The text label of the element that is associated with this peer.
		/// </returns>
		protected override string GetNameCore() {
			String name = base.GetNameCore();
			if (String.IsNullOrEmpty(name)) {
				IHasLabel superTooltip = this.Owner as IHasLabel;
				if (superTooltip != null) {
					string label = superTooltip.Label;
					if (label != null)
						return label;
				}
			}
			if (this.Owner is ICommandSource) {
				RoutedUICommand command = ((ICommandSource)this.Owner).Command as RoutedUICommand;
				if (command != null) {
					String text = command.Text;
					if (!String.IsNullOrEmpty(text))
						return text;
				}
			}
			return name;
		}

		/// <summary>
		/// Returns the object that supports the specified control pattern of the UI Automation element associated with this automation peer. 
		/// </summary>
		/// <param name="patternInterface">A value from the PatternInterface enumeration.</param>
		/// <returns>
		/// The object that implements the pattern interface, or null if the specified pattern interface is not implemented by this peer.
		/// </returns>
		public override object GetPattern(PatternInterface patternInterface) {
			if (patternInterface == PatternInterface.ExpandCollapse) {
				if ((this.Owner is Controls.PopupButton) || (this.Owner is Controls.SplitButton))
					return this;
			}
			if (patternInterface == PatternInterface.Invoke) {
				return this;
			}
			if (patternInterface == PatternInterface.Toggle) {
				if (
					(this.Owner is CheckBox) ||
					(this.Owner is RadioButton) ||
					((this.Owner is ButtonBase) && (((ButtonBase)this.Owner).CommandParameter is ICheckableCommandParameter)))
					return this;
			}

			return base.GetPattern(patternInterface);
		}

	}

}
