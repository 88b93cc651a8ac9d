/*
 * Converts the DataEntity record of ClassLibraryUWP.ServiceReferenceONVIF, whose only member is
 * token, between XML and objects. Type17 reads the child elements into a new instance, and Type18
 * writes the token back under the data contract's first member name and namespace.
 */
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization;
using System.Xml;
using System.ServiceModel;

namespace ClassLibraryUWP.ServiceReferenceONVIF
{    
    [System.Runtime.CompilerServices.__BlockReflection]





    public static class Type17
    {
        public static object ReadDataEntityFromXml(global::System.Runtime.Serialization.XmlReaderDelegator reader, global::System.Runtime.Serialization.XmlObjectSerializerReadContext context, global::System.Xml.XmlDictionaryString[] memberNames, global::System.Xml.XmlDictionaryString[] memberNamespaces)
        {
            ClassLibraryUWP.ServiceReferenceONVIF.DataEntity dataEntity = new ClassLibraryUWP.ServiceReferenceONVIF.DataEntity();
            // Adding the object to the context first lets a later reference in the same stream
            // point back to this instance.
            context.AddNewObject(dataEntity);
            // The count of 1 matches the single member that this record can carry.
            context.IncrementItemCount(1);
            int memberIndex = -1;
            while (XmlObjectSerializerReadContext.MoveToNextElement(reader))
            {
                // memberIndex passes the previous member's index, or -1 at the start; only
                // index 0 assigns a value here.
                switch (context.GetMemberIndex(reader, memberNames, memberNamespaces, memberIndex, null))
                {
                    case 0:
                        context.ReadAttributes(reader);
                        // There are three outcomes: null for a nil element keeps token null; an
                        // empty string marks an inline value, which is read and registered; a
                        // non-empty string is an id that GetExistingObject resolves to a string
                        // already read.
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
                            // The member name and namespace literal passed here are those of this
                            // contract, not those of the ServiceReferenceONVIF namespace used by
                            // Type15.
                            token = (string)context.GetExistingObject(tokenObjectId, typeof(string), "token", "http://schemas.datacontract.org/2004/07/ClassLibraryUWP.ServiceReferenceONVIF");
                        }
                        dataEntity.token = token;
                        memberIndex = 0;
                        break;
                }
            }
            return dataEntity;
        }

    }

    [System.Runtime.CompilerServices.__BlockReflection]





    public static class Type18
    {
        public static void WriteDataEntityToXml(global::System.Runtime.Serialization.XmlWriterDelegator writer, object objectGraph, global::System.Runtime.Serialization.XmlObjectSerializerWriteContext context, global::System.Runtime.Serialization.ClassDataContract dataContract)
        {
            ClassLibraryUWP.ServiceReferenceONVIF.DataEntity dataEntity = ((ClassLibraryUWP.ServiceReferenceONVIF.DataEntity)objectGraph);
            global::System.Xml.XmlDictionaryString[] memberDictionaryStrings = dataContract.MemberNames;
            global::System.Xml.XmlDictionaryString ns = dataContract.Namespace;
            context.IncrementItemCount(1);
            // memberDictionaryStrings[0] must be the token member for the output to read back
            // through case 0 above.
            context.WriteString(writer, dataEntity.token, memberDictionaryStrings[0], ns);

        }

    }
}
