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
			var local_0 = (global::Microsoft.HockeyApp.Model.FeedbackThread)(System.Runtime.Serialization.XmlFormatReaderGenerator.UnsafeGetUninitializedObject(typeof(global::Microsoft.HockeyApp.Model.FeedbackThread)));
			// As in Type45, the object is registered with the context before its members are read.
			context.AddNewObject(local_0);
			((System.Runtime.Serialization.XmlObjectSerializerContext)context).IncrementItemCount(7);
			// Unread-member mask. All seven bits are set below, so it starts at 0x7F.
			var local_2 = (byte)(0x0);
			try {
				local_2 |= (byte)(0x1);
				local_2 |= (byte)(0x2);
				local_2 |= (byte)(0x4);
				local_2 |= (byte)(0x8);
				local_2 |= (byte)(0x10);
				local_2 |= (byte)(0x20);
				local_2 |= (byte)(0x40);
				// Last matched member index, -1 until the first match. It is given to
				// GetJsonMemberIndex and reused as the index in a duplicate error.
				int local_1 = (int)(-0x1);
				while (XmlObjectSerializerReadContext.MoveToNextElement(xmlReader)) {
					var local_3 = context.GetJsonMemberIndex(xmlReader, memberNames, local_1, null);
					switch (local_3) {
					case 0:
						try {
							local_1 = 0;
							if (!(((local_2 & 1) == 1))) { XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_0, memberNames, local_1); }
							context.ReadAttributes(xmlReader);
							// A null result leaves CreatedAt null. An empty result means the text
							// follows inline and is registered after reading. Any other value is
							// an id for a string read earlier.
							string local_6 = context.ReadIfNullOrRef(xmlReader, typeof(string), true);
							string local_5;
							if (local_6 == null) {
								local_5 = null;
							}
							else {
								if (local_6.Length == 0) {
									local_6 = context.GetObjectId();
									local_5 = xmlReader.ReadElementContentAsString();
									context.AddNewObject(local_5);
								}
								else {
									local_5 = (string)(context.GetExistingObject(local_6, typeof(string), "created_at", ""));
								}
							}
							// CreatedAt is kept as a string; no date parsing takes place here.
							local_0.CreatedAt = (string)local_5;
							local_2 = (byte)(local_2 & ~(1));
						}
						finally {
						}
						break;
					case 1:
						try {
							local_1 = 1;
							if (!(((local_2 & 2) == 2))) { XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_0, memberNames, local_1); }
							context.ReadAttributes(xmlReader);
							string local_8 = context.ReadIfNullOrRef(xmlReader, typeof(string), true);
							string local_7;
							if (local_8 == null) {
								local_7 = null;
							}
							else {
								if (local_8.Length == 0) {
									local_8 = context.GetObjectId();
									local_7 = xmlReader.ReadElementContentAsString();
									context.AddNewObject(local_7);
								}
								else {
									local_7 = (string)(context.GetExistingObject(local_8, typeof(string), "email", ""));
								}
							}
							// EMail is filled from index 1 through the same null, inline or
							// reference branches as created_at.
							local_0.EMail = (string)local_7;
							local_2 = (byte)(local_2 & ~(2));
						}
						finally {
						}
						break;
					case 2:
						try {
							local_1 = 2;
							if (!(((local_2 & 4) == 4))) { XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_0, memberNames, local_1); }
							context.ReadAttributes(xmlReader);
							// Id is an int, so the only accepted form is an inline number. A JSON
							// null, an object id or a reference to another object each throws a
							// SerializationException.
							string local_10 = context.ReadIfNullOrRef(xmlReader, typeof(int), true);
							int local_9;
							if (local_10 == null) {
								throw new System.Runtime.Serialization.SerializationException("ValueType \'System.Int32\' cannot be null.");
							}
							else {
								if (local_10.Length == 0) {
									local_10 = context.GetObjectId();
									// A non-empty id from GetObjectId means the element carried an
									// id, which a value type cannot have.
									if (local_10.Length != 0) {
										throw new System.Runtime.Serialization.SerializationException("ValueType \'System.Int32\' cannot have id.");
									}
									else {
										// Only on this path is the element text parsed as an Int32
										// and stored.
										local_9 = xmlReader.ReadElementContentAsInt();
									}
								}
								else {
									throw new System.Runtime.Serialization.SerializationException("ValueType \'System.Int32\' cannot have ref to another object.");
								}
							}
							local_0.Id = (int)local_9;
							local_2 = (byte)(local_2 & ~(4));
						}
						finally {
						}
						break;
					case 3:
						try {
							local_1 = 3;
							// Example: if messages was read first, the mask went from 0x7F to
							// 0x77, so a second messages entry finds bit 8 clear and throws.
							if (!(((local_2 & 8) == 8))) { XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_0, memberNames, local_1); }
							// The whole list is read by the context's InternalDeserialize and
							// stored in the messages field exactly as returned.
							global::System.Collections.Generic.List<global::Microsoft.HockeyApp.Model.FeedbackMessage> local_11 = (global::System.Collections.Generic.List<global::Microsoft.HockeyApp.Model.FeedbackMessage>)context.InternalDeserialize(xmlReader, -3, typeof(global::System.Collections.Generic.List<global::Microsoft.HockeyApp.Model.FeedbackMessage>).TypeHandle, "messages", ""); 
							local_0.messages = (global::System.Collections.Generic.List<global::Microsoft.HockeyApp.Model.FeedbackMessage>)local_11;
							local_2 = (byte)(local_2 & ~(8));
						}
						finally {
						}
						break;
					case 4:
						try {
							local_1 = 4;
							if (!(((local_2 & 16) == 16))) { XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_0, memberNames, local_1); }
							context.ReadAttributes(xmlReader);
							string local_13 = context.ReadIfNullOrRef(xmlReader, typeof(string), true);
							string local_12;
							if (local_13 == null) {
								local_12 = null;
							}
							else {
								if (local_13.Length == 0) {
									local_13 = context.GetObjectId();
									local_12 = xmlReader.ReadElementContentAsString();
									context.AddNewObject(local_12);
								}
								else {
									local_12 = (string)(context.GetExistingObject(local_13, typeof(string), "name", ""));
								}
							}
							local_0.Name = (string)local_12;
							local_2 = (byte)(local_2 & ~(16));
						}
						finally {
						}
						break;
					case 5:
						try {
							local_1 = 5;
							if (!(((local_2 & 32) == 32))) { XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_0, memberNames, local_1); }
							context.ReadAttributes(xmlReader);
							// Status here is an int, unlike the string status of
							// FeedbackResponseSingle, and it gets the same strict checks as Id.
							string local_15 = context.ReadIfNullOrRef(xmlReader, typeof(int), true);
							int local_14;
							if (local_15 == null) {
								throw new System.Runtime.Serialization.SerializationException("ValueType \'System.Int32\' cannot be null.");
							}
							else {
								if (local_15.Length == 0) {
									local_15 = context.GetObjectId();
									if (local_15.Length != 0) {
										throw new System.Runtime.Serialization.SerializationException("ValueType \'System.Int32\' cannot have id.");
									}
									else {
										local_14 = xmlReader.ReadElementContentAsInt();
									}
								}
								else {
									throw new System.Runtime.Serialization.SerializationException("ValueType \'System.Int32\' cannot have ref to another object.");
								}
							}
							local_0.Status = (int)local_14;
							local_2 = (byte)(local_2 & ~(32));
						}
						finally {
						}
						break;
					case 6:
						try {
							local_1 = 6;
							if (!(((local_2 & 64) == 64))) { XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_0, memberNames, local_1); }
							context.ReadAttributes(xmlReader);
							string local_17 = context.ReadIfNullOrRef(xmlReader, typeof(string), true);
							string local_16;
							if (local_17 == null) {
								local_16 = null;
							}
							else {
								if (local_17.Length == 0) {
									local_17 = context.GetObjectId();
									local_16 = xmlReader.ReadElementContentAsString();
									context.AddNewObject(local_16);
								}
								else {
									local_16 = (string)(context.GetExistingObject(local_17, typeof(string), "token", ""));
								}
							}
							// The JSON name "token" fills Token here, while in the response type
							// the same name fills FeedbackToken.
							local_0.Token = (string)local_16;
							local_2 = (byte)(local_2 & ~(64));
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
				if (((local_2 & 0) != 0)) {
					try {
						byte[] loc_6 = new byte[] { 0, };
						byte[] loc_5 = new byte[] { local_2, };
						XmlObjectSerializerReadContextComplexJson.ThrowMissingRequiredMembers(local_0, memberNames, loc_5, loc_6);
					}
					finally {
					}
				}
				// A member missing from the input is never assigned before return.
				return local_0;
			}
			finally {
			}
		}
	}
}
