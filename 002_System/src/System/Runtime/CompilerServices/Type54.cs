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
			var local_0 = (global::System.Collections.Generic.List<global::Microsoft.HockeyApp.Model.FeedbackMessage>)(new global::System.Collections.Generic.List<global::Microsoft.HockeyApp.Model.FeedbackMessage>());
			// The list is registered with the context before its items are read.
			context.AddNewObject(local_0);
			var local_1 = context.GetObjectId();
			try {
				{
					// The int.MaxValue bound caps matched items. A skipped element decrements the
					// counter, so it does not use up a slot.
					for (int local_2 = 0; (local_2 < 0x7fffffff); local_2 = (local_2 + 1)) {
						if (xmlReader.IsStartElement(itemName, emptyDictionaryString)) {
							((System.Runtime.Serialization.XmlObjectSerializerContext)context).IncrementItemCount(1);
							try {
								global::Microsoft.HockeyApp.Model.FeedbackMessage local_3 = (global::Microsoft.HockeyApp.Model.FeedbackMessage)context.InternalDeserialize(xmlReader, -3, typeof(global::Microsoft.HockeyApp.Model.FeedbackMessage).TypeHandle, "item", ""); 
								// Whatever InternalDeserialize returns is added as is, so a null
								// result becomes a null entry.
								local_0.Add((global::Microsoft.HockeyApp.Model.FeedbackMessage)local_3);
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
										local_2--;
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
				return local_0;
			}
			finally {
			}
		}
	}
}
