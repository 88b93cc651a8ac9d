/*
 * Writes a FeedbackThread as seven JSON members in the same index order that the reader in Type49
 * uses, from CreatedAt at memberNames[0] to Token at memberNames[6]. Strings go through the
 * context's WriteString and the two ints through the writer's WriteInt. The message list goes
 * through the context inside its own element.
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
	using System.Runtime.Serialization.Json;
	using System.Runtime.Versioning;
	using System.Runtime.CompilerServices;
	using System.Collections.Generic;
	using System.Xml;

	[__BlockReflection]
	public static class Type50 {
		public static void WriteFeedbackThreadToJson(System.Runtime.Serialization.XmlWriterDelegator xmlWriter, object obj, System.Runtime.Serialization.Json.XmlObjectSerializerWriteContextComplexJson context, System.Runtime.Serialization.ClassDataContract dataContract, System.Xml.XmlDictionaryString[] memberNames) {
			var feedbackThread = (global::Microsoft.HockeyApp.Model.FeedbackThread)(obj);
			context.IncrementItemCount(7);
			try {
				var createdAt = feedbackThread.CreatedAt;
				context.WriteString(xmlWriter, createdAt, memberNames[0], null);
			}
			finally {
			}
			try {
				var email = feedbackThread.EMail;
				context.WriteString(xmlWriter, email, memberNames[1], null);
			}
			finally {
			}
			try {
				var id = feedbackThread.Id;
				// Id is written straight to the writer as a number; an int has no null case to
				// handle, matching the reader's refusal of null for this member.
				xmlWriter.WriteInt(id, memberNames[2], null);
			}
			finally {
			}
			// The messages element is opened here and closed in finally, even if serializing the
			// list throws. A null list is written as a JSON null inside it.
			xmlWriter.WriteStartElement(memberNames[3], null);
			try {
				var messages = feedbackThread.messages;
				if (messages == null) {
					context.WriteNull(xmlWriter, typeof(global::System.Collections.Generic.List<global::Microsoft.HockeyApp.Model.FeedbackMessage>), true);
				}
				else {
					// The flag is true only when the list's runtime type is exactly
					// List<FeedbackMessage>.
					context.InternalSerializeReference(xmlWriter, messages, messages.GetType().TypeHandle.Equals(typeof(global::System.Collections.Generic.List<global::Microsoft.HockeyApp.Model.FeedbackMessage>).TypeHandle), false, -3, typeof(global::System.Collections.Generic.List<global::Microsoft.HockeyApp.Model.FeedbackMessage>).TypeHandle);
				}
			}
			finally {
				xmlWriter.WriteEndElement();
			}
			try {
				var name = feedbackThread.Name;
				context.WriteString(xmlWriter, name, memberNames[4], null);
			}
			finally {
			}
			try {
				var status = feedbackThread.Status;
				// Status goes out as a number, matching the int that Type49 reads for it.
				xmlWriter.WriteInt(status, memberNames[5], null);
			}
			finally {
			}
			try {
				var token = feedbackThread.Token;
				context.WriteString(xmlWriter, token, memberNames[6], null);
			}
			finally {
			}
		}
	}
}
