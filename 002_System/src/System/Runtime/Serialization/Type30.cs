/*
 * Fills an existing, setter-less List<AppVersion> from a JSON array instead of creating a new one.
 * The list comes from the context through GetCollectionMember. Each item element is deserialized
 * through the context and appended, foreign elements are skipped, and CheckEndOfArray verifies the
 * closing tag.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Diagnostics;
using System.Runtime.Serialization.Json;
using System.Security;
using System.Xml;

namespace System.Runtime.Serialization
{
    [System.Runtime.CompilerServices.__BlockReflection]





    public static class Type30
    {
        public static void ReadArrayOfAppVersionFromJsonIsGetOnly(XmlReaderDelegator reader, XmlObjectSerializerReadContextComplexJson context, XmlDictionaryString collectionItemName, XmlDictionaryString itemName, CollectionDataContract collectionContract)
        {
            int memberIndex = 0;

            // The list is taken from the owning object through the context, so items are appended
            // to its current contents.
            System.Collections.Generic.List<Microsoft.HockeyApp.Model.AppVersion> appVersions = (System.Collections.Generic.List<Microsoft.HockeyApp.Model.AppVersion>)context.GetCollectionMember();
            // If the reader is not on an item element, as with an empty array, the method returns
            // without reading anything or checking the end.
            if (reader.IsStartElement(itemName, collectionItemName))
            {
                if (appVersions == null)
                {
                    // A getter that returned null leaves nowhere to store the items, so this
                    // throws.
                    global::System.Runtime.Serialization.XmlObjectSerializerReadContext.ThrowNullValueReturnedForGetOnlyCollectionException(typeof(System.Collections.Generic.List<Microsoft.HockeyApp.Model.AppVersion>));
                }
                for (int i = 0; i < Int32.MaxValue; i++)
                {
                    if (reader.IsStartElement(itemName, collectionItemName))
                    {
                        context.IncrementItemCount(1);

                        Microsoft.HockeyApp.Model.AppVersion appVersion;
                        // Each item is read through the context as an AppVersion under the name
                        // "item".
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
                        // The decrement keeps skipped elements from counting toward the loop
                        // guard.
                        i--;
                    }
                    else
                    {
                        throw XmlObjectSerializerReadContext.CreateUnexpectedStateException(XmlNodeType.Element, reader);

                    }
                }
                // memberIndex stays 0. It is passed with the item name to confirm the reader
                // stopped at the array's end.
                context.CheckEndOfArray(reader, memberIndex, itemName, collectionItemName);
            }
        }

    }
}
