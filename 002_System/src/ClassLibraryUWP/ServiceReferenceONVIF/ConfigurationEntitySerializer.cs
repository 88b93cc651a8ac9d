/*
 * Converts ConfigurationEntity records between XML and objects. The record has three members in
 * contract order: Name at index 0, UseCount at index 1 and token at index 2. Type19 walks the
 * child elements and dispatches on the index that GetMemberIndex returns, storing each value it
 * finds. Type20 writes the same three members in the same order, so the index numbering in the
 * read switch and the write's memberDictionaryStrings must stay in step.
 */
using System;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization;
using System.Xml;
using System.ServiceModel;

namespace ClassLibraryUWP.ServiceReferenceONVIF
{    
    [System.Runtime.CompilerServices.__BlockReflection]





    public static class Type19
    {
        public static object ReadConfigurationEntityFromXml(global::System.Runtime.Serialization.XmlReaderDelegator reader, global::System.Runtime.Serialization.XmlObjectSerializerReadContext context, global::System.Xml.XmlDictionaryString[] memberNames, global::System.Xml.XmlDictionaryString[] memberNamespaces)
        {
            ClassLibraryUWP.ServiceReferenceONVIF.ConfigurationEntity objectId = new ClassLibraryUWP.ServiceReferenceONVIF.ConfigurationEntity();
            // The new instance is registered before any member is read, so references inside the
            // stream can resolve to it.
            context.AddNewObject(objectId);
            // Three is the number of members this record carries.
            context.IncrementItemCount(3);
            // Holds the index of the member just read, starting at -1. It is passed back to
            // GetMemberIndex as the previous position, and each case sets it to its own index.
            int attributeCount = (int)-1;
            while ((XmlObjectSerializerReadContext.MoveToNextElement(reader)))
            {
                switch (context.GetMemberIndex(reader, memberNames, memberNamespaces, attributeCount, null))
                {
                    case (int)0:
                        context.ReadAttributes(reader);
                        // For Name, a nil element leaves null. An inline value is read and
                        // registered for reuse. A reference id is resolved through
                        // GetExistingObject.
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
                            objDerSer = (string)context.GetExistingObject(string1, typeof(string), "Name", "http://schemas.datacontract.org/2004/07/ClassLibraryUWP.ServiceReferenceONVIF");
                        }
                        objectId.Name = objDerSer;
                        attributeCount = (int)0;
                        break;
                    case (int)1:
                        context.ReadAttributes(reader);

                        // UseCount is an int, so a nil element, an object id or a reference id
                        // each throw. Only an inline number is accepted.
                        string string2 = context.ReadIfNullOrRef(reader, typeof(int), DataContract.IsValueTypeFromHandle(typeof(int).TypeHandle));
                        int objDerSer2;
                        if ((object)string2 == (object)null)
                        {
                            throw new System.Runtime.Serialization.SerializationException("ValueType 'System.Int32' cannot be null.");
                        }
                        else if ((string2.Length == (int)0))
                        {
                            string2 = context.GetObjectId();
                            if ((string2.Length != (int)0))
                            {
                                throw new System.Runtime.Serialization.SerializationException("ValueType 'System.Int32' cannot have id.");
                            }
                            // For <UseCount>2</UseCount>, ReadIfNullOrRef returns an empty string
                            // and no id is present, so 2 is parsed here and stored.
                            objDerSer2 = reader.ReadElementContentAsInt();
                        }
                        else
                        {
                            throw new System.Runtime.Serialization.SerializationException("ValueType 'System.Int32' cannot have ref to another object.");
                        }
                        // If the UseCount element is absent, UseCount keeps the value the new
                        // instance was constructed with.
                        objectId.UseCount = objDerSer2;
                        attributeCount = (int)1;
                        break;
                    case (int)2:
                        context.ReadAttributes(reader);
                        // token follows the same three-way string rule as Name.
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
                            objDerSer3 = (string)context.GetExistingObject(string3, typeof(string), "token", "http://schemas.datacontract.org/2004/07/ClassLibraryUWP.ServiceReferenceONVIF");
                        }
                        objectId.token = objDerSer3;
                        attributeCount = (int)2;
                        break;
                }
            }
            // For <Name>cam</Name><UseCount>2</UseCount><token>t1</token>, the result has Name
            // "cam", UseCount 2 and token "t1".
            return objectId;
        }
    }

    [System.Runtime.CompilerServices.__BlockReflection]





    public static class Type20
    {
        public static void WriteConfigurationEntityToXml(global::System.Runtime.Serialization.XmlWriterDelegator writer, object objectGraph, global::System.Runtime.Serialization.XmlObjectSerializerWriteContext context, global::System.Runtime.Serialization.ClassDataContract dataContract)
        {
            ClassLibraryUWP.ServiceReferenceONVIF.ConfigurationEntity vx = ((ClassLibraryUWP.ServiceReferenceONVIF.ConfigurationEntity)objectGraph);
            global::System.Xml.XmlDictionaryString[] memberDictionaryStrings = dataContract.MemberNames;
            global::System.Xml.XmlDictionaryString ns = dataContract.Namespace;
            // The count of 3 mirrors the three members written below.
            context.IncrementItemCount(3);
            context.WriteString(writer, vx.Name, memberDictionaryStrings[0], ns);
            // UseCount is written directly by the writer because an int needs no null or reference
            // handling.
            writer.WriteInt(vx.UseCount, memberDictionaryStrings[1], ns);
            // The write order 0, 1, 2 matches the member indices that the read switch expects.
            context.WriteString(writer, vx.token, memberDictionaryStrings[2], ns);

        }

    }
}
