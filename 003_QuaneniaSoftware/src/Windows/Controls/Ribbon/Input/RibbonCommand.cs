using System;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Input
{
	/// <summary>
	/// Represents a command that can be executed from the user interface.
	/// </summary>
	public class RibbonCommand : RoutedCommand, IRibbonCommandUIProvider
	{
		/// <summary>
		/// Occurs when a property value is changed.
		/// </summary>
		[Description("Occurs when a property value is changed.")]
		public event PropertyChangedEventHandler PropertyChanged;

		private ImageSource mediumImageSource;
		private ImageSource smallImageSource;
		private string label;
		private object screenTipDescription;
		private object screenTipHeader;
		private object screenTipFooter;
		private object tag;
		private Uri screenTipHelpUri;
		private ImageSource screenTipImageSource;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonCommand"/> class.
		/// </summary>
		public RibbonCommand() : base()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonCommand"/> class.
		/// </summary>
		/// <param name="name">A name for the command, such as "Print". The command discovery features in Microsoft Windows Presentation Foundation (WPF) use this for debugging and should not be localized. (Optional.)</param>
		/// <param name="ownerType">The <see cref="Type"/> that owns the command. This is almost always the type of the class writing the constructor call for the RibbonCommand. Most often the command will be a singleton, exposed as a static property of the owner type.</param>
		public RibbonCommand(string name, Type ownerType)
			: this(name, ownerType, null, default(ImageSource), default(ImageSource), default(object), default(InputGestureCollection))
		{
		}
			
		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonCommand"/> class.
		/// </summary>
		/// <param name="name">A name for the command, such as "Print". The command discovery features in Microsoft Windows Presentation Foundation (WPF) use this for debugging and should not be localized. (Optional.)</param>
		/// <param name="ownerType">The <see cref="Type"/> that owns the command. This is almost always the type of the class writing the constructor call for the RibbonCommand. Most often the command will be a singleton, exposed as a static property of the owner type.</param>
		/// <param name="label">The label.</param>
		public RibbonCommand(string name, Type ownerType, string label)
			: this(name, ownerType, label, default(ImageSource), default(ImageSource), default(object), default(InputGestureCollection))
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonCommand"/> class.
		/// </summary>
		/// <param name="name">A name for the command, such as "Print". The command discovery features in Microsoft Windows Presentation Foundation (WPF) use this for debugging and should not be localized. (Optional.)</param>
		/// <param name="ownerType">The <see cref="Type"/> that owns the command. This is almost always the type of the class writing the constructor call for the RibbonCommand. Most often the command will be a singleton, exposed as a static property of the owner type.</param>
		/// <param name="label">The label.</param>
		/// <param name="imageSourceLarge">A string that contains the uniform resource identifier (URI) of the medium sized image source.</param>
		/// <param name="imageSourceSmall">A string that contains the uniform resource identifier (URI) of the small sized image source.</param>
		public RibbonCommand(string name, Type ownerType, string label, string imageSourceLarge, string imageSourceSmall)
			: this(name, ownerType, label, imageSourceLarge, imageSourceSmall, default(object), default(InputGestureCollection))
		{
		}
			
		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonCommand"/> class.
		/// </summary>
		/// <param name="name">A name for the command, such as "Print". The command discovery features in Microsoft Windows Presentation Foundation (WPF) use this for debugging and should not be localized. (Optional.)</param>
		/// <param name="ownerType">The <see cref="Type"/> that owns the command. This is almost always the type of the class writing the constructor call for the RibbonCommand. Most often the command will be a singleton, exposed as a static property of the owner type.</param>
		/// <param name="label">The label.</param>
		/// <param name="imageSourceLarge">A string that contains the uniform resource identifier (URI) of the medium sized image source.</param>
		/// <param name="imageSourceSmall">A string that contains the uniform resource identifier (URI) of the small sized image source.</param>
		/// <param name="screenTipDescription">A screen tip description to be assigned to the command.</param>
		public RibbonCommand(string name, Type ownerType, string label, string imageSourceLarge, string imageSourceSmall, object screenTipDescription)
			: this(name, ownerType, label, imageSourceLarge, imageSourceSmall, screenTipDescription, default(InputGestureCollection))
		{
		}
			
		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonCommand"/> class.
		/// </summary>
		/// <param name="name">A name for the command, such as "Print". The command discovery features in Microsoft Windows Presentation Foundation (WPF) use this for debugging and should not be localized. (Optional.)</param>
		/// <param name="ownerType">The <see cref="Type"/> that owns the command. This is almost always the type of the class writing the constructor call for the RibbonCommand. Most often the command will be a singleton, exposed as a static property of the owner type.</param>
		/// <param name="label">The label.</param>
		/// <param name="imageSourceLarge">A string that contains the uniform resource identifier (URI) of the medium sized image source.</param>
		/// <param name="imageSourceSmall">A string that contains the uniform resource identifier (URI) of the small sized image source.</param>
		/// <param name="screenTipDescription">A screen tip description to be assigned to the command.</param>
		/// <param name="inputGestures">An <see cref="InputGestureCollection"/> for keyboard input gestures. The dispatcher uses this parameter to register input bindings on behalf of elements in this command's target chain for the operation. For more information, see the CommandManager overview.</param>
		public RibbonCommand(string name, Type ownerType, string label, string imageSourceLarge, string imageSourceSmall, object screenTipDescription, InputGestureCollection inputGestures)
			: this(name, ownerType, label, (!String.IsNullOrEmpty(imageSourceLarge) ? new BitmapImage(new Uri(imageSourceLarge, UriKind.RelativeOrAbsolute)) : null), (!String.IsNullOrEmpty(imageSourceSmall) ? new BitmapImage(new Uri(imageSourceSmall, UriKind.RelativeOrAbsolute)) : null), screenTipDescription, inputGestures)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonCommand"/> class.
		/// </summary>
		/// <param name="name">A name for the command, such as "Print". The command discovery features in Microsoft Windows Presentation Foundation (WPF) use this for debugging and should not be localized. (Optional.)</param>
		/// <param name="ownerType">The <see cref="Type"/> that owns the command. This is almost always the type of the class writing the constructor call for the RibbonCommand. Most often the command will be a singleton, exposed as a static property of the owner type.</param>
		/// <param name="label">The label.</param>
		/// <param name="imageSourceLarge">An <see cref="ImageSource"/> that contains the uniform resource identifier (URI) of the medium sized image source.</param>
		/// <param name="imageSourceSmall">An <see cref="ImageSource"/> that contains the uniform resource identifier (URI) of the small sized image source.</param>
		public RibbonCommand(string name, Type ownerType, string label, ImageSource imageSourceLarge, ImageSource imageSourceSmall)
			: this(name, ownerType, label, imageSourceLarge, imageSourceSmall, default(object), default(InputGestureCollection))
		{
		}
			
		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonCommand"/> class.
		/// </summary>
		/// <param name="name">A name for the command, such as "Print". The command discovery features in Microsoft Windows Presentation Foundation (WPF) use this for debugging and should not be localized. (Optional.)</param>
		/// <param name="ownerType">The <see cref="Type"/> that owns the command. This is almost always the type of the class writing the constructor call for the RibbonCommand. Most often the command will be a singleton, exposed as a static property of the owner type.</param>
		/// <param name="label">The label.</param>
		/// <param name="imageSourceLarge">An <see cref="ImageSource"/> that contains the uniform resource identifier (URI) of the medium sized image source.</param>
		/// <param name="imageSourceSmall">An <see cref="ImageSource"/> that contains the uniform resource identifier (URI) of the small sized image source.</param>
		/// <param name="screenTipDescription">A screen tip description to be assigned to the command.</param>
		public RibbonCommand(string name, Type ownerType, string label, ImageSource imageSourceLarge, ImageSource imageSourceSmall, object screenTipDescription)
			: this(name, ownerType, label, imageSourceLarge, imageSourceSmall, screenTipDescription, default(InputGestureCollection))
		{
		}
			
		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonCommand"/> class.
		/// </summary>
		/// <param name="name">A name for the command, such as "Print". The command discovery features in Microsoft Windows Presentation Foundation (WPF) use this for debugging and should not be localized. (Optional.)</param>
		/// <param name="ownerType">The <see cref="Type"/> that owns the command. This is almost always the type of the class writing the constructor call for the RibbonCommand. Most often the command will be a singleton, exposed as a static property of the owner type.</param>
		/// <param name="label">The label.</param>
		/// <param name="imageSourceLarge">An <see cref="ImageSource"/> that contains the uniform resource identifier (URI) of the medium sized image source.</param>
		/// <param name="imageSourceSmall">An <see cref="ImageSource"/> that contains the uniform resource identifier (URI) of the small sized image source.</param>
		/// <param name="screenTipDescription">A screen tip description to be assigned to the command.</param>
		/// <param name="inputGestures">An <see cref="InputGestureCollection"/> for keyboard input gestures. The dispatcher uses this parameter to register input bindings on behalf of elements in this command's target chain for the operation. For more information, see the CommandManager overview.</param>
		public RibbonCommand(string name, Type ownerType, string label, ImageSource imageSourceLarge, ImageSource imageSourceSmall, object screenTipDescription, InputGestureCollection inputGestures)
			: base(name, ownerType, inputGestures)
		{
			this.Label = label;
			this.ImageSourceLarge = imageSourceLarge;
			this.ImageSourceSmall = imageSourceSmall;
			this.ScreenTipDescription = screenTipDescription;
		}
		
		/// <summary>
		/// Gets or sets the image source for the large image.
		/// </summary>
		public ImageSource ImageSourceLarge
		{
			get { return this.mediumImageSource; }
			set
			{
				const string propertyName = "ImageSourceLarge";
				
				if (this.mediumImageSource == value)
					return;
				
				this.mediumImageSource = value;
				this.NotifyPropertyChanged(propertyName);
			}
		}

		/// <summary>
		/// Gets or sets the image source for the small image.
		/// </summary>
		public ImageSource ImageSourceSmall
		{
			get { return this.smallImageSource; }
			set
			{
				const string propertyName = "ImageSourceSmall";
				
				if (this.smallImageSource == value)
					return;
				
				this.smallImageSource = value;
				this.NotifyPropertyChanged(propertyName);
			}
		}
		
		/// <summary>
		/// Gets or sets the label.
		/// </summary>
		[Localizability(LocalizationCategory.Label)]
		public string Label
		{
			get { return this.label; }
			set
			{
				const string propertyName = "Label";
				
				if (this.label == value)
					return;

				this.label = value;
				this.NotifyPropertyChanged(propertyName);
			}
		}
		
		/// <summary>
		/// Notifies that a property value has changed.
		/// </summary>
		/// <param name="name">The name of the property.</param>
		protected void NotifyPropertyChanged(string name)
		{
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new PropertyChangedEventArgs(name));
		}

		/// <summary>
		/// Gets or sets the screen tip description.
		/// </summary>
		[Localizability(LocalizationCategory.ToolTip)]
		public object ScreenTipDescription
		{
			get { return this.screenTipDescription; }
			set
			{
				const string propertyName = "ScreenTipDescription";
				
				if (this.screenTipDescription == value)
					return;

				this.screenTipDescription = value;
				this.NotifyPropertyChanged(propertyName);
			}
		}
		
		/// <summary>
		/// Gets or sets the screen tip footer.
		/// </summary>
		[Localizability(LocalizationCategory.ToolTip)]
		public object ScreenTipFooter
		{
			get { return this.screenTipFooter; }
			set
			{
				const string propertyName = "ScreenTipFooter";
				
				if (this.screenTipFooter == value)
					return;

				this.screenTipFooter = value;
				this.NotifyPropertyChanged(propertyName);
			}
		}
		
		/// <summary>
		/// Gets or sets the screen tip header.
		/// </summary>
		[Localizability(LocalizationCategory.ToolTip)]
		public object ScreenTipHeader
		{
			get { return this.screenTipHeader; }
			set
			{
				const string propertyName = "ScreenTipHeader";
				
				if (this.screenTipHeader == value)
					return;

				this.screenTipHeader = value;
				this.NotifyPropertyChanged(propertyName);
			}
		}
		
		/// <summary>
		/// Gets or sets the screen tip help URI.
		/// </summary>
		public Uri ScreenTipHelpUri
		{
			get { return this.screenTipHelpUri; }
			set
			{
				const string propertyName = "ScreenTipHelpUri";
				
				if (this.screenTipHelpUri == value)
					return;

				this.screenTipHelpUri = value;
				this.NotifyPropertyChanged(propertyName);
			}
		}
		
		/// <summary>
		/// Gets or sets the screen tip image source.
		/// </summary>
		public ImageSource ScreenTipImageSource
		{
			get { return this.screenTipImageSource; }
			set
			{
				const string propertyName = "ScreenTipImageSource";
				
				if (this.screenTipImageSource == value)
					return;

				this.screenTipImageSource = value;
				this.NotifyPropertyChanged(propertyName);
			}
		}

        /// <summary>
		/// Checks a command can be executed for the specified command source.
        /// </summary>
        /// <param name="source">The command source to check.</param>
        /// <returns>
        ///     <c>true</c> if the command can be executed for the command source; otherwise <c>false</c>.
        /// </returns>
		internal static bool CanExecute(ICommandSource source)
		{
			return CanExecute(source, (IInputElement)null);
		}

        /// <summary>
        /// Checks a command can be executed for the specified command source.
        /// </summary>
        /// <param name="source">The command source to check.</param>
		/// <param name="defaultCommandTarget">An <see cref="IInputElement"/> that represents the default command target.</param>
        /// <returns>
        ///     <c>true</c> if the command can be executed for the command source; otherwise <c>false</c>.
        /// </returns>
		internal static bool CanExecute(ICommandSource source, IInputElement defaultCommandTarget)
		{
			ICommand command = source.Command;
			if (command != null)
			{
		        object parameter = source.CommandParameter;
		        RoutedCommand commandTyped = command as RoutedCommand;
		        if (commandTyped != null)
		        {
			        IInputElement commandTarget = source.CommandTarget;
			        if (commandTarget == null)
				        commandTarget = defaultCommandTarget;
			        if (commandTarget == null)
				        commandTarget = source as IInputElement;
			        return commandTyped.CanExecute(parameter, commandTarget);
		        }
		        else
			        return command.CanExecute(parameter);
			}
			return true;
		}

        /// <summary>
        /// Checks a command can be executed for the specified command source.
        /// </summary>
        /// <param name="source">The command source to check.</param>
		/// <param name="command">The specified command to use.</param>
        /// <returns>
        ///     <c>true</c> if the command can be executed for the command source; otherwise <c>false</c>.
        /// </returns>
		internal static bool CanExecute(ICommandSource source, ICommand command)
		{
			if (command != null)
			{
		        object parameter = source.CommandParameter;
		        RoutedCommand commandTyped = command as RoutedCommand;
		        if (commandTyped != null)
		        {
			        IInputElement commandTarget = source.CommandTarget;
			        if (commandTarget == null)
				        commandTarget = source as IInputElement;
			        return commandTyped.CanExecute(parameter, commandTarget);
		        }
		        else
			        return command.CanExecute(parameter);
			}
			return true;
		}

		/// <summary>
		/// Executes the command for the specified command source.
		/// </summary>
		/// <param name="source">The command source.</param>
		internal static void Execute(ICommandSource source)
		{
			ICommand command = source.Command;
			if (command != null)
			{
				object parameter = source.CommandParameter;

				RoutedCommand commandTyped = command as RoutedCommand;
				if (commandTyped != null)
				{
					IInputElement commandTarget = source.CommandTarget;
					if (commandTarget == null)
						commandTarget = source as IInputElement;

					if (commandTyped.CanExecute(parameter, commandTarget))
						commandTyped.Execute(parameter, commandTarget);
				}
				else
				{
					if (command.CanExecute(parameter))
						command.Execute(parameter);
				}
			}
		}

		/// <summary>
		/// Executes the command for the specified command source.
		/// </summary>
		/// <param name="source">The command source.</param>
		/// <param name="command">The command to execute.</param>
		internal static void Execute(ICommandSource source, ICommand command)
		{
			if (command != null)
			{
				object parameter = source.CommandParameter;

				RoutedCommand commandTyped = command as RoutedCommand;
				if (commandTyped != null)
				{
					IInputElement commandTarget = source.CommandTarget;
					if (commandTarget == null)
						commandTarget = source as IInputElement;

					if (commandTyped.CanExecute(parameter, commandTarget))
						commandTyped.Execute(parameter, commandTarget);
				}
				else
				{
					if (command.CanExecute(parameter))
						command.Execute(parameter);
				}
			}
		}

		/// <summary>
		/// Gets or sets an arbitrary object value that can be used to store custom information about this command.
		/// </summary>
		public object Tag
		{
			get { return this.tag; }
			set { this.tag = value; }
		}
	}

}
