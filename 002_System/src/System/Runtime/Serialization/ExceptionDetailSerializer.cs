/*
 * Reads and writes WCF ExceptionDetail objects as JSON: the help link, the inner exception, the
 * message, the stack trace and the type name. The member names are indexed in this order: 0
 * HelpLink, 1 InnerException, 2 Message, 3 StackTrace, 4 Type. Type23 builds the object without
 * running a constructor, fills members in whatever order they appear, rejects a member that
 * appears twice, and reads InnerException through the context so nested details follow the same
 * path. Type24 writes all five members in index order, which wraps the inner exception in its own
 * element and writes a null marker when it is absent.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Diagnostics;
using System.Runtime.Serialization.Json;
using System.Security;
using System.Xml;

namespace System.Runtime.Serialization
{
    [System.Runtime.CompilerServices.__BlockReflection]





    public static class Type23
    {
        public static object ReadExceptionDetailFromJson(XmlReaderDelegator reader, XmlObjectSerializerReadContextComplexJson context, XmlDictionaryString emptyDictionaryString, XmlDictionaryString[] memberNames)
        {
            // The object is created uninitialized, so no constructor runs and every member the
            // JSON omits keeps its zero default, null for these reference members.
            System.ServiceModel.ExceptionDetail exceptionDetail = (System.ServiceModel.ExceptionDetail)global::System.Runtime.Serialization.XmlFormatReaderGenerator.UnsafeGetUninitializedObject(typeof(System.ServiceModel.ExceptionDetail));
            context.AddNewObject(exceptionDetail);
            // Five is the number of members this contract carries.
            context.IncrementItemCount(5);

            // One bit per member marks it as not yet seen: 1 HelpLink, 2 InnerException, 4
            // Message, 8 StackTrace, 16 Type. Together they start at 31.
            byte memberFlags = 0;
            memberFlags |= 1;
            memberFlags |= 2;
            memberFlags |= 4;
            memberFlags |= 8;
            memberFlags |= 16;
            // Holds the index of the current member. It is passed to GetJsonMemberIndex as the
            // previous position and to the duplicate check to name the offending member.
            int memberIndex = -1;
            while (XmlObjectSerializerReadContext.MoveToNextElement(reader))
            {
                // JSON members carry no namespace, so only the names are matched.
                switch (context.GetJsonMemberIndex(reader, memberNames, memberIndex, null))
                {
                    case 0:
                        memberIndex = 0;
                        // A set bit means HelpLink has not been read yet. A second HelpLink finds
                        // the bit cleared and takes the duplicate branch.
                        if ((memberFlags & 1) == 1)
                        {
                            context.ReadAttributes(reader);
                            // A null result leaves HelpLink null. An empty string means an inline
                            // value, which is read and registered. Anything else is a reference id
                            // resolved by GetExistingObject.
                            string helpLinkObjectId = context.ReadIfNullOrRef(reader, typeof(string), DataContract.IsValueTypeFromHandle(typeof(string).TypeHandle));
                            string helpLink;
                            if (helpLinkObjectId == null)
                            {
                                helpLink = null;
                            }
                            else if (helpLinkObjectId.Length == 0)
                            {
                                helpLinkObjectId = context.GetObjectId();
                                helpLink = reader.ReadElementContentAsString();
                                context.AddNewObject(helpLink);
                            }
                            else
                            {
                                helpLink = (string)context.GetExistingObject(helpLinkObjectId, typeof(string), "HelpLink", string.Empty);
                            }
                            exceptionDetail.HelpLink = helpLink;
                            // Clearing bit 1 takes the flags from 31 to 30 after HelpLink.
                            memberFlags = (byte)(memberFlags & ~1);
                            break;
                        }
                        else
                        {
                            XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(exceptionDetail, memberNames, memberIndex);
                            break;
                        }
                    case 1:
                        memberIndex = 1;
                        if ((memberFlags & 2) == 2)
                        {
                            // The nested detail is read through the context with the declared
                            // ExceptionDetail type. The context handles null and nested values
                            // instead of this method parsing them itself.
                            exceptionDetail.InnerException = (System.ServiceModel.ExceptionDetail)context.InternalDeserialize(reader, -3, typeof(System.ServiceModel.ExceptionDetail).TypeHandle, "InnerException", string.Empty);
                            memberFlags = (byte)(memberFlags & ~2);
                            break;
                        }
                        else
                        {
                            XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(exceptionDetail, memberNames, memberIndex);
                            break;
                        }
                    case 2:
                        memberIndex = 2;
                        // Message uses bit 4. With {"HelpLink":..,"Message":..} the flags fall 31
                        // → 30 → 26, and a second "Message" finds bit 4 clear and throws.
                        if ((memberFlags & 4) == 4)
                        {
                            context.ReadAttributes(reader);
                            string messageObjectId = context.ReadIfNullOrRef(reader, typeof(string), DataContract.IsValueTypeFromHandle(typeof(string).TypeHandle));
                            string message;
                            if (messageObjectId == null)
                            {
                                message = null;
                            }
                            else if (messageObjectId.Length == 0)
                            {
                                messageObjectId = context.GetObjectId();
                                message = reader.ReadElementContentAsString();
                                context.AddNewObject(message);
                            }
                            else
                            {
                                message = (string)context.GetExistingObject(messageObjectId, typeof(string), "Message", string.Empty);
                            }
                            exceptionDetail.Message = message;
                            memberFlags = (byte)(memberFlags & ~4);
                            break;
                        }
                        else
                        {
                            XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(exceptionDetail, memberNames, memberIndex);
                            break;
                        }
                    case 3:
                        memberIndex = 3;
                        // StackTrace uses bit 8 and the same string rules as the members above.
                        if ((memberFlags & 8) == 8)
                        {
                            context.ReadAttributes(reader);
                            string stackTraceObjectId = context.ReadIfNullOrRef(reader, typeof(string), DataContract.IsValueTypeFromHandle(typeof(string).TypeHandle));
                            string stackTrace;
                            if (stackTraceObjectId == null)
                            {
                                stackTrace = null;
                            }
                            else if (stackTraceObjectId.Length == 0)
                            {
                                stackTraceObjectId = context.GetObjectId();
                                stackTrace = reader.ReadElementContentAsString();
                                context.AddNewObject(stackTrace);
                            }
                            else
                            {
                                stackTrace = (string)context.GetExistingObject(stackTraceObjectId, typeof(string), "StackTrace", string.Empty);
                            }
                            exceptionDetail.StackTrace = stackTrace;
                            memberFlags = (byte)(memberFlags & ~8);
                            break;
                        }
                        else
                        {
                            XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(exceptionDetail, memberNames, memberIndex);
                            break;
                        }
                    case 4:
                        memberIndex = 4;
                        // Type uses bit 16, the last bit of the five.
                        if ((memberFlags & 16) == 16)
                        {
                            context.ReadAttributes(reader);
                            string typeObjectId = context.ReadIfNullOrRef(reader, typeof(string), DataContract.IsValueTypeFromHandle(typeof(string).TypeHandle));
                            string type;
                            if (typeObjectId == null)
                            {
                                type = null;
                            }
                            else if (typeObjectId.Length == 0)
                            {
                                typeObjectId = context.GetObjectId();
                                type = reader.ReadElementContentAsString();
                                context.AddNewObject(type);
                            }
                            else
                            {
                                type = (string)context.GetExistingObject(typeObjectId, typeof(string), "Type", string.Empty);
                            }
                            exceptionDetail.Type = type;
                            memberFlags = (byte)(memberFlags & ~16);
                            break;
                        }
                        else
                        {
                            XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(exceptionDetail, memberNames, memberIndex);
                            break;
                        }
                }
            }
            // The required mask is 0, so this expression is 0 whatever flags remain. No member is
            // required, and any member that is missing keeps its default.
            if ((memberFlags & 0) != 0)
            {
                XmlObjectSerializerReadContextComplexJson.ThrowMissingRequiredMembers(exceptionDetail, memberNames, new byte[] { memberFlags }, new byte[] { 0 });
            }
            return exceptionDetail;
        }

    }

    [System.Runtime.CompilerServices.__BlockReflection]





    public static class Type24
    {
        public static void WriteExceptionDetailToJson(XmlWriterDelegator writer, object objectGraph, XmlObjectSerializerWriteContextComplexJson context, ClassDataContract dataContract, XmlDictionaryString[] memberNames)
        {
            System.ServiceModel.ExceptionDetail exceptionDetail = ((System.ServiceModel.ExceptionDetail)objectGraph);
            // The count of 5 matches the five members written below.
            context.IncrementItemCount(5);
            // Strings are written through the context with a null namespace, because JSON members
            // have none.
            context.WriteString(writer, exceptionDetail.HelpLink, memberNames[0], null);
            // InnerException is wrapped in its own member element, so both branches below write
            // inside it.
            writer.WriteStartElement(memberNames[1], null);
            System.ServiceModel.ExceptionDetail innerException = exceptionDetail.InnerException;
            if (innerException == null)
            {
                // A missing inner exception is written as a null marker rather than leaving the
                // member out.
                context.WriteNull(writer, typeof(System.ServiceModel.ExceptionDetail), true);
            }
            else
            {
                // The context receives whether the runtime type is exactly ExceptionDetail, along
                // with the declared type handle.
                context.InternalSerializeReference(writer, innerException, innerException.GetType().TypeHandle.Equals(typeof(System.ServiceModel.ExceptionDetail).TypeHandle), false, -3, typeof(System.ServiceModel.ExceptionDetail).TypeHandle);
            }
            writer.WriteEndElement();
            // Message, StackTrace and Type follow in index order, so the output lists members as 0
            // through 4.
            context.WriteString(writer, exceptionDetail.Message, memberNames[2], null);
            context.WriteString(writer, exceptionDetail.StackTrace, memberNames[3], null);
            context.WriteString(writer, exceptionDetail.Type, memberNames[4], null);
        }

    }
}
