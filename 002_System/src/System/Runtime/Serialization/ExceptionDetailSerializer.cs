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
            System.ServiceModel.ExceptionDetail objectId = (System.ServiceModel.ExceptionDetail)global::System.Runtime.Serialization.XmlFormatReaderGenerator.UnsafeGetUninitializedObject(typeof(System.ServiceModel.ExceptionDetail));
            context.AddNewObject(objectId);
            // Five is the number of members this contract carries.
            context.IncrementItemCount(5);

            // One bit per member marks it as not yet seen: 1 HelpLink, 2 InnerException, 4
            // Message, 8 StackTrace, 16 Type. Together they start at 31.
            byte memberFlags = (byte)0;
            memberFlags = (byte)(memberFlags | 1);
            memberFlags = (byte)(memberFlags | 2);
            memberFlags = (byte)(memberFlags | 4);
            memberFlags = (byte)(memberFlags | 8);
            memberFlags = (byte)(memberFlags | 16);
            // Holds the index of the current member. It is passed to GetJsonMemberIndex as the
            // previous position and to the duplicate check to name the offending member.
            int attributeCount = (int)-1;
            while ((XmlObjectSerializerReadContext.MoveToNextElement(reader)))
            {
                // JSON members carry no namespace, so only the names are matched.
                switch (context.GetJsonMemberIndex(reader, memberNames, attributeCount, null))
                {
                    case (int)0:
                        attributeCount = (int)0;
                        // A set bit means HelpLink has not been read yet. A second HelpLink finds
                        // the bit cleared and takes the duplicate branch.
                        if (((memberFlags & (byte)(1)) == (byte)(1)))
                        {
                            context.ReadAttributes(reader);
                            // A null result leaves HelpLink null. An empty string means an inline
                            // value, which is read and registered. Anything else is a reference id
                            // resolved by GetExistingObject.
                            string string1 = context.ReadIfNullOrRef(reader, typeof(string), DataContract.IsValueTypeFromHandle(typeof(string).TypeHandle));
                            string objDerSer;
                            if ((object)string1 == (object)null)
                            {
                                objDerSer = null;
                            }
                            else if ((string1.Length == (int)0))
                            {
                                string1 = context.GetObjectId();
                                objDerSer = reader.ReadElementContentAsString();
                                context.AddNewObject(objDerSer);
                            }
                            else
                            {
                                objDerSer = (string)context.GetExistingObject(string1, typeof(string), "HelpLink", string.Empty);
                            }
                            objectId.HelpLink = objDerSer;
                            // Clearing bit 1 takes the flags from 31 to 30 after HelpLink.
                            memberFlags = (byte)(memberFlags & ~(byte)(1));
                            break;
                        }
                        else
                        {
                            XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(objectId, memberNames, attributeCount);
                            break;
                        }
                    case (int)1:
                        attributeCount = (int)1;
                        if (((memberFlags & (byte)(2)) == (byte)(2)))
                        {
                            // The nested detail is read through the context with the declared
                            // ExceptionDetail type. The context handles null and nested values
                            // instead of this method parsing them itself.
                            objectId.InnerException = (System.ServiceModel.ExceptionDetail)context.InternalDeserialize(reader, -3, typeof(System.ServiceModel.ExceptionDetail).TypeHandle, "InnerException", string.Empty);
                            memberFlags = (byte)(memberFlags & ~(byte)(2));
                            break;
                        }
                        else
                        {
                            XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(objectId, memberNames, attributeCount);
                            break;
                        }
                    case (int)2:
                        attributeCount = (int)2;
                        // Message uses bit 4. With {"HelpLink":..,"Message":..} the flags fall 31
                        // → 30 → 26, and a second "Message" finds bit 4 clear and throws.
                        if (((memberFlags & (byte)(4)) == (byte)(4)))
                        {
                            context.ReadAttributes(reader);
                            string string2 = context.ReadIfNullOrRef(reader, typeof(string), DataContract.IsValueTypeFromHandle(typeof(string).TypeHandle));
                            string objDerSer2;
                            if ((object)string2 == (object)null)
                            {
                                objDerSer2 = null;
                            }
                            else if ((string2.Length == (int)0))
                            {
                                string2 = context.GetObjectId();
                                objDerSer2 = reader.ReadElementContentAsString();
                                context.AddNewObject(objDerSer2);
                            }
                            else
                            {
                                objDerSer2 = (string)context.GetExistingObject(string2, typeof(string), "Message", string.Empty);
                            }
                            objectId.Message = objDerSer2;
                            memberFlags = (byte)(memberFlags & ~(byte)(4));
                            break;
                        }
                        else
                        {
                            XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(objectId, memberNames, attributeCount);
                            break;
                        }
                    case (int)3:
                        attributeCount = (int)3;
                        // StackTrace uses bit 8 and the same string rules as the members above.
                        if (((memberFlags & (byte)(8)) == (byte)(8)))
                        {
                            context.ReadAttributes(reader);
                            string string3 = context.ReadIfNullOrRef(reader, typeof(string), DataContract.IsValueTypeFromHandle(typeof(string).TypeHandle));
                            string objDerSer3;
                            if ((object)string3 == (object)null)
                            {
                                objDerSer3 = null;
                            }
                            else if ((string3.Length == (int)0))
                            {
                                string3 = context.GetObjectId();
                                objDerSer3 = reader.ReadElementContentAsString();
                                context.AddNewObject(objDerSer3);
                            }
                            else
                            {
                                objDerSer3 = (string)context.GetExistingObject(string3, typeof(string), "StackTrace", string.Empty);
                            }
                            objectId.StackTrace = objDerSer3;
                            memberFlags = (byte)(memberFlags & ~(byte)(8));
                            break;
                        }
                        else
                        {
                            XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(objectId, memberNames, attributeCount);
                            break;
                        }
                    case (int)4:
                        attributeCount = (int)4;
                        // Type uses bit 16, the last bit of the five.
                        if (((memberFlags & (byte)(16)) == (byte)(16)))
                        {
                            context.ReadAttributes(reader);
                            string string4 = context.ReadIfNullOrRef(reader, typeof(string), DataContract.IsValueTypeFromHandle(typeof(string).TypeHandle));
                            string objDerSer4;
                            if ((object)string4 == (object)null)
                            {
                                objDerSer4 = null;
                            }
                            else if ((string4.Length == (int)0))
                            {
                                string4 = context.GetObjectId();
                                objDerSer4 = reader.ReadElementContentAsString();
                                context.AddNewObject(objDerSer4);
                            }
                            else
                            {
                                objDerSer4 = (string)context.GetExistingObject(string4, typeof(string), "Type", string.Empty);
                            }
                            objectId.Type = objDerSer4;
                            memberFlags = (byte)(memberFlags & ~(byte)(16));
                            break;
                        }
                        else
                        {
                            XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(objectId, memberNames, attributeCount);
                            break;
                        }
                }
            }
            // The required mask is 0, so this expression is 0 whatever flags remain. No member is
            // required, and any member that is missing keeps its default.
            if (((byte)(memberFlags & (byte)(0)) != (byte)0))
            {
                XmlObjectSerializerReadContextComplexJson.ThrowMissingRequiredMembers(objectId, memberNames, new byte[] { memberFlags }, new byte[] { (byte)0 });
            }
            return objectId;
        }

    }

    [System.Runtime.CompilerServices.__BlockReflection]





    public static class Type24
    {
        public static void WriteExceptionDetailToJson(XmlWriterDelegator writer, object objectGraph, XmlObjectSerializerWriteContextComplexJson context, ClassDataContract dataContract, XmlDictionaryString[] memberNames)
        {
            System.ServiceModel.ExceptionDetail vx = ((System.ServiceModel.ExceptionDetail)objectGraph);
            // The count of 5 matches the five members written below.
            context.IncrementItemCount(5);
            // Strings are written through the context with a null namespace, because JSON members
            // have none.
            context.WriteString(writer, vx.HelpLink, memberNames[0], null);
            // InnerException is wrapped in its own member element, so both branches below write
            // inside it.
            writer.WriteStartElement(memberNames[1], null);
            System.ServiceModel.ExceptionDetail innerException = vx.InnerException;
            if ((object)innerException == null)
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
            context.WriteString(writer, vx.Message, memberNames[2], null);
            context.WriteString(writer, vx.StackTrace, memberNames[3], null);
            context.WriteString(writer, vx.Type, memberNames[4], null);
        }

    }
}
