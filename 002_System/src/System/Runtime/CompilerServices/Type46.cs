/*
 * Writes a FeedbackResponseSingle as JSON members in the fixed order feedback, status, token. It
 * uses memberNames indexes 0 to 2, the same indexes the reader in Type45 matches on. The nested
 * thread is handed to the context, while the two strings are written directly under their names.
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
	using System.Xml;

	[__BlockReflection]
	public static class Type46 {
		public static void WriteFeedbackResponseSingleToJson(System.Runtime.Serialization.XmlWriterDelegator xmlWriter, object obj, System.Runtime.Serialization.Json.XmlObjectSerializerWriteContextComplexJson context, System.Runtime.Serialization.ClassDataContract dataContract, System.Xml.XmlDictionaryString[] memberNames) {
			var feedbackResponse = (global::Microsoft.HockeyApp.Model.FeedbackResponseSingle)(obj);
			context.IncrementItemCount(3);
			// The feedback element is opened here and closed in the finally block, so it is closed
			// even when writing the nested thread throws. A null thread is written as a JSON null
			// inside it.
			xmlWriter.WriteStartElement(memberNames[0], null);
			try {
				var feedback = feedbackResponse.Feedback;
				if (feedback == null) {
					context.WriteNull(xmlWriter, typeof(global::Microsoft.HockeyApp.Model.FeedbackThread), true);
				}
				else {
					// The flag passed is true only when the runtime type is exactly FeedbackThread
					// and not a subclass.
					context.InternalSerializeReference(xmlWriter, feedback, feedback.GetType().TypeHandle.Equals(typeof(global::Microsoft.HockeyApp.Model.FeedbackThread).TypeHandle), false, -3, typeof(global::Microsoft.HockeyApp.Model.FeedbackThread).TypeHandle);
				}
			}
			finally {
				xmlWriter.WriteEndElement();
			}
			try {
				var status = feedbackResponse.Status;
				// Status and FeedbackToken go out as plain string members named by memberNames[1]
				// and memberNames[2].
				context.WriteString(xmlWriter, status, memberNames[1], null);
			}
			finally {
			}
			try {
				var token = feedbackResponse.FeedbackToken;
				context.WriteString(xmlWriter, token, memberNames[2], null);
			}
			finally {
			}
		}
	}
}
