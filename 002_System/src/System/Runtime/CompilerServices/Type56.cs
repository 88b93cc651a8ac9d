/*
 * Fills an existing List<FeedbackMessage>, taken from the context's GetCollectionMember, instead
 * of creating a new one, appending each item of the JSON array. If the first element is not an
 * item, nothing is read and a null collection goes unreported. Otherwise a null collection throws.
 * The loop then works as in Type54, counting, deserializing and adding each item, skipping other
 * elements and stopping at the end element, before the end of the array is checked.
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
	public static class Type56 {
		public static void ReadArrayOfFeedbackMessageFromJsonIsGetOnly(System.Runtime.Serialization.XmlReaderDelegator xmlReader, System.Runtime.Serialization.Json.XmlObjectSerializerReadContextComplexJson context, System.Xml.XmlDictionaryString emptyDictionaryString, System.Xml.XmlDictionaryString itemName, System.Runtime.Serialization.CollectionDataContract collectionContract) {
			System.Int32 memberIndex = default;
			// The target is the list the context already holds for this member. Its current
			// entries are kept, and new items are appended after them.
			global::System.Collections.Generic.List<global::Microsoft.HockeyApp.Model.FeedbackMessage> feedbackMessages = (global::System.Collections.Generic.List<global::Microsoft.HockeyApp.Model.FeedbackMessage>)(context.GetCollectionMember());
			// The null check sits inside this test, so an array with no leading item element never
			// reaches it.
			if (xmlReader.IsStartElement(itemName, emptyDictionaryString)) {
				if (feedbackMessages == null) {
					XmlObjectSerializerReadContext.ThrowNullValueReturnedForGetOnlyCollectionException(typeof(System.Collections.Generic.List<Microsoft.HockeyApp.Model.FeedbackMessage>));
				}
				else {
					try {
						// As in Type54, a skipped element decrements the counter, so only matched
						// items count toward the int.MaxValue bound.
						for (int i = 0; i < Int32.MaxValue; i++) {
							if (xmlReader.IsStartElement(itemName, emptyDictionaryString)) {
								context.IncrementItemCount(1);
								global::Microsoft.HockeyApp.Model.FeedbackMessage feedbackMessage = (global::Microsoft.HockeyApp.Model.FeedbackMessage)context.InternalDeserialize(xmlReader, -3, typeof(global::Microsoft.HockeyApp.Model.FeedbackMessage).TypeHandle, "item", ""); 
								feedbackMessages.Add(feedbackMessage);
							}
							else {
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
										throw XmlObjectSerializerReadContext.CreateUnexpectedStateException(System.Xml.XmlNodeType.Element, xmlReader);
									}
								}
							}
						}
					}
					finally {
					}
				}
				// Reached only on the path that began on an item element. memberIndex is passed here
				// still at its default of zero.
				context.CheckEndOfArray(xmlReader, memberIndex, itemName, emptyDictionaryString);
			}
		}
	}
}
