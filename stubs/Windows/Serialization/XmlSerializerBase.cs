// Stand-in for the shared base library (not in the commit): saves an object's layout to XML and loads it back.
using System;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;

namespace QuaneniaSoftware.Windows.Serialization {
	/// <summary>
	/// Represents the base class for a serializer that stores the layout of an object as an XML object tree.
	/// </summary>
	/// <typeparam name="TObject">The type of the object whose layout is stored.</typeparam>
	/// <typeparam name="TRootNode">The type of the root XML object.</typeparam>
	public abstract class XmlSerializerBase<TObject, TRootNode> where TRootNode : XmlObjectBase {

		/// <summary>
		/// Initializes a new instance of the serializer.
		/// </summary>
		protected XmlSerializerBase() {
		}

		/// <summary>
		/// Initializes a new instance of the serializer with a root node.
		/// </summary>
		/// <param name="rootNode">The root XML object.</param>
		protected XmlSerializerBase(TRootNode rootNode) {
			this.RootNode = rootNode;
		}

		/// <summary>
		/// Gets or sets the root XML object.
		/// </summary>
		public TRootNode RootNode { get; set; }

		/// <summary>
		/// Gets or sets the callback invoked after each object has been serialized to its XML object.
		/// </summary>
		public EventHandler<ItemSerializationEventArgs> ObjectSerializedHandler { get; set; }

		/// <summary>
		/// Gets or sets the callback invoked after each object has been restored from its XML object.
		/// </summary>
		public EventHandler<ItemSerializationEventArgs> ObjectDeserializedHandler { get; set; }

		/// <summary>
		/// Applies the <see cref="RootNode"/> to an object.
		/// </summary>
		/// <param name="obj">The object to update.</param>
		public abstract void ApplyTo(TObject obj);

		/// <summary>
		/// Creates the root XML object for an object.
		/// </summary>
		/// <param name="obj">The object whose layout is stored.</param>
		/// <returns>The root XML object.</returns>
		public abstract TRootNode CreateRootNodeFor(TObject obj);

		/// <summary>
		/// Returns the <see cref="XmlSerializer"/> used to write and read the <see cref="RootNode"/>.
		/// </summary>
		/// <returns>The <see cref="XmlSerializer"/>.</returns>
		protected virtual XmlSerializer GetXmlSerializer() {
			return new XmlSerializer(typeof(TRootNode));
		}

		/// <summary>
		/// Stores the layout of an object as XML text.
		/// </summary>
		/// <param name="obj">The object whose layout is stored.</param>
		/// <returns>The XML text.</returns>
		public string SaveToString(TObject obj) {
			this.RootNode = this.CreateRootNodeFor(obj);
			using (StringWriter writer = new StringWriter(CultureInfo.InvariantCulture)) {
				this.GetXmlSerializer().Serialize(writer, this.RootNode);
				return writer.ToString();
			}
		}

		/// <summary>
		/// Loads a layout from XML text and applies it to an object.
		/// </summary>
		/// <param name="text">The XML text.</param>
		/// <param name="obj">The object to update.</param>
		public void LoadFromString(string text, TObject obj) {
			if (text == null)
				throw new ArgumentNullException(nameof(text));
			using (StringReader reader = new StringReader(text))
				this.RootNode = (TRootNode)this.GetXmlSerializer().Deserialize(reader);
			this.ApplyTo(obj);
		}
	}
}
