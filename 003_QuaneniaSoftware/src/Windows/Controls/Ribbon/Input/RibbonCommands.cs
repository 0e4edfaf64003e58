namespace QuaneniaSoftware.Windows.Controls.Ribbon.Input
{
	/// <summary>
	/// Exposes standard commands that are available for <see cref="RibbonControl"/> instances.
	/// </summary>
	public static class RibbonCommands
	{
		private static RibbonCommand addToQuickAccessToolBar;
		private static RibbonCommand applyFilter;
		private static RibbonCommand closeWindow;
		private static RibbonCommand customizeQuickAccessToolBar;
        private static RibbonCommand maximizeWindow;
        private static RibbonCommand minimizeWindow;
		private static RibbonCommand removeFromQuickAccessToolBar;
        private static RibbonCommand restoreWindow;
		private static RibbonCommand toggleMinimization;
        private static RibbonCommand togglePin;
        private static RibbonCommand toggleQuickAccessToolBarLocation;

		/// <summary>
        /// Gets a <see cref="RibbonCommand"/> that represents the add to quick access toolbar operation.
		/// </summary>
		/// <returns>A <see cref="RibbonCommand"/>.</returns>
		public static RibbonCommand AddToQuickAccessToolBar
		{
			get
			{
				const string name = "AddToQuickAccessToolBar";
				if (RibbonCommands.addToQuickAccessToolBar == null)
					RibbonCommands.addToQuickAccessToolBar = new RibbonCommand(name, typeof(Ribbon));

				return RibbonCommands.addToQuickAccessToolBar;
			}
		}
		
		/// <summary>
        /// Gets a <see cref="RibbonCommand"/> that represents the apply filter operation.
		/// </summary>
		/// <returns>A <see cref="RibbonCommand"/>.</returns>
		public static RibbonCommand ApplyFilter
		{
			get
			{
				const string name = "ApplyFilter";
				if (RibbonCommands.applyFilter == null)
					RibbonCommands.applyFilter = new RibbonCommand(name, typeof(Ribbon));
                return RibbonCommands.applyFilter;
			}
		}

		/// <summary>
		/// Gets a <see cref="RibbonCommand"/> that represents the close window operation.
		/// </summary>
		/// <returns>A <see cref="RibbonCommand"/>.</returns>
		public static RibbonCommand CloseWindow
		{
			get
			{
				const string name = "CloseWindow";
				if (RibbonCommands.closeWindow == null)
					RibbonCommands.closeWindow = new RibbonCommand(name, typeof(Ribbon));

				return RibbonCommands.closeWindow;
			}
		}

		/// <summary>
		/// Gets a <see cref="RibbonCommand"/> that represents the customize quick access toolbar operation.
		/// </summary>
		/// <returns>A <see cref="RibbonCommand"/>.</returns>
		public static RibbonCommand CustomizeQuickAccessToolBar
		{
			get
			{
				const string name = "CustomizeQuickAccessToolBar";
				if (RibbonCommands.customizeQuickAccessToolBar == null)
					RibbonCommands.customizeQuickAccessToolBar = new RibbonCommand(name, typeof(Ribbon));

				return RibbonCommands.customizeQuickAccessToolBar;
			}
		}

		/// <summary>
		/// Gets a <see cref="RibbonCommand"/> that represents the maximize window operation.
		/// </summary>
		/// <returns>A <see cref="RibbonCommand"/>.</returns>
		public static RibbonCommand MaximizeWindow
		{
			get
			{
				const string name = "MaximizeWindow";
				if (RibbonCommands.maximizeWindow == null)
					RibbonCommands.maximizeWindow = new RibbonCommand(name, typeof(Ribbon));

				return RibbonCommands.maximizeWindow;
			}
		}

        /// <summary>
        /// Gets a <see cref="RibbonCommand"/> that represents the minimize window operation.
        /// </summary>
        /// <returns>A <see cref="RibbonCommand"/>.</returns>
        public static RibbonCommand MinimizeWindow
        {
            get
            {
                const string name = "MinimizeWindow";
                if (RibbonCommands.minimizeWindow == null)
                    RibbonCommands.minimizeWindow = new RibbonCommand(name, typeof(Ribbon));

                return RibbonCommands.minimizeWindow;
            }
        }

		/// <summary>
		/// Gets a <see cref="RibbonCommand"/> that represents the remove from quick access toolbar operation.
		/// </summary>
		/// <returns>A <see cref="RibbonCommand"/>.</returns>
		public static RibbonCommand RemoveFromQuickAccessToolBar
		{
			get
			{
				const string name = "RemoveFromQuickAccessToolBar";
				if (RibbonCommands.removeFromQuickAccessToolBar == null)
					RibbonCommands.removeFromQuickAccessToolBar = new RibbonCommand(name, typeof(Ribbon));

				return RibbonCommands.removeFromQuickAccessToolBar;
			}
		}

		/// <summary>
		/// Gets a <see cref="RibbonCommand"/> that represents the restore window operation.
		/// </summary>
		/// <returns>A <see cref="RibbonCommand"/>.</returns>
		public static RibbonCommand RestoreWindow
		{
			get
			{
				const string name = "RestoreWindow";
				if (RibbonCommands.restoreWindow == null)
					RibbonCommands.restoreWindow = new RibbonCommand(name, typeof(Ribbon));

				return RibbonCommands.restoreWindow;
			}
		}

        /// <summary>
        /// Gets a <see cref="RibbonCommand"/> that represents the toggle minimization operation.
        /// </summary>
        /// <returns>A <see cref="RibbonCommand"/>.</returns>
        public static RibbonCommand ToggleMinimization
        {
            get
            {
                const string name = "ToggleMinimization";
                if (RibbonCommands.toggleMinimization == null)
                    RibbonCommands.toggleMinimization = new RibbonCommand(name, typeof(Ribbon));

                return RibbonCommands.toggleMinimization;
            }
        }
        
        /// <summary>
        /// Gets a <see cref="RibbonCommand"/> that represents the toggle pin operation.
        /// </summary>
        /// <returns>A <see cref="RibbonCommand"/>.</returns>
        public static RibbonCommand TogglePin
        {
            get
            {
				const string name = "TogglePin";
				if (RibbonCommands.togglePin == null)
                    RibbonCommands.togglePin = new RibbonCommand(name, typeof(Ribbon));
                return RibbonCommands.togglePin;
            }
        }
        
		/// <summary>
		/// Gets a <see cref="RibbonCommand"/> that represents the toggle quick access toolbar location operation.
		/// </summary>
		/// <returns>A <see cref="RibbonCommand"/>.</returns>
		public static RibbonCommand ToggleQuickAccessToolBarLocation
		{
			get
			{
				const string name = "ToggleQuickAccessToolBarLocation";
				if (RibbonCommands.toggleQuickAccessToolBarLocation == null)
					RibbonCommands.toggleQuickAccessToolBarLocation = new RibbonCommand(name, typeof(Ribbon));

				return RibbonCommands.toggleQuickAccessToolBarLocation;
			}
		}

	}

}
