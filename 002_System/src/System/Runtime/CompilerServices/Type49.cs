/*
 * Builds a FeedbackThread from JSON, accepting its seven members in any order. A byte mask holds
 * one bit per member, from 0x1 for index 0 to 0x40 for index 6. Each case throws if its bit is
 * already clear and clears it after storing, so a repeated name is rejected. String members may be
 * null, inline or a reference id, while the two int members reject null, ids and references
 * outright. The message list is read through the context's InternalDeserialize, and unmatched
 * names fall to a case that stores nothing.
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
	public static class Type49 {
		/// <summary>
		/// memberNames must hold the seven JSON names in the index order the cases use: created_at
		/// at 0, email at 1, messages at 3, name at 4 and token at 6. Indexes 2 and 5 fill Id and
		/// Status.
		/// </summary>
		public static object ReadFeedbackThreadFromJson(System.Runtime.Serialization.XmlReaderDelegator xmlReader, System.Runtime.Serialization.Json.XmlObjectSerializerReadContextComplexJson context, System.Xml.XmlDictionaryString emptyDictionaryString, System.Xml.XmlDictionaryString[] memberNames) {
			var feedbackThread = (global::Microsoft.HockeyApp.Model.FeedbackThread)(System.Runtime.Serialization.XmlFormatReaderGenerator.UnsafeGetUninitializedObject(typeof(global::Microsoft.HockeyApp.Model.FeedbackThread)));
			// As in Type45, the object is registered with the context before its members are read.
			context.AddNewObject(feedbackThread);
			context.IncrementItemCount(7);
			// Unread-member mask. All seven bits are set below, so it starts at 0x7F.
			byte expectedBits = 0;
			try {
				expectedBits |= 0x1;
				expectedBits |= 0x2;
				expectedBits |= 0x4;
				expectedBits |= 0x8;
				expectedBits |= 0x10;
				expectedBits |= 0x20;
				expectedBits |= 0x40;
				// Last matched member index, -1 until the first match. It is given to
				// GetJsonMemberIndex and reused as the index in a duplicate error.
				int memberIndex = -1;
				while (XmlObjectSerializerReadContext.MoveToNextElement(xmlReader)) {
					switch (context.GetJsonMemberIndex(xmlReader, memberNames, memberIndex, null)) {
					case 0:
						try {
							memberIndex = 0;
							if ((expectedBits & 1) != 1) { XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(feedbackThread, memberNames, memberIndex); }
							context.ReadAttributes(xmlReader);
							// A null result leaves CreatedAt null. An empty result means the text
							// follows inline and is registered after reading. Any other value is
							// an id for a string read earlier.
							string createdAtObjectId = context.ReadIfNullOrRef(xmlReader, typeof(string), true);
							string createdAt;
							if (createdAtObjectId == null) {
								createdAt = null;
							}
							else {
								if (createdAtObjectId.Length == 0) {
									createdAtObjectId = context.GetObjectId();
									createdAt = xmlReader.ReadElementContentAsString();
									context.AddNewObject(createdAt);
								}
								else {
									createdAt = (string)context.GetExistingObject(createdAtObjectId, typeof(string), "created_at", "");
								}
							}
							// CreatedAt is kept as a string; no date parsing takes place here.
							feedbackThread.CreatedAt = createdAt;
							expectedBits = (byte)(expectedBits & ~1);
						}
						finally {
						}
						break;
					case 1:
						try {
							memberIndex = 1;
							if ((expectedBits & 2) != 2) { XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(feedbackThread, memberNames, memberIndex); }
							context.ReadAttributes(xmlReader);
							string emailObjectId = context.ReadIfNullOrRef(xmlReader, typeof(string), true);
							string email;
							if (emailObjectId == null) {
								email = null;
							}
							else {
								if (emailObjectId.Length == 0) {
									emailObjectId = context.GetObjectId();
									email = xmlReader.ReadElementContentAsString();
									context.AddNewObject(email);
								}
								else {
									email = (string)context.GetExistingObject(emailObjectId, typeof(string), "email", "");
								}
							}
							// EMail is filled from index 1 through the same null, inline or
							// reference branches as created_at.
							feedbackThread.EMail = email;
							expectedBits = (byte)(expectedBits & ~2);
						}
						finally {
						}
						break;
					case 2:
						try {
							memberIndex = 2;
							if ((expectedBits & 4) != 4) { XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(feedbackThread, memberNames, memberIndex); }
							context.ReadAttributes(xmlReader);
							// Id is an int, so the only accepted form is an inline number. A JSON
							// null, an object id or a reference to another object each throws a
							// SerializationException.
							string idObjectId = context.ReadIfNullOrRef(xmlReader, typeof(int), true);
							int id;
							if (idObjectId == null) {
								throw new System.Runtime.Serialization.SerializationException("ValueType \'System.Int32\' cannot be null.");
							}
							else {
								if (idObjectId.Length == 0) {
									idObjectId = context.GetObjectId();
									// A non-empty id from GetObjectId means the element carried an
									// id, which a value type cannot have.
									if (idObjectId.Length != 0) {
										throw new System.Runtime.Serialization.SerializationException("ValueType \'System.Int32\' cannot have id.");
									}
									else {
										// Only on this path is the element text parsed as an Int32
										// and stored.
										id = xmlReader.ReadElementContentAsInt();
									}
								}
								else {
									throw new System.Runtime.Serialization.SerializationException("ValueType \'System.Int32\' cannot have ref to another object.");
								}
							}
							feedbackThread.Id = id;
							expectedBits = (byte)(expectedBits & ~4);
						}
						finally {
						}
						break;
					case 3:
						try {
							memberIndex = 3;
							// Example: if messages was read first, the mask went from 0x7F to
							// 0x77, so a second messages entry finds bit 8 clear and throws.
							if ((expectedBits & 8) != 8) { XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(feedbackThread, memberNames, memberIndex); }
							// The whole list is read by the context's InternalDeserialize and
							// stored in the messages field exactly as returned.
							global::System.Collections.Generic.List<global::Microsoft.HockeyApp.Model.FeedbackMessage> messages = (global::System.Collections.Generic.List<global::Microsoft.HockeyApp.Model.FeedbackMessage>)context.InternalDeserialize(xmlReader, -3, typeof(global::System.Collections.Generic.List<global::Microsoft.HockeyApp.Model.FeedbackMessage>).TypeHandle, "messages", ""); 
							feedbackThread.messages = messages;
							expectedBits = (byte)(expectedBits & ~8);
						}
						finally {
						}
						break;
					case 4:
						try {
							memberIndex = 4;
							if ((expectedBits & 16) != 16) { XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(feedbackThread, memberNames, memberIndex); }
							context.ReadAttributes(xmlReader);
							string nameObjectId = context.ReadIfNullOrRef(xmlReader, typeof(string), true);
							string name;
							if (nameObjectId == null) {
								name = null;
							}
							else {
								if (nameObjectId.Length == 0) {
									nameObjectId = context.GetObjectId();
									name = xmlReader.ReadElementContentAsString();
									context.AddNewObject(name);
								}
								else {
									name = (string)context.GetExistingObject(nameObjectId, typeof(string), "name", "");
								}
							}
							feedbackThread.Name = name;
							expectedBits = (byte)(expectedBits & ~16);
						}
						finally {
						}
						break;
					case 5:
						try {
							memberIndex = 5;
							if ((expectedBits & 32) != 32) { XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(feedbackThread, memberNames, memberIndex); }
							context.ReadAttributes(xmlReader);
							// Status here is an int, unlike the string status of
							// FeedbackResponseSingle, and it gets the same strict checks as Id.
							string statusObjectId = context.ReadIfNullOrRef(xmlReader, typeof(int), true);
							int status;
							if (statusObjectId == null) {
								throw new System.Runtime.Serialization.SerializationException("ValueType \'System.Int32\' cannot be null.");
							}
							else {
								if (statusObjectId.Length == 0) {
									statusObjectId = context.GetObjectId();
									if (statusObjectId.Length != 0) {
										throw new System.Runtime.Serialization.SerializationException("ValueType \'System.Int32\' cannot have id.");
									}
									else {
										status = xmlReader.ReadElementContentAsInt();
									}
								}
								else {
									throw new System.Runtime.Serialization.SerializationException("ValueType \'System.Int32\' cannot have ref to another object.");
								}
							}
							feedbackThread.Status = status;
							expectedBits = (byte)(expectedBits & ~32);
						}
						finally {
						}
						break;
					case 6:
						try {
							memberIndex = 6;
							if ((expectedBits & 64) != 64) { XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(feedbackThread, memberNames, memberIndex); }
							context.ReadAttributes(xmlReader);
							string tokenObjectId = context.ReadIfNullOrRef(xmlReader, typeof(string), true);
							string token;
							if (tokenObjectId == null) {
								token = null;
							}
							else {
								if (tokenObjectId.Length == 0) {
									tokenObjectId = context.GetObjectId();
									token = xmlReader.ReadElementContentAsString();
									context.AddNewObject(token);
								}
								else {
									token = (string)context.GetExistingObject(tokenObjectId, typeof(string), "token", "");
								}
							}
							// The JSON name "token" fills Token here, while in the response type
							// the same name fills FeedbackToken.
							feedbackThread.Token = token;
							expectedBits = (byte)(expectedBits & ~64);
						}
						finally {
						}
						break;
					// Unmatched names land here and change neither the object nor the mask.
					default:
						try {
						}
						finally {
						}
						break;
					}
				}
				if ((expectedBits & 0) != 0) {
					try {
						byte[] requiredMembers = new byte[] { 0, };
						byte[] unreadMembers = new byte[] { expectedBits, };
						XmlObjectSerializerReadContextComplexJson.ThrowMissingRequiredMembers(feedbackThread, memberNames, unreadMembers, requiredMembers);
					}
					finally {
					}
				}
				// A member missing from the input is never assigned before return.
				return feedbackThread;
			}
			finally {
			}
		}
	}
}
