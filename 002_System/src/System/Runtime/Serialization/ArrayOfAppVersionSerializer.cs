/*
 * Converts a list of HockeyApp AppVersion records to and from a JSON array. Type28 creates a new
 * list and appends one AppVersion per item element, delegating each item to the context. Type29
 * marks the element as an array and writes each entry inside an item element, or a null marker for
 * a null entry.
 */
using System.Runtime.Serialization.Json;
using System.Xml;

namespace System.Runtime.Serialization
{
    [System.Runtime.CompilerServices.__BlockReflection]





    public static class Type28
    {
        public static object ReadArrayOfAppVersionFromJson(XmlReaderDelegator reader, XmlObjectSerializerReadContextComplexJson context, XmlDictionaryString collectionItemName, XmlDictionaryString itemName, CollectionDataContract collectionContract)
        {


            System.Collections.Generic.List<Microsoft.HockeyApp.Model.AppVersion> appVersions = new System.Collections.Generic.List<Microsoft.HockeyApp.Model.AppVersion>();
            // The list is registered before its items are read, so references inside the items can
            // resolve back to it.
            context.AddNewObject(appVersions);
            string objectId = context.GetObjectId();
            // The bound is only a guard, since the closing tag ends the loop. Skipped elements
            // undo their increment so they do not count.
            for (int i = 0; i < Int32.MaxValue; i++)
            {
                // For an array of two versions, this branch runs twice, once per item, and the
                // following end element breaks the loop, leaving a list of two entries.
                if (reader.IsStartElement(itemName, collectionItemName))
                {
                    context.IncrementItemCount(1);

                    Microsoft.HockeyApp.Model.AppVersion appVersion;
                    // Each item is deserialized by the context with AppVersion as the declared
                    // type and "item" as the member name.
                    appVersion = (Microsoft.HockeyApp.Model.AppVersion)context.InternalDeserialize(reader, -3, typeof(Microsoft.HockeyApp.Model.AppVersion).TypeHandle, "item", string.Empty);
                    appVersions.Add(appVersion);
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
                    // A node that is neither an element nor a closing tag, such as stray text,
                    // raises an unexpected-state error.
                    throw XmlObjectSerializerReadContext.CreateUnexpectedStateException(XmlNodeType.Element, reader);

                }
            }
            // An array with no items returns an empty list rather than null.
            return appVersions;

        }

    }

    [System.Runtime.CompilerServices.__BlockReflection]





    public static class Type29
    {
        public static void WriteArrayOfAppVersionToJson(XmlWriterDelegator writer, object obj, XmlObjectSerializerWriteContextComplexJson context, global::System.Runtime.Serialization.CollectionDataContract collectionContract)
        {
            System.Collections.Generic.List<Microsoft.HockeyApp.Model.AppVersion> appVersions = ((System.Collections.Generic.List<Microsoft.HockeyApp.Model.AppVersion>)obj);
            global::System.Xml.XmlDictionaryString itemName = context.CollectionItemName;
            // The item count is increased by the list's size before any item is written.
            context.IncrementCollectionCountGeneric<Microsoft.HockeyApp.Model.AppVersion>(writer, appVersions);
            // The type="array" attribute is how the JSON writer is told to emit this element as a
            // JSON array.
            writer.WriteAttributeString(null, "type", string.Empty, "array");
            foreach (Microsoft.HockeyApp.Model.AppVersion appVersion in appVersions)
            {
                // Every entry, including a null one, gets its own item element, so the array
                // length equals the list's Count.
                writer.WriteStartElement(itemName, null);
                if (appVersion == null)
                {
                    context.WriteNull(writer, typeof(Microsoft.HockeyApp.Model.AppVersion), true);
                }
                else
                {
                    // The context receives whether the runtime type is exactly AppVersion, along
                    // with the declared type handle.
                    context.InternalSerializeReference(writer, appVersion, appVersion.GetType().TypeHandle.Equals(typeof(Microsoft.HockeyApp.Model.AppVersion).TypeHandle), false, -3, typeof(Microsoft.HockeyApp.Model.AppVersion).TypeHandle);
                }
                writer.WriteEndElement();
            }
        }

    }
}
