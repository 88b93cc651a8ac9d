// Stand-ins for the data-contract serializer internals that generated serializer code calls
// (XmlReaderDelegator, XmlWriterDelegator, the read/write contexts, DataContract and its class
// and collection kinds, XmlFormatReaderGenerator, __BlockReflectionAttribute). The framework
// keeps these internal; these do the reading and writing over the public XmlReader/XmlWriter,
// and over JsonReaderWriterFactory for JSON. A contract's generated reader and writer are
// registered with DataContract.Register; ReadObject/WriteObject are the entry points.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using System.Xml;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class __BlockReflectionAttribute : Attribute
    {
    }
}

namespace System.Runtime.Serialization.Diagnostics
{
    internal static class NamespaceMarker
    {
    }
}

namespace System.Runtime.Serialization
{
    public abstract class DataContract
    {
        public const string InstanceNamespace = "http://www.w3.org/2001/XMLSchema-instance";
        public const string SerializationNamespace = "http://schemas.microsoft.com/2003/10/Serialization/";
        private static readonly Dictionary<Type, DataContract> contracts = new Dictionary<Type, DataContract>();

        public Type UnderlyingType { get; private set; }
        public XmlDictionaryString Name { get; private set; }
        public XmlDictionaryString Namespace { get; private set; }
        /// <summary>The generated reader, called with the reader on the contract's first child.</summary>
        public Func<XmlReaderDelegator, XmlObjectSerializerReadContext, object> Read { get; set; }
        /// <summary>The generated writer, called inside the contract's element.</summary>
        public Action<XmlWriterDelegator, object, XmlObjectSerializerWriteContext> Write { get; set; }

        protected DataContract(Type type, string name, string ns)
        {
            UnderlyingType = type;
            Name = new XmlDictionary().Add(name);
            Namespace = new XmlDictionary().Add(ns);
        }

        public static void Register(DataContract contract)
        {
            lock (contracts)
            {
                contracts[contract.UnderlyingType] = contract;
            }
        }

        /// <summary>
        /// A type has a contract here only once it is registered, and any other type gives null.
        /// The framework instead builds a contract by reflection on demand.
        /// </summary>
        public static DataContract GetDataContract(Type type)
        {
            lock (contracts)
            {
                DataContract contract;
                return contracts.TryGetValue(type, out contract) ? contract : null;
            }
        }

        public static bool IsValueTypeFromHandle(RuntimeTypeHandle typeHandle)
        {
            return Type.GetTypeFromHandle(typeHandle).IsValueType;
        }

        /// <summary>Reads one object of the type from XML, or from JSON when json is true.</summary>
        public static object ReadObject(Stream stream, Type type, bool json)
        {
            return ReadRoot(stream, type, json, null);
        }

        /// <summary>Fills a collection that has no setter, as a get-only member is read.</summary>
        public static void ReadIntoCollection(Stream stream, object collection, bool json)
        {
            ReadRoot(stream, collection.GetType(), json, collection);
        }

        private static object ReadRoot(Stream stream, Type type, bool json, object getOnlyCollection)
        {
            XmlReader reader = json ? JsonReaderWriterFactory.CreateJsonReader(stream, XmlDictionaryReaderQuotas.Max) : XmlReader.Create(stream);
            XmlObjectSerializerReadContext context = json ? new Json.XmlObjectSerializerReadContextComplexJson() : new XmlObjectSerializerReadContext();
            if (getOnlyCollection != null)
            {
                context.StoreCollectionMemberInfo(getOnlyCollection);
            }
            return context.ReadRoot(new XmlReaderDelegator(reader), type);
        }

        /// <summary>Writes the object as XML, or as JSON when json is true.</summary>
        public static void WriteObject(Stream stream, object obj, bool json)
        {
            DataContract contract = GetDataContract(obj.GetType());
            if (contract == null)
            {
                throw new SerializationException("No data contract for type " + obj.GetType());
            }
            using (XmlWriter writer = json ? JsonReaderWriterFactory.CreateJsonWriter(stream, Text.Encoding.UTF8, false) : XmlWriter.Create(stream, new XmlWriterSettings { Indent = true, CloseOutput = false, Encoding = new Text.UTF8Encoding(false) }))
            {
                XmlWriterDelegator delegator = new XmlWriterDelegator(writer, json);
                if (json)
                {
                    writer.WriteStartElement("root");
                }
                else
                {
                    writer.WriteStartElement(contract.Name.Value, contract.Namespace.Value);
                    writer.WriteAttributeString("xmlns", "i", null, InstanceNamespace);
                }
                XmlObjectSerializerWriteContext context = json ? new Json.XmlObjectSerializerWriteContextComplexJson() : new XmlObjectSerializerWriteContext();
                context.InternalSerializeReference(delegator, obj, true, false, -1, obj.GetType().TypeHandle);
                writer.WriteEndElement();
            }
        }
    }

    public sealed class ClassDataContract : DataContract
    {
        public XmlDictionaryString[] MemberNames { get; private set; }
        public XmlDictionaryString[] MemberNamespaces { get; private set; }

        public ClassDataContract(Type type, string name, string ns, params string[] memberNames) : base(type, name, ns)
        {
            XmlDictionary dictionary = new XmlDictionary();
            MemberNames = Array.ConvertAll(memberNames, m => dictionary.Add(m));
            // Every member gets the contract's own namespace here. The framework gives each member
            // the namespace of the contract that declares it, which can differ for members
            // inherited from a base class.
            MemberNamespaces = Array.ConvertAll(memberNames, m => Namespace);
        }
    }

    public sealed class CollectionDataContract : DataContract
    {
        public XmlDictionaryString CollectionItemName { get; private set; }
        /// <summary>Reads the items into the collection that the context holds (a get-only member).</summary>
        public Action<XmlReaderDelegator, XmlObjectSerializerReadContext> ReadGetOnly { get; set; }

        public CollectionDataContract(Type type, string name, string ns, string itemName) : base(type, name, ns)
        {
            CollectionItemName = new XmlDictionary().Add(itemName);
        }
    }

    public static class XmlFormatReaderGenerator
    {
        public static object UnsafeGetUninitializedObject(Type type)
        {
            return RuntimeHelpers.GetUninitializedObject(type);
        }
    }

    public class XmlReaderDelegator
    {
        public XmlReader UnderlyingReader { get; private set; }

        public XmlReaderDelegator(XmlReader reader)
        {
            UnderlyingReader = reader;
        }

        public XmlNodeType NodeType
        {
            get { return UnderlyingReader.NodeType; }
        }

        public bool IsStartElement()
        {
            return UnderlyingReader.IsStartElement();
        }

        public bool IsStartElement(XmlDictionaryString localName, XmlDictionaryString ns)
        {
            return UnderlyingReader.IsStartElement(localName.Value, ns == null ? string.Empty : ns.Value);
        }

        public string ReadElementContentAsString()
        {
            return UnderlyingReader.ReadElementContentAsString();
        }

        public int ReadElementContentAsInt()
        {
            return XmlConvert.ToInt32(UnderlyingReader.ReadElementContentAsString());
        }

        public long ReadElementContentAsLong()
        {
            return XmlConvert.ToInt64(UnderlyingReader.ReadElementContentAsString());
        }

        public uint ReadElementContentAsUnsignedInt()
        {
            return XmlConvert.ToUInt32(UnderlyingReader.ReadElementContentAsString());
        }

        public Uri ReadElementContentAsUri()
        {
            return new Uri(UnderlyingReader.ReadElementContentAsString(), UriKind.RelativeOrAbsolute);
        }
    }

    public class XmlWriterDelegator
    {
        public XmlWriter UnderlyingWriter { get; private set; }
        public bool IsJson { get; private set; }

        public XmlWriterDelegator(XmlWriter writer, bool json)
        {
            UnderlyingWriter = writer;
            IsJson = json;
        }

        public void WriteStartElement(XmlDictionaryString localName, XmlDictionaryString ns)
        {
            UnderlyingWriter.WriteStartElement(localName.Value, ns == null ? string.Empty : ns.Value);
        }

        public void WriteEndElement()
        {
            UnderlyingWriter.WriteEndElement();
        }

        public void WriteAttributeString(string prefix, string localName, string ns, string value)
        {
            UnderlyingWriter.WriteAttributeString(prefix, localName, ns, value);
        }

        public void WriteInt(int value, XmlDictionaryString name, XmlDictionaryString ns)
        {
            WriteNumber(XmlConvert.ToString(value), name, ns);
        }

        public void WriteLong(long value, XmlDictionaryString name, XmlDictionaryString ns)
        {
            WriteNumber(XmlConvert.ToString(value), name, ns);
        }

        private void WriteNumber(string value, XmlDictionaryString name, XmlDictionaryString ns)
        {
            WriteStartElement(name, ns);
            if (IsJson)
            {
                UnderlyingWriter.WriteAttributeString("type", "number");
            }
            UnderlyingWriter.WriteString(value);
            WriteEndElement();
        }
    }

    public class XmlObjectSerializerContext
    {
        /// <summary>
        /// The limit is fixed at int.MaxValue here, whereas the framework takes it from the
        /// serializer's MaxItemsInObjectGraph setting.
        /// </summary>
        private const int MaxItemsInObjectGraph = int.MaxValue;
        private int itemCount;

        public void IncrementItemCount(int count)
        {
            if (count > MaxItemsInObjectGraph - itemCount)
            {
                throw new SerializationException("Maximum number of items in the object graph exceeded: " + MaxItemsInObjectGraph);
            }
            itemCount += count;
        }
    }

    public class XmlObjectSerializerReadContext : XmlObjectSerializerContext
    {
        private readonly Dictionary<string, object> objects = new Dictionary<string, object>();
        private object collectionMember;
        private bool isNil;
        private string objectId = string.Empty;
        private string refId;

        protected virtual bool IsNil(XmlReader reader)
        {
            string nil = reader.GetAttribute("nil", DataContract.InstanceNamespace);
            return nil != null && XmlConvert.ToBoolean(nil);
        }

        internal object ReadRoot(XmlReaderDelegator reader, Type type)
        {
            reader.UnderlyingReader.MoveToContent();
            return InternalDeserialize(reader, -1, type.TypeHandle, reader.UnderlyingReader.LocalName, reader.UnderlyingReader.NamespaceURI);
        }

        public static bool MoveToNextElement(XmlReaderDelegator reader)
        {
            return reader.UnderlyingReader.MoveToContent() == XmlNodeType.Element;
        }

        /// <summary>XML members come in contract order: only members after the last one read match;
        /// any other element is skipped and gives -1.</summary>
        public int GetMemberIndex(XmlReaderDelegator reader, XmlDictionaryString[] memberNames, XmlDictionaryString[] memberNamespaces, int memberIndex, ExtensionDataObject extensionData)
        {
            for (int i = memberIndex + 1; i < memberNames.Length; i++)
            {
                if (reader.IsStartElement(memberNames[i], memberNamespaces[i]))
                {
                    return i;
                }
            }
            // extensionData is ignored, so an unknown element is always skipped. The framework
            // stores such an element in the extension data object when one is given.
            SkipUnknownElement(reader);
            return -1;
        }

        public void ReadAttributes(XmlReaderDelegator reader)
        {
            XmlReader xmlReader = reader.UnderlyingReader;
            isNil = IsNil(xmlReader);
            // Only nil, Id and Ref are read here. The framework's context also reads xsi:type and
            // the array Size attribute at this point.
            objectId = xmlReader.GetAttribute("Id", DataContract.SerializationNamespace) ?? string.Empty;
            refId = xmlReader.GetAttribute("Ref", DataContract.SerializationNamespace);
        }

        /// <summary>Null for a nil element, the referenced id for a reference, else an empty string
        /// with the element left to be read.</summary>
        public string ReadIfNullOrRef(XmlReaderDelegator reader, Type memberType, bool isMemberTypeSerializable)
        {
            if (isNil || refId != null)
            {
                reader.UnderlyingReader.Skip();
                return isNil ? null : refId;
            }
            return string.Empty;
        }

        public string GetObjectId()
        {
            return objectId;
        }

        public void AddNewObject(object obj)
        {
            if (objectId.Length != 0)
            {
                objects[objectId] = obj;
                objectId = string.Empty;
            }
        }

        public object GetExistingObject(string id, Type type, string name, string ns)
        {
            object obj;
            if (!objects.TryGetValue(id, out obj))
            {
                throw new SerializationException("Element '" + ns + ":" + name + "' refers to unknown object id '" + id + "'.");
            }
            if (!type.IsInstanceOfType(obj))
            {
                throw new SerializationException("Object with id '" + id + "' is not of type " + type + ".");
            }
            return obj;
        }

        public void StoreCollectionMemberInfo(object collection)
        {
            collectionMember = collection;
        }

        public object GetCollectionMember()
        {
            return collectionMember;
        }

        public void SkipUnknownElement(XmlReaderDelegator reader)
        {
            reader.UnderlyingReader.Skip();
        }

        public void CheckEndOfArray(XmlReaderDelegator reader, int arraySize, XmlDictionaryString itemName, XmlDictionaryString itemNamespace)
        {
            while (reader.NodeType != XmlNodeType.EndElement && reader.IsStartElement())
            {
                if (reader.IsStartElement(itemName, itemNamespace))
                {
                    throw new SerializationException("Array length exceeded: " + arraySize);
                }
                SkipUnknownElement(reader);
            }
            if (reader.UnderlyingReader.MoveToContent() != XmlNodeType.EndElement && reader.NodeType != XmlNodeType.None)
            {
                throw CreateUnexpectedStateException(XmlNodeType.EndElement, reader);
            }
        }

        /// <summary>Reads the element the reader is on as the declared type: through its registered
        /// contract, or as a simple value. Leaves the reader after the element.</summary>
        public object InternalDeserialize(XmlReaderDelegator reader, int id, RuntimeTypeHandle declaredTypeHandle, string name, string ns)
        {
            Type type = Type.GetTypeFromHandle(declaredTypeHandle);
            XmlReader xmlReader = reader.UnderlyingReader;
            ReadAttributes(reader);
            string reference = ReadIfNullOrRef(reader, type, true);
            if (reference == null)
            {
                return null;
            }
            if (reference.Length != 0)
            {
                return GetExistingObject(reference, type, name, ns);
            }
            // The declared type's contract is always used because xsi:type is not read, so a
            // derived type in the data is read as the declared type, unlike in the framework.
            DataContract contract = DataContract.GetDataContract(type);
            if (contract == null)
            {
                return ReadSimpleValue(reader, type);
            }
            using (XmlReader subtree = xmlReader.ReadSubtree())
            {
                subtree.Read();
                if (!subtree.IsEmptyElement)
                {
                    subtree.Read();
                }
                XmlReaderDelegator inner = new XmlReaderDelegator(subtree);
                CollectionDataContract collection = contract as CollectionDataContract;
                object obj;
                if (collectionMember != null && collection != null && collection.ReadGetOnly != null)
                {
                    AddNewObject(collectionMember);
                    collection.ReadGetOnly(inner, this);
                    obj = collectionMember;
                    collectionMember = null;
                }
                else
                {
                    obj = contract.Read(inner, this);
                }
                subtree.Close();
                xmlReader.Read();
                return obj;
            }
        }

        /// <summary>A type with no generated contract: a simple value from the element text, or an
        /// object with no data members.</summary>
        private object ReadSimpleValue(XmlReaderDelegator reader, Type type)
        {
            if (type == typeof(DateTimeOffset) && this is Json.XmlObjectSerializerReadContextComplexJson)
            {
                // JSON form: {"DateTime":"\/Date(milliseconds since 1970 UTC)\/","OffsetMinutes":n}
                XmlReader xml = reader.UnderlyingReader;
                xml.ReadStartElement();
                string date = xml.ReadElementContentAsString("DateTime", string.Empty);
                int offsetMinutes = XmlConvert.ToInt32(xml.ReadElementContentAsString("OffsetMinutes", string.Empty));
                xml.ReadEndElement();
                return DateTimeOffset.FromUnixTimeMilliseconds(long.Parse(date.Substring(6, date.Length - 8), CultureInfo.InvariantCulture)).ToOffset(TimeSpan.FromMinutes(offsetMinutes));
            }
            // In XML a DateTimeOffset is read here from a single xsd:dateTime text value. The
            // framework writes and reads it as an element with DateTime and OffsetMinutes
            // children, as the JSON branch above does.
            if (type == typeof(DateTimeOffset))
            {
                return XmlConvert.ToDateTimeOffset(reader.ReadElementContentAsString());
            }
            if (type == typeof(string) || type.IsPrimitive)
            {
                return Convert.ChangeType(reader.ReadElementContentAsString(), type, CultureInfo.InvariantCulture);
            }
            // A type that is neither simple nor registered becomes an uninitialized object, and
            // its content is skipped. The framework would read its members through a contract it
            // builds.
            object obj = XmlFormatReaderGenerator.UnsafeGetUninitializedObject(type);
            AddNewObject(obj);
            SkipUnknownElement(reader);
            return obj;
        }

        public static Exception CreateUnexpectedStateException(XmlNodeType expectedState, XmlReaderDelegator reader)
        {
            return new SerializationException("Expecting state '" + expectedState + "', encountered '" + reader.NodeType + "'.");
        }

        public static void ThrowNullValueReturnedForGetOnlyCollectionException(Type type)
        {
            throw new SerializationException("The get-only collection of type " + type + " returned a null value.");
        }
    }

    public class XmlObjectSerializerWriteContext : XmlObjectSerializerContext
    {
        private static readonly XmlDictionaryString[] DateTimeOffsetMemberNames = { new XmlDictionary().Add("DateTime"), new XmlDictionary().Add("OffsetMinutes") };
        public XmlDictionaryString CollectionItemName { get; private set; }

        public void IncrementCollectionCountGeneric<T>(XmlWriterDelegator writer, ICollection<T> collection)
        {
            IncrementItemCount(collection.Count);
        }

        public void WriteNull(XmlWriterDelegator writer, Type memberType, bool isMemberTypeSerializable)
        {
            if (writer.IsJson)
            {
                writer.UnderlyingWriter.WriteAttributeString("type", "null");
            }
            else
            {
                writer.UnderlyingWriter.WriteAttributeString("nil", DataContract.InstanceNamespace, "true");
            }
        }

        public void WriteString(XmlWriterDelegator writer, string value, XmlDictionaryString name, XmlDictionaryString ns)
        {
            writer.WriteStartElement(name, ns);
            if (value == null)
            {
                WriteNull(writer, typeof(string), true);
            }
            else
            {
                writer.UnderlyingWriter.WriteString(value);
            }
            writer.WriteEndElement();
        }

        public void WriteUri(XmlWriterDelegator writer, Uri value, XmlDictionaryString name, XmlDictionaryString ns)
        {
            WriteString(writer, value == null ? null : value.OriginalString, name, ns);
        }

        public void InternalSerialize(XmlWriterDelegator writer, object obj, bool isDeclaredType, bool writeXsiType, int declaredTypeID, RuntimeTypeHandle declaredTypeHandle)
        {
            // writeXsiType is ignored, so no xsi:type is written for a derived type. The framework
            // writes one when the runtime type differs from the declared type.
            InternalSerializeReference(writer, obj, isDeclaredType, writeXsiType, declaredTypeID, declaredTypeHandle);
        }

        /// <summary>Writes the object as the content of the element the writer is in.</summary>
        public void InternalSerializeReference(XmlWriterDelegator writer, object obj, bool isDeclaredType, bool writeXsiType, int declaredTypeID, RuntimeTypeHandle declaredTypeHandle)
        {
            DataContract contract = DataContract.GetDataContract(obj.GetType());
            CollectionDataContract collection = contract as CollectionDataContract;
            if (collection != null)
            {
                XmlDictionaryString outerItemName = CollectionItemName;
                CollectionItemName = collection.CollectionItemName;
                collection.Write(writer, obj, this);
                CollectionItemName = outerItemName;
            }
            else if (obj is DateTimeOffset && writer.IsJson)
            {
                DateTimeOffset value = (DateTimeOffset)obj;
                writer.UnderlyingWriter.WriteAttributeString("type", "object");
                WriteString(writer, "/Date(" + value.ToUnixTimeMilliseconds().ToString(CultureInfo.InvariantCulture) + ")/", DateTimeOffsetMemberNames[0], null);
                writer.WriteInt((int)value.Offset.TotalMinutes, DateTimeOffsetMemberNames[1], null);
            }
            else if (obj is DateTimeOffset)
            {
                // Written as xsd:dateTime text, unlike the framework's XML form with DateTime and
                // OffsetMinutes children.
                writer.UnderlyingWriter.WriteString(XmlConvert.ToString((DateTimeOffset)obj));
            }
            else if (obj is string || obj.GetType().IsPrimitive)
            {
                if (writer.IsJson && !(obj is string) && !(obj is bool) && !(obj is char))
                {
                    writer.UnderlyingWriter.WriteAttributeString("type", "number");
                }
                writer.UnderlyingWriter.WriteString(Convert.ToString(obj, CultureInfo.InvariantCulture));
            }
            else
            {
                if (writer.IsJson)
                {
                    writer.UnderlyingWriter.WriteAttributeString("type", "object");
                }
                // A class with no registered contract is written here as an element with no
                // members. The framework would build a contract for it and write its members.
                if (contract != null)
                {
                    contract.Write(writer, obj, this);
                }
            }
        }
    }
}

namespace System.Runtime.Serialization.Json
{
    public class XmlObjectSerializerReadContextComplexJson : XmlObjectSerializerReadContext
    {
        protected override bool IsNil(XmlReader reader)
        {
            return reader.GetAttribute("type") == "null";
        }

        /// <summary>JSON members may come in any order, so every member name is matched; an unknown
        /// element is skipped and gives -1.</summary>
        public int GetJsonMemberIndex(XmlReaderDelegator reader, XmlDictionaryString[] memberNames, int memberIndex, ExtensionDataObject extensionData)
        {
            for (int i = 0; i < memberNames.Length; i++)
            {
                if (reader.IsStartElement(memberNames[i], null))
                {
                    return i;
                }
            }
            SkipUnknownElement(reader);
            return -1;
        }

        public static void ThrowDuplicateMemberException(object obj, XmlDictionaryString[] memberNames, int memberIndex)
        {
            throw new SerializationException("Duplicate member '" + memberNames[memberIndex].Value + "' in JSON for type " + obj.GetType() + ".");
        }

        public static void ThrowMissingRequiredMembers(object obj, XmlDictionaryString[] memberNames, byte[] expectedElements, byte[] requiredElements)
        {
            List<string> missing = new List<string>();
            for (int i = 0; i < memberNames.Length; i++)
            {
                int bit = 1 << (i % 8);
                if ((expectedElements[i / 8] & requiredElements[i / 8] & bit) != 0)
                {
                    missing.Add(memberNames[i].Value);
                }
            }
            throw new SerializationException("Required members missing in JSON for type " + obj.GetType() + ": " + string.Join(", ", missing));
        }
    }

    /// <summary>
    /// Empty in this stub: the base class switches on writer.IsJson instead. In the framework this
    /// class carries the JSON-specific write logic.
    /// </summary>
    public class XmlObjectSerializerWriteContextComplexJson : XmlObjectSerializerWriteContext
    {
    }
}
