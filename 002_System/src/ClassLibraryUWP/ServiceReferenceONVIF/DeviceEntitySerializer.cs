/*
 * Converts the DeviceEntity record of ClassLibraryUWP.ServiceReferenceONVIF between XML and
 * objects. Its only member, token, sits at index 0. Type21 creates and fills an instance, and
 * Type22 writes the token back. This pair targets a different DeviceEntity type from Type15 and
 * Type16, and passes this namespace when it resolves references.
 */
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization;
using System.Xml;
using System.ServiceModel;

namespace ClassLibraryUWP.ServiceReferenceONVIF
{    
    [System.Runtime.CompilerServices.__BlockReflection]





    public static class Type21
    {
        public static object ReadDeviceEntityFromXml(global::System.Runtime.Serialization.XmlReaderDelegator reader, global::System.Runtime.Serialization.XmlObjectSerializerReadContext context, global::System.Xml.XmlDictionaryString[] memberNames, global::System.Xml.XmlDictionaryString[] memberNamespaces)
        {
            ClassLibraryUWP.ServiceReferenceONVIF.DeviceEntity deviceEntity = new ClassLibraryUWP.ServiceReferenceONVIF.DeviceEntity();
            // Registration comes before the member loop, so a reference to this object later in
            // the stream can be resolved.
            context.AddNewObject(deviceEntity);
            context.IncrementItemCount(1);
            // Starts at -1 because no member has been read yet. After token is read it becomes 0
            // and is fed back into GetMemberIndex.
            int memberIndex = -1;
            while (XmlObjectSerializerReadContext.MoveToNextElement(reader))
            {
                // Only index 0 assigns a value; any other index leaves the object unchanged.
                switch (context.GetMemberIndex(reader, memberNames, memberNamespaces, memberIndex, null))
                {
                    case 0:
                        context.ReadAttributes(reader);
                        // A nil element yields null. An empty string yields an inline value that
                        // is read and then registered. A non-empty string is a reference id that
                        // is resolved to an existing string under the token name and this
                        // namespace.
                        string tokenObjectId = context.ReadIfNullOrRef(reader, typeof(string), DataContract.IsValueTypeFromHandle(typeof(string).TypeHandle));
                        string token;
                        if (tokenObjectId == null)
                        {
                            token = null;
                        }
                        else if (tokenObjectId.Length == 0)
                        {
                            tokenObjectId = context.GetObjectId();
                            token = reader.ReadElementContentAsString();
                            context.AddNewObject(token);
                        }
                        else
                        {
                            token = (string)context.GetExistingObject(tokenObjectId, typeof(string), "token", "http://schemas.datacontract.org/2004/07/ClassLibraryUWP.ServiceReferenceONVIF");
                        }
                        deviceEntity.token = token;
                        memberIndex = 0;
                        break;
                }
            }
            return deviceEntity;
        }

    }

    [System.Runtime.CompilerServices.__BlockReflection]





    public static class Type22
    {
        public static void WriteDeviceEntityToXml(global::System.Runtime.Serialization.XmlWriterDelegator writer, object objectGraph, global::System.Runtime.Serialization.XmlObjectSerializerWriteContext context, global::System.Runtime.Serialization.ClassDataContract dataContract)
        {
            ClassLibraryUWP.ServiceReferenceONVIF.DeviceEntity deviceEntity = ((ClassLibraryUWP.ServiceReferenceONVIF.DeviceEntity)objectGraph);
            global::System.Xml.XmlDictionaryString[] memberDictionaryStrings = dataContract.MemberNames;
            global::System.Xml.XmlDictionaryString ns = dataContract.Namespace;
            context.IncrementItemCount(1);
            // The token is written under the contract's first member name and namespace, which is
            // the element that case 0 reads back.
            context.WriteString(writer, deviceEntity.token, memberDictionaryStrings[0], ns);

        }

    }
}
