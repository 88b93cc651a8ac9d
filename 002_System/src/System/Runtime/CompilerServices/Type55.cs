/*
 * Writes a List<FeedbackMessage> as a JSON array. It counts the list against the context's
 * collection limit, marks the element with type="array", and writes each entry in list order
 * inside an element named by the context's CollectionItemName. Non-null entries go to the context
 * for serialization, and null entries are written as JSON null.
 */
#pragma warning disable 618
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 649
#pragma warning disable 1591

namespace System.Runtime.CompilerServices {
	using System;
	using System.Runtime;
	using System.Collections;
	using System.Security;
	using System.Security.Permissions;
	using System.Reflection.Emit;
	using System.Runtime.Serialization;
	using System.Runtime.Serialization.Json;
	using System.Runtime.Versioning;
	using System.Runtime.CompilerServices;
	using System.Collections.Generic;
	using System.Xml;

	[__BlockReflection]
	public static class Type55 {
		public static void WriteArrayOfFeedbackMessageToJson(System.Runtime.Serialization.XmlWriterDelegator xmlWriter, object obj, System.Runtime.Serialization.Json.XmlObjectSerializerWriteContextComplexJson context, System.Runtime.Serialization.CollectionDataContract collectionContract) {
			var feedbackMessages = (global::System.Collections.Generic.List<global::Microsoft.HockeyApp.Model.FeedbackMessage>)(obj);
			// The item element name comes from the context, not from collectionContract.
			global::System.Xml.XmlDictionaryString itemName = context.CollectionItemName;
			try {
				context.IncrementCollectionCountGeneric<global::Microsoft.HockeyApp.Model.FeedbackMessage>(xmlWriter, feedbackMessages);
				using (global::System.Collections.Generic.List<global::Microsoft.HockeyApp.Model.FeedbackMessage>.Enumerator enumerator = feedbackMessages.GetEnumerator()) {
					try {
						// In the JSON-to-XML mapping, the type="array" attribute marks the element
						// as a JSON array rather than an object.
						xmlWriter.WriteAttributeString(null, "type", "", "array");
						// An empty list writes only the attribute, giving an empty array.
						while (enumerator.MoveNext()) {
							global::Microsoft.HockeyApp.Model.FeedbackMessage feedbackMessage = enumerator.Current;
							// Each item element is closed in finally, so it is closed even when
							// writing the entry throws.
							xmlWriter.WriteStartElement(itemName, null);
							try {
								if (feedbackMessage == null) {
									context.WriteNull(xmlWriter, typeof(global::Microsoft.HockeyApp.Model.FeedbackMessage), true);
								}
								else {
									// The flag is true only when the entry's runtime type is
									// exactly FeedbackMessage.
									context.InternalSerializeReference(xmlWriter, feedbackMessage, feedbackMessage.GetType().TypeHandle.Equals(typeof(global::Microsoft.HockeyApp.Model.FeedbackMessage).TypeHandle), false, -3, typeof(global::Microsoft.HockeyApp.Model.FeedbackMessage).TypeHandle);
								}
							}
							finally {
								xmlWriter.WriteEndElement();
							}
						}
					}
					finally {
					}
				}
			}
			finally {
			}
		}
	}
}
