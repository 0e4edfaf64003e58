namespace QuaneniaSoftware.Windows.Controls.Navigation.Serialization
{
    /// <summary>
    /// Handles serializing and deserializing between a <see cref="NavigationBar"/> and
    /// a serializable layout object.
    /// </summary>
    public class NavigationBarLayoutSerializer : QuaneniaSoftware.Windows.Serialization.XmlSerializerBase<NavigationBar, XmlNavigationBarLayout>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NavigationBarLayoutSerializer"/> class.
        /// </summary>
        public NavigationBarLayoutSerializer() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NavigationBarLayoutSerializer"/> class.
        /// </summary>
        public NavigationBarLayoutSerializer(XmlNavigationBarLayout layout) : base(layout)
        {
        }

        /// <summary>
        /// Applies the root node state to the specified <see cref="NavigationBar"/>.
        /// </summary>
        /// <param name="layout">The <see cref="NavigationBar"/> that will receive the root node state.</param>
        /// <param name="rootNode">The root node state that will be applied.</param>
        private void ApplyLayout(NavigationBar layout, XmlNavigationBarLayout rootNode)
        {
            if ((layout.Items.Count != rootNode.Items.Count))
                throw new System.Runtime.Serialization.SerializationException(global::Module.DecodeString("", 15));

            int selectedIndex = -1;
            System.Collections.Generic.List<NavigationPane> panes = new System.Collections.Generic.List<NavigationPane>();
            foreach (XmlNavigationPane state in rootNode.Items)
            {
                NavigationPane pane = ApplyPaneState(layout, state);
                if ((pane != null))
                {
                    if ((pane.Name == rootNode.SelectedPaneName))
                        selectedIndex = panes.Count;
                    panes.Add(pane);
                }
            }
            if ((selectedIndex != -1))
                panes[selectedIndex].IsExpanded = true;
            if ((layout.ItemsSource == null))
            {
                layout.Items.Clear();
            }
            layout.ItemsSource = panes;
            layout.MaxLargePaneCount = rootNode.MaxLargePaneCount;
            if ((selectedIndex != -1))
            {
                layout.SelectedIndex = selectedIndex;
            }
            if ((base.ObjectDeserializedHandler != null))
                base.ObjectDeserializedHandler(this, new QuaneniaSoftware.Windows.Serialization.ItemSerializationEventArgs(layout, rootNode));
        }

        /// <summary>
        /// Creates an appropriate <see cref="NavigationPane"/> within the specified layout that has the properties
        /// defined in the serializable state.
        /// </summary>
        /// <param name="layout">The <see cref="NavigationBar"/> with which the serializable state is being applied.</param>
        /// <param name="state">The serializable state of a <see cref="NavigationPane"/>.</param>
        /// <returns>A <see cref="NavigationPane"/> constructed by applying the state.</returns>
        private NavigationPane ApplyPaneState(NavigationBar layout, XmlNavigationPane state)
        {
            NavigationPane pane = null;
            int index = 0;
            for (;(index < layout.Items.Count); index++)
            {
                pane = layout.ItemContainerGenerator.ContainerFromIndex(index) as NavigationPane;
                if ((pane != null))
                {
                    if ((pane.Name == state.Name))
                        break;
                }
                pane = null;
            }
            if ((pane == null))
            {
                System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
                string format = global::Module.DecodeString("", 19);
                object[] args = new object[]{state.Name};
                throw new System.Runtime.Serialization.SerializationException(string.Format(culture, format, args));
            }
            pane.Visibility = state.Visibility;
            if ((base.ObjectDeserializedHandler != null))
                base.ObjectDeserializedHandler(this, new QuaneniaSoftware.Windows.Serialization.ItemSerializationEventArgs(pane, state));
            return pane;
        }

        /// <summary>
        /// Creates a serializable layout object from the current visual state of the specified
        /// <see cref="NavigationBar"/>.
        /// </summary>
        /// <param name="layout">The <see cref="NavigationBar"/> from which to create a serializable layout object.</param>
        /// <returns>A serializable layout object.</returns>
        private XmlNavigationBarLayout CreateLayout(NavigationBar layout)
        {
            if ((layout == null))
                throw new System.ArgumentNullException(global::Module.DecodeString("", 18));

            XmlNavigationBarLayout rootNode = new XmlNavigationBarLayout();
            rootNode.MaxLargePaneCount = layout.MaxLargePaneCount;
            NavigationPane selectedPane = layout.SelectedPane;
            if ((selectedPane != null))
            {
                if ((!string.IsNullOrEmpty(selectedPane.Name)))
                    rootNode.SelectedPaneName = selectedPane.Name;
                else
                    throw new System.Runtime.Serialization.SerializationException(global::Module.DecodeString("", 18));
            }
            for (int index = 0;((index < layout.Items.Count)); index++)
            {
                NavigationPane pane = layout.ItemContainerGenerator.ContainerFromIndex(index) as NavigationPane;
                if ((pane == null))
                    continue;

                rootNode.Items.Add(CreatePaneState(pane));
            }
            if ((base.ObjectSerializedHandler != null))
                base.ObjectSerializedHandler(this, new QuaneniaSoftware.Windows.Serialization.ItemSerializationEventArgs(layout, rootNode));
            return rootNode;
        }

        /// <summary>
        /// Creates a serializable state for the specified <see cref="NavigationPane"/>.
        /// </summary>
        /// <param name="pane">A <see cref="NavigationPane"/> from which a serializable state will be created.</param>
        /// <returns>A serializable state for the specified <see cref="NavigationPane"/>.</returns>
        private XmlNavigationPane CreatePaneState(NavigationPane pane)
        {
            if ((pane != null))
            {
                if ((!string.IsNullOrEmpty(pane.Name)))
                {
                    XmlNavigationPane state = new XmlNavigationPane();
                    state.Name = pane.Name;
                    state.Visibility = pane.Visibility;
                    if ((base.ObjectSerializedHandler != null))
                        base.ObjectSerializedHandler(this, new QuaneniaSoftware.Windows.Serialization.ItemSerializationEventArgs(pane, state));
                    return state;
                }
                else
                {
                    throw new System.Runtime.Serialization.SerializationException(global::Module.DecodeString("", 6));
                }
            }
            else
            {
                throw new System.ArgumentNullException(global::Module.DecodeString("", 6));
            }
        }

        /// <summary>
        /// Applies the serialized state of the current XML layout object to the specified object.
        /// </summary>
        /// <param name="obj">An object to which to apply the serialized state.</param>
        public override void ApplyTo(NavigationBar obj)
        {
            if ((base.RootNode == null))
                return;
            ApplyLayout(obj, base.RootNode);
        }

        /// <summary>
        /// Creates a root node for the current XML layout object using the state of the specified object.
        /// </summary>
        /// <param name="obj">An object with a state to which to apply.</param>
        /// <returns>A root node.</returns>
        public override XmlNavigationBarLayout CreateRootNodeFor(NavigationBar obj)
        {
            return CreateLayout(obj);
        }

        /// <summary>
        /// Gets the <see cref="System.Xml.Serialization.XmlSerializer"/> to use.
        /// </summary>
        /// <returns>The <see cref="System.Xml.Serialization.XmlSerializer"/> to use.</returns>
        protected override System.Xml.Serialization.XmlSerializer GetXmlSerializer()
        {
            return new System.Xml.Serialization.XmlSerializer(typeof(XmlNavigationBarLayout), new System.Type[]{typeof
            (XmlNavigationPane)});
        }
    }
}
