/*
 * Keeps the current size of one docking element plus a size for each of its display modes:
 * auto-hide, docked, document and undocked. Each size has a typed property marked XmlIgnore that
 * code reads and writes, and a string twin that XmlSerializer writes as an attribute with the same
 * name. The string twins convert through the base class helpers SizeToString and StringToSize.
 * Reading or writing either member of a pair therefore touches the same backing field.
 */
using System.ComponentModel;
using System.Windows;
using System.Xml.Serialization;

namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization
{
    /// <summary>
    /// Represents the serializable state of a sized <see cref="DockingObject"/>
    /// </summary>
    public class XmlSizedDockingObject : XmlDockingObject
    {
        /// <summary>
        /// Backing fields shared by each typed property and its string twin; when an attribute is
        /// missing on load, its field keeps the default Size value.
        /// </summary>
        private Size autoHideSize;
        private Size dockedSize;
        private Size documentSize;
        private Size size;
        private Size undockedSize;

        /// <summary>
        /// Gets or sets the size of the auto-hide element.
        /// </summary>
        /// <value>The size of the auto-hide element.</value>
        [XmlIgnore]
        public Size AutoHideSize
        {
            get { return autoHideSize; }
            set { autoHideSize = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="AutoHideSize"/> as a serializable string value.
        /// </summary>
        /// <value>The <see cref="AutoHideSize"/> as a serializable string value.</value>
        /// <remarks>This property is used by the serializer; it is not designed to be used by your code.</remarks>
        [XmlAttribute("AutoHideSize")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string AutoHideSizeSerializable
        {
            // Saving goes through SizeToString; if that returns null, XmlSerializer leaves the
            // attribute out and does not call this setter on load.
            get { return SizeToString(AutoHideSize); }
            // StringToSize returns a nullable Size, and taking .Value throws
            // InvalidOperationException when it holds no value, so attribute text that yields no
            // size makes the whole deserialization fail instead of leaving a default.
            set { AutoHideSize = StringToSize(value).Value; }
        }

        /// <summary>
        /// Gets or sets the size of the docked element.
        /// </summary>
        /// <value>The size of the docked element.</value>
        [XmlIgnore]
        public Size DockedSize
        {
            get { return dockedSize; }
            set { dockedSize = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="DockedSize"/> as a serializable string value.
        /// </summary>
        /// <value>The <see cref="DockedSize"/> as a serializable string value.</value>
        /// <remarks>This property is used by the serializer; it is not designed to be used by your code.</remarks>
        [XmlAttribute("DockedSize")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string DockedSizeSerializable
        {
            get { return SizeToString(DockedSize); }
            // Same conversion as AutoHideSizeSerializable: the text must yield a size, or .Value
            // throws during deserialization.
            set { DockedSize = StringToSize(value).Value; }
        }

        /// <summary>
        /// Gets or sets the size of the document element.
        /// </summary>
        /// <value>The size of the document element.</value>
        [XmlIgnore]
        public Size DocumentSize
        {
            get { return documentSize; }
            set { documentSize = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="DocumentSize"/> as a serializable string value.
        /// </summary>
        /// <value>The <see cref="DocumentSize"/> as a serializable string value.</value>
        /// <remarks>This property is used by the serializer; it is not designed to be used by your code.</remarks>
        [XmlAttribute("DocumentSize")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string DocumentSizeSerializable
        {
            get { return SizeToString(DocumentSize); }
            // Same rule again: DocumentSize text that yields no size throws through .Value and
            // aborts the load.
            set { DocumentSize = StringToSize(value).Value; }
        }

        /// <summary>
        /// Gets or sets the size of the element.
        /// </summary>
        /// <value>The size of the element.</value>
        [XmlIgnore]
        public Size Size
        {
            get { return size; }
            set { size = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="Size"/> as a serializable string value.
        /// </summary>
        /// <value>The <see cref="Size"/> as a serializable string value.</value>
        /// <remarks>This property is used by the serializer; it is not designed to be used by your code.</remarks>
        [XmlAttribute("Size")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string SizeSerializable
        {
            get { return SizeToString(Size); }
            // Writes the attribute named Size; because XmlIgnore keeps the typed Size property out
            // of the XML, the two members never produce clashing attributes.
            set { Size = StringToSize(value).Value; }
        }

        /// <summary>
        /// Gets or sets the size of the undocked element.
        /// </summary>
        /// <value>The size of the undocked element.</value>
        [XmlIgnore]
        public Size UndockedSize
        {
            get { return undockedSize; }
            set { undockedSize = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="UndockedSize"/> as a serializable string value.
        /// </summary>
        /// <value>The <see cref="UndockedSize"/> as a serializable string value.</value>
        /// <remarks>This property is used by the serializer; it is not designed to be used by your code.</remarks>
        [XmlAttribute("UndockedSize")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string UndockedSizeSerializable
        {
            get { return SizeToString(UndockedSize); }
            // Last of the five pairs; a size added to this class is saved only if it gets the same
            // XmlIgnore property plus a string twin.
            set { UndockedSize = StringToSize(value).Value; }
        }
    }
}
