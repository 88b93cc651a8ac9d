/*
 * Converts the single-member DeviceEntity record from the ServiceReferenceONVIF namespace to and
 * from XML. Type15 builds a new instance from the child elements and Type16 writes one back. Both
 * depend on the contract's member order, where index 0 is token, so the read switch and the
 * write's memberDictionaryStrings[0] must stay aligned.
 */
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization;
using System.Xml;
using System.ServiceModel;

namespace ClassLibraryUWP.ServiceReferenceONVIF
{    
    [System.Runtime.CompilerServices.__BlockReflection]





    public static class Type15
    {
        public static object ReadDeviceEntityFromXml(global::System.Runtime.Serialization.XmlReaderDelegator reader, global::System.Runtime.Serialization.XmlObjectSerializerReadContext context, global::System.Xml.XmlDictionaryString[] memberNames, global::System.Xml.XmlDictionaryString[] memberNamespaces)
        {
            global::ServiceReferenceONVIF.DeviceEntity deviceEntity = new global::ServiceReferenceONVIF.DeviceEntity();
            // The instance is registered before its members are read, so references met inside the
            // stream can resolve to it.
            context.AddNewObject(deviceEntity);
            context.IncrementItemCount(1);
            // The index of the last member read, -1 before any, is handed back to GetMemberIndex
            // on each pass.
            int memberIndex = -1;
            while (XmlObjectSerializerReadContext.MoveToNextElement(reader))
            {
                // Only index 0 is acted on; for any other index the object is left unchanged and
                // the loop moves to the next element.
                switch (context.GetMemberIndex(reader, memberNames, memberNamespaces, memberIndex, null))
                {
                    case 0:
                        context.ReadAttributes(reader);
                        // A null result means a nil element and leaves token null. An empty string
                        // means an inline value, which is read and registered for later reuse. Any
                        // other string is a reference id that is resolved to a string read
                        // earlier.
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
                            token = (string)context.GetExistingObject(tokenObjectId, typeof(string), "token", "http://schemas.datacontract.org/2004/07/ServiceReferenceONVIF");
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





    public static class Type16
    {
        public static void WriteDeviceEntityToXml(global::System.Runtime.Serialization.XmlWriterDelegator writer, object objectGraph, global::System.Runtime.Serialization.XmlObjectSerializerWriteContext context, global::System.Runtime.Serialization.ClassDataContract dataContract)
        {
            global::ServiceReferenceONVIF.DeviceEntity deviceEntity = ((global::ServiceReferenceONVIF.DeviceEntity)objectGraph);
            global::System.Xml.XmlDictionaryString[] memberDictionaryStrings = dataContract.MemberNames;
            global::System.Xml.XmlDictionaryString ns = dataContract.Namespace;
            context.IncrementItemCount(1);
            // token goes through the context, which handles a null value, under the contract's
            // first member name and namespace.
            context.WriteString(writer, deviceEntity.token, memberDictionaryStrings[0], ns);

        }

    }
}
