/*
 * Reads a repeated XML item element of unsigned integers into a List<uint> that the read context
 * already holds, for a collection member with no setter that has to be filled in place. The
 * context supplies the list through GetCollectionMember and tracks item counts and object
 * identity. The reader is walked node by node: matching items are parsed as uint and appended,
 * foreign elements are skipped, and CheckEndOfArray confirms the closing tag.
 */
using Microsoft.HockeyApp.Model;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization;
using System.Xml;
using ClassLibraryUWP.ServiceReferenceONVIF;

namespace Microsoft.HockeyApp.Serialization
{
    [System.Runtime.CompilerServices.__BlockReflection]





    public static class Type14
    {
        public static void ReadArrayOfunsignedIntFromXmlIsGetOnly(global::System.Runtime.Serialization.XmlReaderDelegator reader, global::System.Runtime.Serialization.XmlObjectSerializerReadContext context, global::System.Xml.XmlDictionaryString collectionItemName, global::System.Xml.XmlDictionaryString collectionItemNamespace, global::System.Runtime.Serialization.CollectionDataContract collectionContract)
        {
            // The list is fetched from the context rather than created, so parsed items are
            // appended after anything it already holds.
            global::System.Collections.Generic.List<uint> unsignedInts = (global::System.Collections.Generic.List<uint>)context.GetCollectionMember();
            int memberIndex = 0;
            // When the reader is not on an item element, as with an empty collection, nothing is
            // read and the list stays as it was.
            if (reader.IsStartElement(collectionItemName, collectionItemNamespace))
            {
                if (unsignedInts == null)
                {
                    // A get-only member whose getter yields null gives the items nowhere to go, so
                    // reading stops with an exception.
                    global::System.Runtime.Serialization.XmlObjectSerializerReadContext.ThrowNullValueReturnedForGetOnlyCollectionException(typeof(global::System.Collections.Generic.List<uint>));
                }
                context.AddNewObject(unsignedInts);
                // The bound is only a guard, since the closing tag ends the loop. Skipped foreign
                // elements undo their increment, so only handled nodes count.
                for (int i = 0; i < Int32.MaxValue; i++)
                {
                    if (reader.IsStartElement(collectionItemName, collectionItemNamespace))
                    {
                        context.IncrementItemCount(1);
                        context.ReadAttributes(reader);
                        uint item;
                        // ReadIfNullOrRef yields null for a nil element, an empty string for an
                        // inline value and a reference id otherwise. A uint accepts only the
                        // inline case.
                        string itemObjectId = context.ReadIfNullOrRef(reader, typeof(uint), DataContract.IsValueTypeFromHandle(typeof(uint).TypeHandle));
                        if (itemObjectId == null)
                        {
                            throw new System.Runtime.Serialization.SerializationException("ValueType 'System.UInt32' cannot be null.");
                        }
                        else if (itemObjectId.Length == 0)
                        {
                            itemObjectId = context.GetObjectId();
                            // A value type cannot carry an object id, so an item that declares one
                            // is rejected.
                            if (itemObjectId.Length != 0)
                            {
                                throw new System.Runtime.Serialization.SerializationException("ValueType 'System.UInt32' cannot have id.");
                            }
                            item = reader.ReadElementContentAsUnsignedInt();
                        }
                        else
                        {
                            throw new System.Runtime.Serialization.SerializationException("ValueType 'System.UInt32' cannot have ref to another object.");
                        }
                        // For <item>3</item><item>7</item> followed by the closing tag, 3 and then
                        // 7 are appended, and the loop breaks at the end element.
                        unsignedInts.Add(item);
                    }
                    else if (reader.NodeType == global::System.Xml.XmlNodeType.EndElement)
                    {
                        break;
                    }
                    else if (reader.IsStartElement())
                    {
                        context.SkipUnknownElement(reader);
                        i--;
                    }
                    else
                    {
                        // Any other node kind, such as stray text between items, is reported as an
                        // unexpected state.
                        throw global::System.Runtime.Serialization.XmlObjectSerializerReadContext.CreateUnexpectedStateException(XmlNodeType.Element, reader);

                    }
                }
                context.CheckEndOfArray(reader, memberIndex, collectionItemName, collectionItemNamespace);
            }
        }

    }

}
