// Stand-in for the shared base library (not in the commit): data for the per-object serialization callbacks.
using System;

namespace QuaneniaSoftware.Windows.Serialization {
	/// <summary>
	/// Provides data for the callbacks raised when an object is serialized to or deserialized from its XML object.
	/// </summary>
	public class ItemSerializationEventArgs : EventArgs {

		/// <summary>
		/// Initializes a new instance of the <see cref="ItemSerializationEventArgs"/> class.
		/// </summary>
		/// <param name="item">The object being serialized or deserialized.</param>
		/// <param name="xmlObject">The XML object that stands for <paramref name="item"/>.</param>
		public ItemSerializationEventArgs(object item, XmlObjectBase xmlObject) {
			this.Item = item;
			this.XmlObject = xmlObject;
		}

		/// <summary>
		/// Gets the object being serialized or deserialized.
		/// </summary>
		public object Item { get; private set; }

		/// <summary>
		/// Gets the XML object that stands for <see cref="Item"/>; extra data can be kept on it.
		/// </summary>
		public XmlObjectBase XmlObject { get; private set; }
	}
}
