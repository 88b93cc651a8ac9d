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
            ClassLibraryUWP.ServiceReferenceONVIF.ConfigurationEntity configurationEntity = new ClassLibraryUWP.ServiceReferenceONVIF.ConfigurationEntity();
            // The new instance is registered before any member is read, so references inside the
            // stream can resolve to it.
            context.AddNewObject(configurationEntity);
            // Three is the number of members this record carries.
            context.IncrementItemCount(3);
            // Holds the index of the member just read, starting at -1. It is passed back to
            // GetMemberIndex as the previous position, and each case sets it to its own index.
            int memberIndex = -1;
            while (XmlObjectSerializerReadContext.MoveToNextElement(reader))
            {
                switch (context.GetMemberIndex(reader, memberNames, memberNamespaces, memberIndex, null))
                {
                    case 0:
                        context.ReadAttributes(reader);
                        // For Name, a nil element leaves null. An inline value is read and
                        // registered for reuse. A reference id is resolved through
                        // GetExistingObject.
                        string nameObjectId = context.ReadIfNullOrRef(reader, typeof(string), DataContract.IsValueTypeFromHandle(typeof(string).TypeHandle));
                        string name;
                        if (nameObjectId == null)
                        {
                            name = null;
                        }
                        else if (nameObjectId.Length == 0)
                        {
                            nameObjectId = context.GetObjectId();
                            name = reader.ReadElementContentAsString();
                            context.AddNewObject(name);
                        }
                        else
                        {
                            name = (string)context.GetExistingObject(nameObjectId, typeof(string), "Name", "http://schemas.datacontract.org/2004/07/ClassLibraryUWP.ServiceReferenceONVIF");
                        }
                        configurationEntity.Name = name;
                        memberIndex = 0;
                        break;
                    case 1:
                        context.ReadAttributes(reader);

                        // UseCount is an int, so a nil element, an object id or a reference id
                        // each throw. Only an inline number is accepted.
                        string useCountObjectId = context.ReadIfNullOrRef(reader, typeof(int), DataContract.IsValueTypeFromHandle(typeof(int).TypeHandle));
                        int useCount;
                        if (useCountObjectId == null)
                        {
                            throw new System.Runtime.Serialization.SerializationException("ValueType 'System.Int32' cannot be null.");
                        }
                        else if (useCountObjectId.Length == 0)
                        {
                            useCountObjectId = context.GetObjectId();
                            if (useCountObjectId.Length != 0)
                            {
                                throw new System.Runtime.Serialization.SerializationException("ValueType 'System.Int32' cannot have id.");
                            }
                            // For <UseCount>2</UseCount>, ReadIfNullOrRef returns an empty string
                            // and no id is present, so 2 is parsed here and stored.
                            useCount = reader.ReadElementContentAsInt();
                        }
                        else
                        {
                            throw new System.Runtime.Serialization.SerializationException("ValueType 'System.Int32' cannot have ref to another object.");
                        }
                        // If the UseCount element is absent, UseCount keeps the value the new
                        // instance was constructed with.
                        configurationEntity.UseCount = useCount;
                        memberIndex = 1;
                        break;
                    case 2:
                        context.ReadAttributes(reader);
                        // token follows the same three-way string rule as Name.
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
                        configurationEntity.token = token;
                        memberIndex = 2;
                        break;
                }
            }
            // For <Name>cam</Name><UseCount>2</UseCount><token>t1</token>, the result has Name
            // "cam", UseCount 2 and token "t1".
            return configurationEntity;
        }
    }

    [System.Runtime.CompilerServices.__BlockReflection]





    public static class Type20
    {
        public static void WriteConfigurationEntityToXml(global::System.Runtime.Serialization.XmlWriterDelegator writer, object objectGraph, global::System.Runtime.Serialization.XmlObjectSerializerWriteContext context, global::System.Runtime.Serialization.ClassDataContract dataContract)
        {
            ClassLibraryUWP.ServiceReferenceONVIF.ConfigurationEntity configurationEntity = ((ClassLibraryUWP.ServiceReferenceONVIF.ConfigurationEntity)objectGraph);
            global::System.Xml.XmlDictionaryString[] memberDictionaryStrings = dataContract.MemberNames;
            global::System.Xml.XmlDictionaryString ns = dataContract.Namespace;
            // The count of 3 mirrors the three members written below.
            context.IncrementItemCount(3);
            context.WriteString(writer, configurationEntity.Name, memberDictionaryStrings[0], ns);
            // UseCount is written directly by the writer because an int needs no null or reference
            // handling.
            writer.WriteInt(configurationEntity.UseCount, memberDictionaryStrings[1], ns);
            // The write order 0, 1, 2 matches the member indices that the read switch expects.
            context.WriteString(writer, configurationEntity.token, memberDictionaryStrings[2], ns);

        }

    }
}
