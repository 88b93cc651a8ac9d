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
			var feedbackResponse = (global::Microsoft.HockeyApp.Model.FeedbackResponseSingle)(System.Runtime.Serialization.XmlFormatReaderGenerator.UnsafeGetUninitializedObject(typeof(global::Microsoft.HockeyApp.Model.FeedbackResponseSingle)));
			// The new object is registered with the context before any member is read, so the
			// context already knows of it while nested values are read.
			context.AddNewObject(feedbackResponse);
			context.IncrementItemCount(3);
			// Mask of members not yet read: bits 1, 2 and 4 are set below, one for each member
			// index 0, 1 and 2. Each bit is cleared once its member is stored.
			byte expectedBits = 0;
			try {
				expectedBits |= 0x1;
				expectedBits |= 0x2;
				expectedBits |= 0x4;
				// Index of the last matched member, starting at -1 for none. It is passed to
				// GetJsonMemberIndex on each pass and to the duplicate-member error.
				int memberIndex = -1;
				while (XmlObjectSerializerReadContext.MoveToNextElement(xmlReader)) {
					switch (context.GetJsonMemberIndex(xmlReader, memberNames, memberIndex, null)) {
					case 0:
						try {
							memberIndex = 0;
							// A cleared bit means this member was already stored, so a second
							// "feedback" entry throws here instead of overwriting the first.
							if ((expectedBits & 1) != 1) { XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(feedbackResponse, memberNames, memberIndex); }
							global::Microsoft.HockeyApp.Model.FeedbackThread feedback = (global::Microsoft.HockeyApp.Model.FeedbackThread)context.InternalDeserialize(xmlReader, -3, typeof(global::Microsoft.HockeyApp.Model.FeedbackThread).TypeHandle, "feedback", ""); 
							feedbackResponse.Feedback = feedback;
							expectedBits = (byte)(expectedBits & ~1);
						}
						finally {
						}
						break;
					case 1:
						try {
							memberIndex = 1;
							// Example: for {"status":"a","status":"b"} the first pass finds bit 2
							// set in 0b111, stores "a" and leaves 0b101. The second pass finds bit
							// 2 clear and throws.
							if ((expectedBits & 2) != 2) { XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(feedbackResponse, memberNames, memberIndex); }
							context.ReadAttributes(xmlReader);
							// ReadIfNullOrRef gives null for a JSON null, an empty string when the
							// value is written inline, and a reference id otherwise. The three
							// branches below follow those cases.
							string statusObjectId = context.ReadIfNullOrRef(xmlReader, typeof(string), true);
							string status;
							if (statusObjectId == null) {
								status = null;
							}
							else {
								if (statusObjectId.Length == 0) {
									statusObjectId = context.GetObjectId();
									status = xmlReader.ReadElementContentAsString();
									// The inline string is registered with the context after it is
									// read.
									context.AddNewObject(status);
								}
								else {
									// A non-empty result is an id, resolved to a string the
									// context already holds.
									status = (string)context.GetExistingObject(statusObjectId, typeof(string), "status", "");
								}
							}
							feedbackResponse.Status = status;
							expectedBits = (byte)(expectedBits & ~2);
						}
						finally {
						}
						break;
					case 2:
						try {
							memberIndex = 2;
							// Same duplicate check as status, on bit 4. The JSON name "token" is
							// stored in FeedbackToken.
							if ((expectedBits & 4) != 4) { XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(feedbackResponse, memberNames, memberIndex); }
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
							feedbackResponse.FeedbackToken = token;
							expectedBits = (byte)(expectedBits & ~4);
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
				if ((expectedBits & 0) != 0) {
					try {
						byte[] requiredMembers = new byte[] { 0, };
						byte[] unreadMembers = new byte[] { expectedBits, };
						XmlObjectSerializerReadContextComplexJson.ThrowMissingRequiredMembers(feedbackResponse, memberNames, unreadMembers, requiredMembers);
					}
					finally {
					}
				}
				// A member absent from the input is never assigned before the object is returned.
				return feedbackResponse;
			}
			finally {
			}
		}
	}
}
