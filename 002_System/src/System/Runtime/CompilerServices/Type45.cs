/*
 * Builds a FeedbackResponseSingle from JSON by walking its member elements in any order and
 * copying the feedback thread, status and token into it. A byte mask with one bit per member
 * catches a member named twice. Names outside the three fall through without setting anything. The
 * context's InternalDeserialize reads the nested thread, while the two strings are either read in
 * place or resolved from an earlier reference id.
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
	using System.Xml;

	[__BlockReflection]
	public static class Type45 {
		/// <summary>
		/// memberNames must list feedback, status and token at indexes 0, 1 and 2. Each case index
		/// picks the member, and the same index names it in a duplicate-member error.
		/// </summary>
		public static object ReadFeedbackResponseSingleFromJson(System.Runtime.Serialization.XmlReaderDelegator xmlReader, System.Runtime.Serialization.Json.XmlObjectSerializerReadContextComplexJson context, System.Xml.XmlDictionaryString emptyDictionaryString, System.Xml.XmlDictionaryString[] memberNames) {
			var local_0 = (global::Microsoft.HockeyApp.Model.FeedbackResponseSingle)(System.Runtime.Serialization.XmlFormatReaderGenerator.UnsafeGetUninitializedObject(typeof(global::Microsoft.HockeyApp.Model.FeedbackResponseSingle)));
			// The new object is registered with the context before any member is read, so the
			// context already knows of it while nested values are read.
			context.AddNewObject(local_0);
			((System.Runtime.Serialization.XmlObjectSerializerContext)context).IncrementItemCount(3);
			// Mask of members not yet read: bits 1, 2 and 4 are set below, one for each member
			// index 0, 1 and 2. Each bit is cleared once its member is stored.
			var local_2 = (byte)(0x0);
			try {
				local_2 |= (byte)(0x1);
				local_2 |= (byte)(0x2);
				local_2 |= (byte)(0x4);
				// Index of the last matched member, starting at -1 for none. It is passed to
				// GetJsonMemberIndex on each pass and to the duplicate-member error.
				int local_1 = (int)(-0x1);
				while (XmlObjectSerializerReadContext.MoveToNextElement(xmlReader)) {
					var local_3 = context.GetJsonMemberIndex(xmlReader, memberNames, local_1, null);
					switch (local_3) {
					case 0:
						try {
							local_1 = 0;
							// A cleared bit means this member was already stored, so a second
							// "feedback" entry throws here instead of overwriting the first.
							if (!(((local_2 & 1) == 1))) { XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_0, memberNames, local_1); }
							global::Microsoft.HockeyApp.Model.FeedbackThread local_4 = (global::Microsoft.HockeyApp.Model.FeedbackThread)context.InternalDeserialize(xmlReader, -3, typeof(global::Microsoft.HockeyApp.Model.FeedbackThread).TypeHandle, "feedback", ""); 
							local_0.Feedback = (global::Microsoft.HockeyApp.Model.FeedbackThread)local_4;
							local_2 = (byte)(local_2 & ~(1));
						}
						finally {
						}
						break;
					case 1:
						try {
							local_1 = 1;
							// Example: for {"status":"a","status":"b"} the first pass finds bit 2
							// set in 0b111, stores "a" and leaves 0b101. The second pass finds bit
							// 2 clear and throws.
							if (!(((local_2 & 2) == 2))) { XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_0, memberNames, local_1); }
							context.ReadAttributes(xmlReader);
							// ReadIfNullOrRef gives null for a JSON null, an empty string when the
							// value is written inline, and a reference id otherwise. The three
							// branches below follow those cases.
							string local_6 = context.ReadIfNullOrRef(xmlReader, typeof(string), true);
							string local_5;
							if (local_6 == null) {
								local_5 = null;
							}
							else {
								if (local_6.Length == 0) {
									local_6 = context.GetObjectId();
									local_5 = xmlReader.ReadElementContentAsString();
									// The inline string is registered with the context after it is
									// read.
									context.AddNewObject(local_5);
								}
								else {
									// A non-empty result is an id, resolved to a string the
									// context already holds.
									local_5 = (string)(context.GetExistingObject(local_6, typeof(string), "status", ""));
								}
							}
							local_0.Status = (string)local_5;
							local_2 = (byte)(local_2 & ~(2));
						}
						finally {
						}
						break;
					case 2:
						try {
							local_1 = 2;
							// Same duplicate check as status, on bit 4. The JSON name "token" is
							// stored in FeedbackToken.
							if (!(((local_2 & 4) == 4))) { XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_0, memberNames, local_1); }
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
									local_7 = (string)(context.GetExistingObject(local_8, typeof(string), "token", ""));
								}
							}
							local_0.FeedbackToken = (string)local_7;
							local_2 = (byte)(local_2 & ~(4));
						}
						finally {
						}
						break;
					// Any index other than 0, 1 or 2 lands here, stores nothing and leaves the
					// mask as it is.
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
				// A member absent from the input is never assigned before the object is returned.
				return local_0;
			}
			finally {
			}
		}
	}
}
