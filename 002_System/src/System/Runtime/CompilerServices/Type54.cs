/*
 * Reads a JSON array into a new List<FeedbackMessage>, one item element at a time, and returns it.
 * Each matching item is counted against the context's item limit, deserialized by the context and
 * appended in input order. Other elements are skipped, and the loop stops at the array's end
 * element.
 */
#pragma warning disable 618
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 649
#pragma warning disable 1591

namespace System.Runtime.CompilerServices {
	using System.Runtime;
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
	public static class Type54 {
		public static object ReadArrayOfFeedbackMessageFromJson(System.Runtime.Serialization.XmlReaderDelegator xmlReader, System.Runtime.Serialization.Json.XmlObjectSerializerReadContextComplexJson context, System.Xml.XmlDictionaryString emptyDictionaryString, System.Xml.XmlDictionaryString itemName, System.Runtime.Serialization.CollectionDataContract collectionContract) {
			var feedbackMessages = new global::System.Collections.Generic.List<global::Microsoft.HockeyApp.Model.FeedbackMessage>();
			// The list is registered with the context before its items are read.
			context.AddNewObject(feedbackMessages);
			var objectId = context.GetObjectId();
			try {
				{
					// The int.MaxValue bound caps matched items. A skipped element decrements the
					// counter, so it does not use up a slot.
					for (int i = 0; i < Int32.MaxValue; i++) {
						if (xmlReader.IsStartElement(itemName, emptyDictionaryString)) {
							context.IncrementItemCount(1);
							try {
								global::Microsoft.HockeyApp.Model.FeedbackMessage feedbackMessage = (global::Microsoft.HockeyApp.Model.FeedbackMessage)context.InternalDeserialize(xmlReader, -3, typeof(global::Microsoft.HockeyApp.Model.FeedbackMessage).TypeHandle, "item", ""); 
								// Whatever InternalDeserialize returns is added as is, so a null
								// result becomes a null entry.
								feedbackMessages.Add(feedbackMessage);
							}
							finally {
							}
						}
						else {
							// Example: for [m1, m2] two items are added, then the end element
							// stops the loop and a two-item list is returned.
							if ((xmlReader.NodeType == System.Xml.XmlNodeType.EndElement)) {
								break;
							}
							else {
								if (xmlReader.IsStartElement()) {
									try {
										context.SkipUnknownElement(xmlReader);
										i--;
									}
									finally {
									}
								}
								else {
									// A node that is neither an item, another element nor an end
									// element throws.
									throw XmlObjectSerializerReadContext.CreateUnexpectedStateException(System.Xml.XmlNodeType.Element, xmlReader);
								}
							}
						}
					}
				}
				return feedbackMessages;
			}
			finally {
			}
		}
	}
}
