/*
 * Joins the generated readers and writers to their data contracts: each contract gets its name,
 * namespace and member names in the order the generated switch statements use, and its Read and
 * Write hand on to the generated code. Read, ReadInto and Write are the entry points.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using System.Xml;
using Microsoft.HockeyApp.Model;
using Microsoft.HockeyApp.Serialization;
using Microsoft.Identity.Core.Cache;
using Microsoft.IdentityModel.Clients.ActiveDirectory.Internal.ClientCreds;
using Microsoft.IdentityModel.Clients.ActiveDirectory.Internal.OAuth2;
using Onvif = ClassLibraryUWP.ServiceReferenceONVIF;

namespace System.Runtime.Serialization.Generated
{
    /// <summary>
    /// Every contract is registered in the static constructor, so none of them exists until some
    /// member of this class has first been used.
    /// </summary>
    public static class GeneratedContracts
    {
        /// <summary>
        /// The namespace shared by the three ClassLibraryUWP ONVIF class contracts below.
        /// </summary>
        private const string OnvifNamespace = "http://schemas.datacontract.org/2004/07/ClassLibraryUWP.ServiceReferenceONVIF";
        /// <summary>
        /// The namespace of the unsigned-int list contract, whose items are unsignedInt elements.
        /// </summary>
        private const string ArraysNamespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays";

        /// <summary>
        /// The runtime runs this once, before the first call to Read, ReadInto or Write, so those
        /// entry points always find these contracts registered.
        /// </summary>
        static GeneratedContracts()
        {
            // The member names after the contract name and namespace are in ordinal order, so
            // capitals sort first (Name, UseCount, token in ConfigurationEntity). Inserting or
            // reordering a name shifts the positions that the generated reader and writer expect.
            Json(new ClassDataContract(typeof(ServiceModel.ExceptionDetail), "ExceptionDetail", "", "HelpLink", "InnerException", "Message", "StackTrace", "Type"), Type23.ReadExceptionDetailFromJson, Type24.WriteExceptionDetailToJson);
            Json(new ClassDataContract(typeof(AdalUserInfo), "AdalUserInfo", "", "DisplayableId", "FamilyName", "GivenName", "IdentityProvider", "PasswordChangeUrl", "PasswordExpiresOn", "UniqueId"), Type93.ReadAdalUserInfoFromJson, Type94.WriteAdalUserInfoToJson);
            Json(new ClassDataContract(typeof(IdToken), "IdToken", "", "email", "family_name", "given_name", "idp", "iss", "oid", "pwd_exp", "pwd_url", "sub", "tid", "upn"), Type97.ReadIdTokenFromJson, Type98.WriteIdTokenToJson);
            Json(new ClassDataContract(typeof(DeviceAuthPayload), "DeviceAuthPayload", "", "aud", "iat", "nonce"), Type178.ReadDeviceAuthPayloadFromJson, Type179.WriteDeviceAuthPayloadToJson);
            Json(new ClassDataContract(typeof(JsonWebToken.JWTPayload), "JsonWebToken.JWTPayload", "", "aud", "exp", "iss", "jti", "nbf", "sub"), Type182.ReadJsonWebToken_JWTPayloadFromJson, Type183.WriteJsonWebToken_JWTPayloadToJson);
            Json(new ClassDataContract(typeof(JsonWebToken.JWTHeaderWithCertificate), "JsonWebToken.JWTHeaderWithCertificate", "", "alg", "typ", "x5c", "x5t"), Type186.ReadJsonWebToken_JWTHeaderWithCertificateFromJson, Type187.WriteJsonWebToken_JWTHeaderWithCertificateToJson);
            Json(new ClassDataContract(typeof(FeedbackResponseSingle), "FeedbackResponseSingle", "", "feedback", "status", "token"), Type45.ReadFeedbackResponseSingleFromJson, Type46.WriteFeedbackResponseSingleToJson);
            Json(new ClassDataContract(typeof(FeedbackThread), "FeedbackThread", "", "created_at", "email", "id", "messages", "name", "status", "token"), Type49.ReadFeedbackThreadFromJson, Type50.WriteFeedbackThreadToJson);
            // A collection contract takes three delegates: a reader that builds a new list, a
            // reader that fills a list already held by a get-only member, and a writer. Each item
            // carries the name item.
            JsonCollection(new CollectionDataContract(typeof(List<AppVersion>), "ArrayOfAppVersion", "", "item"), Type28.ReadArrayOfAppVersionFromJson, Type30.ReadArrayOfAppVersionFromJsonIsGetOnly, Type29.WriteArrayOfAppVersionToJson);
            JsonCollection(new CollectionDataContract(typeof(List<string>), "ArrayOfstring", "", "item"), Type173.ReadArrayOfstringFromJson, Type175.ReadArrayOfstringFromJsonIsGetOnly, Type174.WriteArrayOfstringToJson);
            JsonCollection(new CollectionDataContract(typeof(List<FeedbackMessage>), "ArrayOfFeedbackMessage", "", "item"), Type54.ReadArrayOfFeedbackMessageFromJson, Type56.ReadArrayOfFeedbackMessageFromJsonIsGetOnly, Type55.WriteArrayOfFeedbackMessageToJson);
            // This DeviceEntity is the global ServiceReferenceONVIF type, a different type from
            // the ClassLibraryUWP DeviceEntity registered below. Both use the contract name
            // DeviceEntity and differ only in their XML namespace.
            Xml(new ClassDataContract(typeof(global::ServiceReferenceONVIF.DeviceEntity), "DeviceEntity", "http://schemas.datacontract.org/2004/07/ServiceReferenceONVIF", "token"), Onvif.Type15.ReadDeviceEntityFromXml, Onvif.Type16.WriteDeviceEntityToXml);
            Xml(new ClassDataContract(typeof(Onvif.DataEntity), "DataEntity", OnvifNamespace, "token"), Onvif.Type17.ReadDataEntityFromXml, Onvif.Type18.WriteDataEntityToXml);
            Xml(new ClassDataContract(typeof(Onvif.ConfigurationEntity), "ConfigurationEntity", OnvifNamespace, "Name", "UseCount", "token"), Onvif.Type19.ReadConfigurationEntityFromXml, Onvif.Type20.WriteConfigurationEntityToXml);
            Xml(new ClassDataContract(typeof(Onvif.DeviceEntity), "DeviceEntity", OnvifNamespace, "token"), Onvif.Type21.ReadDeviceEntityFromXml, Onvif.Type22.WriteDeviceEntityToXml);
            // An XML list of uint, built and registered here instead of through one of the
            // helpers.
            CollectionDataContract unsignedInts = new CollectionDataContract(typeof(List<uint>), "ArrayOfunsignedInt", ArraysNamespace, "unsignedInt");
            // The lambda captures unsignedInts, so it reads the item name and namespace from the
            // contract each time it runs, not once when the lambda is created.
            unsignedInts.ReadGetOnly = (reader, context) => Type14.ReadArrayOfunsignedIntFromXmlIsGetOnly(reader, context, unsignedInts.CollectionItemName, unsignedInts.Namespace, unsignedInts);
            // Registration comes after ReadGetOnly is set, so the contract is complete when it is
            // registered, as in the helpers.
            DataContract.Register(unsignedInts);
        }

        /// <summary>Reads one object of the type from XML, or from JSON when json is true.</summary>
        public static object Read(Stream stream, Type type, bool json)
        {
            // Does no work of its own; the call reaches DataContract only after the static
            // constructor has registered every contract above.
            return DataContract.ReadObject(stream, type, json);
        }

        /// <summary>Reads the items into a list that already exists, as for a member with no setter.</summary>
        public static void ReadInto(Stream stream, object collection, bool json)
        {
            // Nothing is returned: the items go into the collection that the caller passed in and
            // still holds.
            DataContract.ReadIntoCollection(stream, collection, json);
        }

        /// <summary>Writes the object as XML, or as JSON when json is true.</summary>
        public static void Write(Stream stream, object obj, bool json)
        {
            // The output goes only to stream; nothing is returned.
            DataContract.WriteObject(stream, obj, json);
        }

        /// <summary>
        /// Wraps the typed generated delegates in the contract's untyped Read and Write, then
        /// registers the contract.
        /// </summary>
        private static void Json(ClassDataContract contract, Func<XmlReaderDelegator, XmlObjectSerializerReadContextComplexJson, XmlDictionaryString, XmlDictionaryString[], object> read, Action<XmlWriterDelegator, object, XmlObjectSerializerWriteContextComplexJson, ClassDataContract, XmlDictionaryString[]> write)
        {
            // The cast throws InvalidCastException for any other kind of context. The contract
            // name and member names are read from contract on each call, not captured as values
            // now.
            contract.Read = (reader, context) => read(reader, (XmlObjectSerializerReadContextComplexJson)context, contract.Name, contract.MemberNames);
            // The writer gets the contract itself as well as its member names.
            contract.Write = (writer, obj, context) => write(writer, obj, (XmlObjectSerializerWriteContextComplexJson)context, contract, contract.MemberNames);
            // Register comes last, so Read and Write are already set when the contract is
            // registered.
            DataContract.Register(contract);
        }

        /// <summary>
        /// The same pattern for lists, with a third delegate for collections held by a get-only
        /// member.
        /// </summary>
        private static void JsonCollection(CollectionDataContract contract, Func<XmlReaderDelegator, XmlObjectSerializerReadContextComplexJson, XmlDictionaryString, XmlDictionaryString, CollectionDataContract, object> read, Action<XmlReaderDelegator, XmlObjectSerializerReadContextComplexJson, XmlDictionaryString, XmlDictionaryString, CollectionDataContract> readGetOnly, Action<XmlWriterDelegator, object, XmlObjectSerializerWriteContextComplexJson, CollectionDataContract> write)
        {
            // Passes the namespace, then the item name, then the contract; the same context cast
            // applies here as in Json.
            contract.Read = (reader, context) => read(reader, (XmlObjectSerializerReadContextComplexJson)context, contract.Namespace, contract.CollectionItemName, contract);
            contract.ReadGetOnly = (reader, context) => readGetOnly(reader, (XmlObjectSerializerReadContextComplexJson)context, contract.Namespace, contract.CollectionItemName, contract);
            contract.Write = (writer, obj, context) => write(writer, obj, (XmlObjectSerializerWriteContextComplexJson)context, contract);
            DataContract.Register(contract);
        }

        /// <summary>
        /// XML class contracts take the base context types, so no cast is needed, and the reader
        /// also gets the namespace of each member.
        /// </summary>
        private static void Xml(ClassDataContract contract, Func<XmlReaderDelegator, XmlObjectSerializerReadContext, XmlDictionaryString[], XmlDictionaryString[], object> read, Action<XmlWriterDelegator, object, XmlObjectSerializerWriteContext, ClassDataContract> write)
        {
            contract.Read = (reader, context) => read(reader, context, contract.MemberNames, contract.MemberNamespaces);
            contract.Write = (writer, obj, context) => write(writer, obj, context, contract);
            DataContract.Register(contract);
        }
    }
}
