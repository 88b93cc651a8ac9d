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
            ClassLibraryUWP.ServiceReferenceONVIF.DataEntity objectId = new ClassLibraryUWP.ServiceReferenceONVIF.DataEntity();
            // Adding the object to the context first lets a later reference in the same stream
            // point back to this instance.
            context.AddNewObject(objectId);
            // The count of 1 matches the single member that this record can carry.
            context.IncrementItemCount(1);
            int attributeCount = (int)-1;
            while ((XmlObjectSerializerReadContext.MoveToNextElement(reader)))
            {
                // attributeCount passes the previous member's index, or -1 at the start; only
                // index 0 assigns a value here.
                switch (context.GetMemberIndex(reader, memberNames, memberNamespaces, attributeCount, null))
                {
                    case (int)0:
                        context.ReadAttributes(reader);
                        // There are three outcomes: null for a nil element keeps token null; an
                        // empty string marks an inline value, which is read and registered; a
                        // non-empty string is an id that GetExistingObject resolves to a string
                        // already read.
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
                            // The member name and namespace literal passed here are those of this
                            // contract, not those of the ServiceReferenceONVIF namespace used by
                            // Type15.
                            objDerSer = (string)context.GetExistingObject(string1, typeof(string), "token", "http://schemas.datacontract.org/2004/07/ClassLibraryUWP.ServiceReferenceONVIF");
                        }
                        objectId.token = objDerSer;
                        attributeCount = (int)0;
                        break;
                }
            }
            return objectId;
        }

    }

    [System.Runtime.CompilerServices.__BlockReflection]





    public static class Type18
    {
        public static void WriteDataEntityToXml(global::System.Runtime.Serialization.XmlWriterDelegator writer, object objectGraph, global::System.Runtime.Serialization.XmlObjectSerializerWriteContext context, global::System.Runtime.Serialization.ClassDataContract dataContract)
        {
            ClassLibraryUWP.ServiceReferenceONVIF.DataEntity vx = ((ClassLibraryUWP.ServiceReferenceONVIF.DataEntity)objectGraph);
            global::System.Xml.XmlDictionaryString[] memberDictionaryStrings = dataContract.MemberNames;
            global::System.Xml.XmlDictionaryString ns = dataContract.Namespace;
            context.IncrementItemCount(1);
            // memberDictionaryStrings[0] must be the token member for the output to read back
            // through case 0 above.
            context.WriteString(writer, vx.token, memberDictionaryStrings[0], ns);

        }

    }
}
