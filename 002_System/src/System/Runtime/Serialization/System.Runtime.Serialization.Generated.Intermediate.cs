/*
 * Converts two identity records between objects and the JSON element stream that the data contract
 * JSON serializer walks: a cached user-info record and an ID token, each with one reader and one
 * writer. Each reader creates its object without running a constructor and registers it with the
 * context. It then loops over the incoming elements, maps each name to a member index and fills
 * that member, so members may arrive in any order and absent ones keep their default values. A
 * bitmask in each reader marks which members are still unread, and meeting a member whose bit is
 * already cleared raises a duplicate-member error. Each writer emits members in the fixed index
 * order of its memberNames array, which must list the same names at the same positions as the
 * array the matching reader gets.
 */
namespace System.Runtime.Serialization {
    [System.Runtime.CompilerServices.__BlockReflectionAttribute]
    public static class Type93 {
        /// <summary>
        /// Reads one AdalUserInfo from the current JSON object and returns it boxed as object. The
        /// returned instance is the one registered with the context at the start, so the context
        /// already holds it while its members are being filled.
        /// </summary>
        public static object ReadAdalUserInfoFromJson(System.Runtime.Serialization.XmlReaderDelegator xmlReader, System.Runtime.Serialization.Json.XmlObjectSerializerReadContextComplexJson context, System.Xml.XmlDictionaryString inlinedMemberName, System.Xml.XmlDictionaryString[] memberNames) {
            // The nullable date and its unwrapped value live at method scope because case 5 reads
            // into the plain value first and wraps it into the nullable only once it knows the
            // JSON held a value rather than null.
            System.Nullable<System.DateTimeOffset> local_PasswordExpiresOn = default(System.Nullable<System.DateTimeOffset>);
            System.DateTimeOffset local_PasswordExpiresOn_i = default(System.DateTimeOffset);
            // Created without running a constructor, so any member the JSON omits stays at its
            // default: null for the strings and the Uri, and no value for the date.
            Microsoft.Identity.Core.Cache.AdalUserInfo local_this = (Microsoft.Identity.Core.Cache.AdalUserInfo)(XmlFormatReaderGenerator.UnsafeGetUninitializedObject(typeof(Microsoft.Identity.Core.Cache.AdalUserInfo)));
            // The object is registered before any member is read, and each string value read below
            // is registered the same way, so later reference ids in this graph can resolve to it.
            context.AddNewObject(local_this);
            // Counts all seven members against the context's item tally once, up front, however
            // many members the JSON actually carries.
            context.IncrementItemCount(7);
            // Bitmask of members not yet read, where bit n stands for memberNames[n]. After the
            // seven ORs below it equals 127 (0x7F). The case that reads member n clears bit n, so
            // reading DisplayableId first turns 127 into 127 & 254 = 126.
            byte local_objectsToBeRead = (byte)0;
            local_objectsToBeRead |= (byte)1;
            local_objectsToBeRead |= (byte)2;
            local_objectsToBeRead |= (byte)4;
            local_objectsToBeRead |= (byte)8;
            local_objectsToBeRead |= (byte)16 /* 0x10 */;
            local_objectsToBeRead |= (byte)32 /* 0x20 */;
            local_objectsToBeRead |= (byte)64 /* 0x40 */;
            // Index of the member matched last, handed to GetJsonMemberIndex on each step. It
            // starts at -1 because nothing has matched yet. Each case sets it before its duplicate
            // check so that the error names the right member.
            int local_jsonMemberIndex = -1;
            // Visits each child element in whatever order the JSON lists them. The loop ends when
            // no element remains, and nothing afterwards checks that every bit was cleared, so
            // missing members are accepted.
            while (XmlObjectSerializerReadContext.MoveToNextElement(xmlReader)) {
                // Maps the current element's name to its position in memberNames. Any result
                // outside 0 to 6 matches no case, so this method assigns nothing for that element.
                switch (context.GetJsonMemberIndex(xmlReader, memberNames, local_jsonMemberIndex, null)) {
                    case 0: {
                        local_jsonMemberIndex = 0;
                        // A cleared bit 1 means DisplayableId was already read from this object,
                        // so a second occurrence is reported as a duplicate member instead of
                        // overwriting the first value.
                        if ((local_objectsToBeRead & 1) != 1) {
                            System.Runtime.Serialization.Json.XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_this, memberNames, local_jsonMemberIndex);
                            break;
                        }
                        // The element's attributes are read before its value so that the null and
                        // reference check on the next line can use them.
                        context.ReadAttributes(xmlReader);
                        // Returns null for a JSON null, an empty string when a new value follows,
                        // and otherwise the id of an object already seen in this graph. The three
                        // branches below handle these outcomes in that order.
                        string local_DisplayableId_objectId = context.ReadIfNullOrRef(xmlReader, typeof(string), true);
                        string local_DisplayableId;
                        if (local_DisplayableId_objectId == null) {
                            local_DisplayableId = null;
                        }
                        else if (local_DisplayableId_objectId.Length == 0) {
                            // For a new value, the id is taken from the context and the text is
                            // read. Adding the string to the context lets a later element carrying
                            // a reference to that id resolve to this same string.
                            local_DisplayableId_objectId = context.GetObjectId();
                            local_DisplayableId = xmlReader.ReadElementContentAsString();
                            context.AddNewObject(local_DisplayableId);
                        }
                        else {
                            // Reference case: the id points at a string already read in this
                            // graph. The member name and the empty namespace are passed so that a
                            // failed lookup can name the member.
                            local_DisplayableId = (string)context.GetExistingObject(local_DisplayableId_objectId, typeof(string), "DisplayableId", "");
                        }
                        // A JSON null is assigned explicitly, so DisplayableId ends as null in
                        // that case too.
                        local_this.DisplayableId = local_DisplayableId;
                        // 254 has every bit set except 1, so only DisplayableId's flag is cleared
                        // and the other pending members stay marked as unread.
                        local_objectsToBeRead &= (byte)254;
                        break;
                    }
                    case 1: {
                        local_jsonMemberIndex = 1;
                        // Same pattern as DisplayableId, using bit 2. The remaining string members
                        // differ only in property, bit and mask.
                        if ((local_objectsToBeRead & 2) != 2) {
                            System.Runtime.Serialization.Json.XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_this, memberNames, local_jsonMemberIndex);
                            break;
                        }
                        context.ReadAttributes(xmlReader);
                        string local_FamilyName_objectId = context.ReadIfNullOrRef(xmlReader, typeof(string), true);
                        string local_FamilyName;
                        if (local_FamilyName_objectId == null) {
                            local_FamilyName = null;
                        }
                        else if (local_FamilyName_objectId.Length == 0) {
                            local_FamilyName_objectId = context.GetObjectId();
                            local_FamilyName = xmlReader.ReadElementContentAsString();
                            context.AddNewObject(local_FamilyName);
                        }
                        else {
                            local_FamilyName = (string)context.GetExistingObject(local_FamilyName_objectId, typeof(string), "FamilyName", "");
                        }
                        local_this.FamilyName = local_FamilyName;
                        // 253 clears bit 2 only. If FamilyName is the first member read, 127 & 253
                        // = 125.
                        local_objectsToBeRead &= (byte)253;
                        break;
                    }
                    case 2: {
                        local_jsonMemberIndex = 2;
                        // Bit 4 tracks GivenName, and a second GivenName element raises the
                        // duplicate error.
                        if ((local_objectsToBeRead & 4) != 4) {
                            System.Runtime.Serialization.Json.XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_this, memberNames, local_jsonMemberIndex);
                            break;
                        }
                        context.ReadAttributes(xmlReader);
                        string local_GivenName_objectId = context.ReadIfNullOrRef(xmlReader, typeof(string), true);
                        string local_GivenName;
                        if (local_GivenName_objectId == null) {
                            local_GivenName = null;
                        }
                        else if (local_GivenName_objectId.Length == 0) {
                            local_GivenName_objectId = context.GetObjectId();
                            local_GivenName = xmlReader.ReadElementContentAsString();
                            context.AddNewObject(local_GivenName);
                        }
                        else {
                            local_GivenName = (string)context.GetExistingObject(local_GivenName_objectId, typeof(string), "GivenName", "");
                        }
                        local_this.GivenName = local_GivenName;
                        // 251 clears bit 4 and leaves the other six flags as they are.
                        local_objectsToBeRead &= (byte)251;
                        break;
                    }
                    case 3: {
                        local_jsonMemberIndex = 3;
                        // Bit 8 tracks IdentityProvider.
                        if ((local_objectsToBeRead & 8) != 8) {
                            System.Runtime.Serialization.Json.XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_this, memberNames, local_jsonMemberIndex);
                            break;
                        }
                        context.ReadAttributes(xmlReader);
                        string local_IdentityProvider_objectId = context.ReadIfNullOrRef(xmlReader, typeof(string), true);
                        string local_IdentityProvider;
                        if (local_IdentityProvider_objectId == null) {
                            local_IdentityProvider = null;
                        }
                        else if (local_IdentityProvider_objectId.Length == 0) {
                            local_IdentityProvider_objectId = context.GetObjectId();
                            local_IdentityProvider = xmlReader.ReadElementContentAsString();
                            context.AddNewObject(local_IdentityProvider);
                        }
                        else {
                            local_IdentityProvider = (string)context.GetExistingObject(local_IdentityProvider_objectId, typeof(string), "IdentityProvider", "");
                        }
                        local_this.IdentityProvider = local_IdentityProvider;
                        // 247 clears bit 8 only.
                        local_objectsToBeRead &= (byte)247;
                        break;
                    }
                    case 4: {
                        local_jsonMemberIndex = 4;
                        // Bit 16 tracks PasswordChangeUrl, the one Uri member of this record.
                        if ((local_objectsToBeRead & 16 /* 0x10 */) != 16 /* 0x10 */) {
                            System.Runtime.Serialization.Json.XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_this, memberNames, local_jsonMemberIndex);
                            break;
                        }
                        context.ReadAttributes(xmlReader);
                        // The null, new and reference branches mirror the string members, but the
                        // value is read as a Uri and a looked-up object is cast to Uri.
                        string local_PasswordChangeUrl_objectId = context.ReadIfNullOrRef(xmlReader, typeof(Uri), true);
                        Uri local_PasswordChangeUrl;
                        if (local_PasswordChangeUrl_objectId == null) {
                            local_PasswordChangeUrl = null;
                        }
                        else if (local_PasswordChangeUrl_objectId.Length == 0) {
                            local_PasswordChangeUrl_objectId = context.GetObjectId();
                            // The element text is parsed as a Uri here rather than stored as a
                            // string.
                            local_PasswordChangeUrl = xmlReader.ReadElementContentAsUri();
                            context.AddNewObject(local_PasswordChangeUrl);
                        }
                        else {
                            local_PasswordChangeUrl = (Uri)context.GetExistingObject(local_PasswordChangeUrl_objectId, typeof(Uri), "PasswordChangeUrl", "");
                        }
                        local_this.PasswordChangeUrl = local_PasswordChangeUrl;
                        // 239 clears bit 16 only.
                        local_objectsToBeRead &= (byte)239;
                        break;
                    }
                    case 5: {
                        local_jsonMemberIndex = 5;
                        // Bit 32 tracks PasswordExpiresOn.
                        if ((local_objectsToBeRead & 32 /* 0x20 */) != 32 /* 0x20 */) {
                            System.Runtime.Serialization.Json.XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_this, memberNames, local_jsonMemberIndex);
                            break;
                        }
                        context.ReadAttributes(xmlReader);
                        // DateTimeOffset is a struct, so it cannot share identity through
                        // references. A JSON null gives an empty nullable, a new value is read
                        // through the context, and a reference throws.
                        string local_PasswordExpiresOn_objectId = context.ReadIfNullOrRef(xmlReader, typeof(DateTimeOffset), true);
                        if (local_PasswordExpiresOn_objectId == null) {
                            local_PasswordExpiresOn = (DateTimeOffset?)(null);
                        }
                        else if (local_PasswordExpiresOn_objectId.Length == 0) {
                            local_PasswordExpiresOn_objectId = context.GetObjectId();
                            // Even for a new value, an id attached to the element is an error,
                            // because a value type has no identity that a later reference could
                            // point to.
                            if (local_PasswordExpiresOn_objectId.Length != 0) {
                                throw new System.Runtime.Serialization.SerializationException(("ValueType 'System.DateTimeOffset' cannot have id."));
                            }
                            // The date is read through the context's general deserialization path
                            // rather than a single reader call. The -3 and the type handle are the
                            // same ones the writer passes to InternalSerialize for this member.
                            local_PasswordExpiresOn_i = (DateTimeOffset)(context.InternalDeserialize(xmlReader, -3, typeof(DateTimeOffset).TypeHandle, "PasswordExpiresOn", ""));
                        }
                        else {
                            // A reference id on a value type throws instead of looking up a shared
                            // object.
                            throw new System.Runtime.Serialization.SerializationException(("ValueType 'System.DateTimeOffset' cannot have ref to another object."));
                        }
                        // A non-null id means a value was read, so it is wrapped here. For a JSON
                        // null, the nullable keeps the empty value set in the first branch.
                        if (local_PasswordExpiresOn_objectId != null) {
                            local_PasswordExpiresOn = new System.Nullable<System.DateTimeOffset>(local_PasswordExpiresOn_i);
                        }
                        local_this.PasswordExpiresOn = local_PasswordExpiresOn;
                        // 223 clears bit 32 only.
                        local_objectsToBeRead &= (byte)223;
                        break;
                    }
                    case 6: {
                        local_jsonMemberIndex = 6;
                        // Bit 64 tracks UniqueId, the last of the seven members.
                        if ((local_objectsToBeRead & 64 /* 0x40 */) != 64 /* 0x40 */) {
                            System.Runtime.Serialization.Json.XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_this, memberNames, local_jsonMemberIndex);
                            break;
                        }
                        context.ReadAttributes(xmlReader);
                        // UniqueId is read the same way as the other string members.
                        string local_UniqueId_objectId = context.ReadIfNullOrRef(xmlReader, typeof(string), true);
                        string local_UniqueId;
                        if (local_UniqueId_objectId == null) {
                            local_UniqueId = null;
                        }
                        else if (local_UniqueId_objectId.Length == 0) {
                            local_UniqueId_objectId = context.GetObjectId();
                            local_UniqueId = xmlReader.ReadElementContentAsString();
                            context.AddNewObject(local_UniqueId);
                        }
                        else {
                            local_UniqueId = (string)context.GetExistingObject(local_UniqueId_objectId, typeof(string), "UniqueId", "");
                        }
                        local_this.UniqueId = local_UniqueId;
                        // 191 clears bit 64. If all seven members were read once each, the mask is
                        // now 0.
                        local_objectsToBeRead &= (byte)191;
                        break;
                    }
                }
            }
            // Returns the filled object whether or not every bit in the mask was cleared.
            return local_this;
        }
    }
}
namespace System.Runtime.Serialization {
    [System.Runtime.CompilerServices.__BlockReflectionAttribute]
    public static class Type94 {
        /// <summary>
        /// Writes one AdalUserInfo as seven JSON members in index order 0 to 6. Each element name
        /// comes from its position in memberNames, so the array here must match the reader's array
        /// position for position.
        /// </summary>
        public static void WriteAdalUserInfoToJson(System.Runtime.Serialization.XmlWriterDelegator writer, object obj, System.Runtime.Serialization.Json.XmlObjectSerializerWriteContextComplexJson context, System.Runtime.Serialization.ClassDataContract dataContract, System.Xml.XmlDictionaryString[] memberNames) {
            Microsoft.Identity.Core.Cache.AdalUserInfo local_this = (Microsoft.Identity.Core.Cache.AdalUserInfo)obj;
            // Counts seven items, matching the reader's count, before any member is written.
            context.IncrementItemCount(7);
            // WriteString takes the property value and the member name. How a null string is
            // represented is decided inside that call, not here.
            context.WriteString(writer, local_this.DisplayableId, memberNames[0], null);
            context.WriteString(writer, local_this.FamilyName, memberNames[1], null);
            context.WriteString(writer, local_this.GivenName, memberNames[2], null);
            context.WriteString(writer, local_this.IdentityProvider, memberNames[3], null);
            // The Uri goes through its own context call, which pairs with ReadElementContentAsUri
            // in the reader.
            context.WriteUri(writer, local_this.PasswordChangeUrl, memberNames[4], null);
            // The date member opens its element explicitly because the null and InternalSerialize
            // calls below write only the content. WriteEndElement must close it before UniqueId is
            // written.
            writer.WriteStartElement(memberNames[5], null);
            DateTimeOffset? local_PasswordExpiresOn = local_this.PasswordExpiresOn;
            // When the nullable is empty this holds the default date, but that value is used only
            // in the else branch, which runs only when HasValue is true.
            DateTimeOffset local_PasswordExpiresOn_i = local_PasswordExpiresOn.HasValue ? local_PasswordExpiresOn.Value : default(DateTimeOffset);
            // The expression is 1 when the nullable has no value, so an unset expiry is written as
            // a JSON null, which the reader turns back into an empty nullable.
            if ((local_PasswordExpiresOn.HasValue ? 0 : 1) != 0) {
                context.WriteNull(writer, typeof(DateTimeOffset), true);
            }
            else {
                // The third argument compares the boxed value's runtime type with DateTimeOffset.
                // The -3 and the declared type handle are the same ones the reader passes to
                // InternalDeserialize.
                context.InternalSerialize(writer, local_PasswordExpiresOn_i, local_PasswordExpiresOn_i.GetType().TypeHandle.Equals(typeof(DateTimeOffset).TypeHandle), false, -3, typeof(DateTimeOffset).TypeHandle);
            }
            // Closes the element opened for memberNames[5] in both branches, so UniqueId follows
            // as a sibling rather than nested inside the date.
            writer.WriteEndElement();
            context.WriteString(writer, local_this.UniqueId, memberNames[6], null);
        }
    }
}
namespace System.Runtime.Serialization {
    [System.Runtime.CompilerServices.__BlockReflectionAttribute]
    public static class Type97 {
        /// <summary>
        /// Reads an IdToken using the same loop, duplicate check and reference handling as the
        /// user-info reader, but over eleven members: ten strings and one 64-bit number.
        /// </summary>
        public static object ReadIdTokenFromJson(System.Runtime.Serialization.XmlReaderDelegator xmlReader, System.Runtime.Serialization.Json.XmlObjectSerializerReadContextComplexJson context, System.Xml.XmlDictionaryString inlinedMemberName, System.Xml.XmlDictionaryString[] memberNames) {
            // Created without a constructor, so omitted string members stay null and an omitted
            // PasswordExpiration stays 0.
            Microsoft.IdentityModel.Clients.ActiveDirectory.Internal.OAuth2.IdToken local_this = (Microsoft.IdentityModel.Clients.ActiveDirectory.Internal.OAuth2.IdToken)(XmlFormatReaderGenerator.UnsafeGetUninitializedObject(typeof(Microsoft.IdentityModel.Clients.ActiveDirectory.Internal.OAuth2.IdToken)));
            context.AddNewObject(local_this);
            // All eleven members are counted once, before reading starts.
            context.IncrementItemCount(11);
            // Eleven flags do not fit in one byte, so members 0 to 7 use this mask and members 8
            // to 10 use the second. After the ORs below this mask holds 255 and the second holds
            // 7.
            byte local_objectsToBeRead = (byte)0;
            byte local_objectsToBeRead1 = (byte)0;
            local_objectsToBeRead |= (byte)1;
            local_objectsToBeRead |= (byte)2;
            local_objectsToBeRead |= (byte)4;
            local_objectsToBeRead |= (byte)8;
            local_objectsToBeRead |= (byte)16 /* 0x10 */;
            local_objectsToBeRead |= (byte)32 /* 0x20 */;
            local_objectsToBeRead |= (byte)64 /* 0x40 */;
            local_objectsToBeRead |= (byte)128 /* 0x80 */;
            local_objectsToBeRead1 |= (byte)1;
            local_objectsToBeRead1 |= (byte)2;
            local_objectsToBeRead1 |= (byte)4;
            int local_jsonMemberIndex = -1;
            // As in the user-info reader, the loop ends without checking either mask, so absent
            // claims are accepted.
            while (XmlObjectSerializerReadContext.MoveToNextElement(xmlReader)) {
                // Indexes 0 to 10 match the cases below. Any other value matches no case, so
                // nothing is assigned for that element.
                switch (context.GetJsonMemberIndex(xmlReader, memberNames, local_jsonMemberIndex, null)) {
                    case 0: {
                        local_jsonMemberIndex = 0;
                        // Bit 1 of the first mask tracks Email.
                        if ((local_objectsToBeRead & 1) != 1) {
                            System.Runtime.Serialization.Json.XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_this, memberNames, local_jsonMemberIndex);
                            break;
                        }
                        context.ReadAttributes(xmlReader);
                        string local_Email_objectId = context.ReadIfNullOrRef(xmlReader, typeof(string), true);
                        string local_Email;
                        if (local_Email_objectId == null) {
                            local_Email = null;
                        }
                        else if (local_Email_objectId.Length == 0) {
                            local_Email_objectId = context.GetObjectId();
                            local_Email = xmlReader.ReadElementContentAsString();
                            context.AddNewObject(local_Email);
                        }
                        else {
                            // The names passed to GetExistingObject here are the short JSON names,
                            // such as email, family_name, idp and iss, rather than the property
                            // names.
                            local_Email = (string)context.GetExistingObject(local_Email_objectId, typeof(string), "email", "");
                        }
                        local_this.Email = local_Email;
                        // 254 clears bit 1 of the first mask only, turning 255 into 254 when Email
                        // comes first.
                        local_objectsToBeRead &= (byte)254;
                        break;
                    }
                    case 1: {
                        local_jsonMemberIndex = 1;
                        if ((local_objectsToBeRead & 2) != 2) {
                            System.Runtime.Serialization.Json.XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_this, memberNames, local_jsonMemberIndex);
                            break;
                        }
                        context.ReadAttributes(xmlReader);
                        string local_FamilyName_objectId = context.ReadIfNullOrRef(xmlReader, typeof(string), true);
                        string local_FamilyName;
                        if (local_FamilyName_objectId == null) {
                            local_FamilyName = null;
                        }
                        else if (local_FamilyName_objectId.Length == 0) {
                            local_FamilyName_objectId = context.GetObjectId();
                            local_FamilyName = xmlReader.ReadElementContentAsString();
                            context.AddNewObject(local_FamilyName);
                        }
                        else {
                            local_FamilyName = (string)context.GetExistingObject(local_FamilyName_objectId, typeof(string), "family_name", "");
                        }
                        local_this.FamilyName = local_FamilyName;
                        // 253 clears bit 2, the FamilyName flag.
                        local_objectsToBeRead &= (byte)253;
                        break;
                    }
                    case 2: {
                        local_jsonMemberIndex = 2;
                        if ((local_objectsToBeRead & 4) != 4) {
                            System.Runtime.Serialization.Json.XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_this, memberNames, local_jsonMemberIndex);
                            break;
                        }
                        context.ReadAttributes(xmlReader);
                        string local_GivenName_objectId = context.ReadIfNullOrRef(xmlReader, typeof(string), true);
                        string local_GivenName;
                        if (local_GivenName_objectId == null) {
                            local_GivenName = null;
                        }
                        else if (local_GivenName_objectId.Length == 0) {
                            local_GivenName_objectId = context.GetObjectId();
                            local_GivenName = xmlReader.ReadElementContentAsString();
                            context.AddNewObject(local_GivenName);
                        }
                        else {
                            local_GivenName = (string)context.GetExistingObject(local_GivenName_objectId, typeof(string), "given_name", "");
                        }
                        local_this.GivenName = local_GivenName;
                        // 251 clears bit 4, the GivenName flag.
                        local_objectsToBeRead &= (byte)251;
                        break;
                    }
                    case 3: {
                        local_jsonMemberIndex = 3;
                        if ((local_objectsToBeRead & 8) != 8) {
                            System.Runtime.Serialization.Json.XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_this, memberNames, local_jsonMemberIndex);
                            break;
                        }
                        context.ReadAttributes(xmlReader);
                        string local_IdentityProvider_objectId = context.ReadIfNullOrRef(xmlReader, typeof(string), true);
                        string local_IdentityProvider;
                        if (local_IdentityProvider_objectId == null) {
                            local_IdentityProvider = null;
                        }
                        else if (local_IdentityProvider_objectId.Length == 0) {
                            local_IdentityProvider_objectId = context.GetObjectId();
                            local_IdentityProvider = xmlReader.ReadElementContentAsString();
                            context.AddNewObject(local_IdentityProvider);
                        }
                        else {
                            local_IdentityProvider = (string)context.GetExistingObject(local_IdentityProvider_objectId, typeof(string), "idp", "");
                        }
                        local_this.IdentityProvider = local_IdentityProvider;
                        // 247 clears bit 8, the IdentityProvider flag.
                        local_objectsToBeRead &= (byte)247;
                        break;
                    }
                    case 4: {
                        local_jsonMemberIndex = 4;
                        if ((local_objectsToBeRead & 16 /* 0x10 */) != 16 /* 0x10 */) {
                            System.Runtime.Serialization.Json.XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_this, memberNames, local_jsonMemberIndex);
                            break;
                        }
                        context.ReadAttributes(xmlReader);
                        string local_Issuer_objectId = context.ReadIfNullOrRef(xmlReader, typeof(string), true);
                        string local_Issuer;
                        if (local_Issuer_objectId == null) {
                            local_Issuer = null;
                        }
                        else if (local_Issuer_objectId.Length == 0) {
                            local_Issuer_objectId = context.GetObjectId();
                            local_Issuer = xmlReader.ReadElementContentAsString();
                            context.AddNewObject(local_Issuer);
                        }
                        else {
                            local_Issuer = (string)context.GetExistingObject(local_Issuer_objectId, typeof(string), "iss", "");
                        }
                        local_this.Issuer = local_Issuer;
                        // 239 clears bit 16, the Issuer flag.
                        local_objectsToBeRead &= (byte)239;
                        break;
                    }
                    case 5: {
                        local_jsonMemberIndex = 5;
                        if ((local_objectsToBeRead & 32 /* 0x20 */) != 32 /* 0x20 */) {
                            System.Runtime.Serialization.Json.XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_this, memberNames, local_jsonMemberIndex);
                            break;
                        }
                        context.ReadAttributes(xmlReader);
                        string local_ObjectId_objectId = context.ReadIfNullOrRef(xmlReader, typeof(string), true);
                        string local_ObjectId;
                        if (local_ObjectId_objectId == null) {
                            local_ObjectId = null;
                        }
                        else if (local_ObjectId_objectId.Length == 0) {
                            local_ObjectId_objectId = context.GetObjectId();
                            local_ObjectId = xmlReader.ReadElementContentAsString();
                            context.AddNewObject(local_ObjectId);
                        }
                        else {
                            local_ObjectId = (string)context.GetExistingObject(local_ObjectId_objectId, typeof(string), "oid", "");
                        }
                        local_this.ObjectId = local_ObjectId;
                        // 223 clears bit 32, the ObjectId flag.
                        local_objectsToBeRead &= (byte)223;
                        break;
                    }
                    case 6: {
                        local_jsonMemberIndex = 6;
                        // Bit 64 of the first mask tracks PasswordExpiration, the only non-string
                        // member of the token.
                        if ((local_objectsToBeRead & 64 /* 0x40 */) != 64 /* 0x40 */) {
                            System.Runtime.Serialization.Json.XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_this, memberNames, local_jsonMemberIndex);
                            break;
                        }
                        context.ReadAttributes(xmlReader);
                        {
                            // PasswordExpiration is a long, so it has no null or reference form.
                            // Of the three outcomes, only a new value with no id is read; the
                            // other two throw.
                            string local_PasswordExpiration_objectId = context.ReadIfNullOrRef(xmlReader, typeof(Int64), true);
                            long local_PasswordExpiration;
                            // A JSON null for this member throws because the property cannot hold
                            // null. An absent member, by contrast, leaves it at 0.
                            if (local_PasswordExpiration_objectId == null) throw new System.Runtime.Serialization.SerializationException(("ValueType 'System.Int64' cannot be null."));
                            else if (local_PasswordExpiration_objectId.Length == 0) {
                                local_PasswordExpiration_objectId = context.GetObjectId();
                                if (local_PasswordExpiration_objectId.Length != 0) {
                                    throw new System.Runtime.Serialization.SerializationException(("ValueType 'System.Int64' cannot have id."));
                                }
                                // The element text is read as a 64-bit integer and stored
                                // unchanged.
                                local_PasswordExpiration = (long)(xmlReader.ReadElementContentAsLong());
                            }
                            else {
                                throw new System.Runtime.Serialization.SerializationException(("ValueType 'System.Int64' cannot have ref to another object."));
                            }
                            local_this.PasswordExpiration = local_PasswordExpiration;
                            local_objectsToBeRead &= (byte)191;
                            // This break sits inside a nested block but still leaves the switch,
                            // like the breaks in the other cases.
                            break;
                        }
                    }
                    case 7: {
                        local_jsonMemberIndex = 7;
                        if ((local_objectsToBeRead & 128 /* 0x80 */) != 128 /* 0x80 */) {
                            System.Runtime.Serialization.Json.XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_this, memberNames, local_jsonMemberIndex);
                            break;
                        }
                        context.ReadAttributes(xmlReader);
                        // On the token, PasswordChangeUrl is a plain string, unlike the Uri on the
                        // user-info record, so it uses string reads and writes.
                        string local_PasswordChangeUrl_objectId = context.ReadIfNullOrRef(xmlReader, typeof(string), true);
                        string local_PasswordChangeUrl;
                        if (local_PasswordChangeUrl_objectId == null) {
                            local_PasswordChangeUrl = null;
                        }
                        else if (local_PasswordChangeUrl_objectId.Length == 0) {
                            local_PasswordChangeUrl_objectId = context.GetObjectId();
                            local_PasswordChangeUrl = xmlReader.ReadElementContentAsString();
                            context.AddNewObject(local_PasswordChangeUrl);
                        }
                        else {
                            local_PasswordChangeUrl = (string)context.GetExistingObject(local_PasswordChangeUrl_objectId, typeof(string), "pwd_url", "");
                        }
                        local_this.PasswordChangeUrl = local_PasswordChangeUrl;
                        // 127 clears bit 128, the top flag of the first mask. Once members 0 to 7
                        // have each been read, the first mask is 0.
                        local_objectsToBeRead &= (byte)127 /* 0x7F */;
                        break;
                    }
                    case 8: {
                        local_jsonMemberIndex = 8;
                        // Members 8 to 10 use the second mask, so Subject is bit 1 of that mask,
                        // not of the first.
                        if ((local_objectsToBeRead1 & 1) != 1) {
                            System.Runtime.Serialization.Json.XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_this, memberNames, local_jsonMemberIndex);
                            break;
                        }
                        context.ReadAttributes(xmlReader);
                        string local_Subject_objectId = context.ReadIfNullOrRef(xmlReader, typeof(string), true);
                        string local_Subject;
                        if (local_Subject_objectId == null) {
                            local_Subject = null;
                        }
                        else if (local_Subject_objectId.Length == 0) {
                            local_Subject_objectId = context.GetObjectId();
                            local_Subject = xmlReader.ReadElementContentAsString();
                            context.AddNewObject(local_Subject);
                        }
                        else {
                            local_Subject = (string)context.GetExistingObject(local_Subject_objectId, typeof(string), "sub", "");
                        }
                        local_this.Subject = local_Subject;
                        // 254 clears bit 1 of the second mask, so starting from 7 it leaves 6.
                        local_objectsToBeRead1 &= (byte)254;
                        break;
                    }
                    case 9: {
                        local_jsonMemberIndex = 9;
                        // Bit 2 of the second mask tracks TenantId.
                        if ((local_objectsToBeRead1 & 2) != 2) {
                            System.Runtime.Serialization.Json.XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_this, memberNames, local_jsonMemberIndex);
                            break;
                        }
                        context.ReadAttributes(xmlReader);
                        string local_TenantId_objectId = context.ReadIfNullOrRef(xmlReader, typeof(string), true);
                        string local_TenantId;
                        if (local_TenantId_objectId == null) {
                            local_TenantId = null;
                        }
                        else if (local_TenantId_objectId.Length == 0) {
                            local_TenantId_objectId = context.GetObjectId();
                            local_TenantId = xmlReader.ReadElementContentAsString();
                            context.AddNewObject(local_TenantId);
                        }
                        else {
                            local_TenantId = (string)context.GetExistingObject(local_TenantId_objectId, typeof(string), "tid", "");
                        }
                        local_this.TenantId = local_TenantId;
                        // 253 clears bit 2 of the second mask.
                        local_objectsToBeRead1 &= (byte)253;
                        break;
                    }
                    case 10: {
                        local_jsonMemberIndex = 10;
                        // Bit 4 of the second mask tracks UPN, the last member at index 10.
                        if ((local_objectsToBeRead1 & 4) != 4) {
                            System.Runtime.Serialization.Json.XmlObjectSerializerReadContextComplexJson.ThrowDuplicateMemberException(local_this, memberNames, local_jsonMemberIndex);
                            break;
                        }
                        context.ReadAttributes(xmlReader);
                        string local_UPN_objectId = context.ReadIfNullOrRef(xmlReader, typeof(string), true);
                        string local_UPN;
                        if (local_UPN_objectId == null) {
                            local_UPN = null;
                        }
                        else if (local_UPN_objectId.Length == 0) {
                            local_UPN_objectId = context.GetObjectId();
                            local_UPN = xmlReader.ReadElementContentAsString();
                            context.AddNewObject(local_UPN);
                        }
                        else {
                            local_UPN = (string)context.GetExistingObject(local_UPN_objectId, typeof(string), "upn", "");
                        }
                        local_this.UPN = local_UPN;
                        // 251 clears bit 4. With Subject, TenantId and UPN all read, the second
                        // mask reaches 0.
                        local_objectsToBeRead1 &= (byte)251;
                        break;
                    }
                }
            }
            // Returns the token whether or not both masks reached 0.
            return local_this;
        }
    }
}
namespace System.Runtime.Serialization {
    [System.Runtime.CompilerServices.__BlockReflectionAttribute]
    public static class Type98 {
        /// <summary>
        /// Writes an IdToken as eleven members in index order 0 to 10. Every member except
        /// PasswordExpiration goes through WriteString with its name taken from memberNames.
        /// </summary>
        public static void WriteIdTokenToJson(System.Runtime.Serialization.XmlWriterDelegator writer, object obj, System.Runtime.Serialization.Json.XmlObjectSerializerWriteContextComplexJson context, System.Runtime.Serialization.ClassDataContract dataContract, System.Xml.XmlDictionaryString[] memberNames) {
            Microsoft.IdentityModel.Clients.ActiveDirectory.Internal.OAuth2.IdToken local_this = (Microsoft.IdentityModel.Clients.ActiveDirectory.Internal.OAuth2.IdToken)obj;
            // Counts eleven items, matching the reader, before anything is written.
            context.IncrementItemCount(11);
            context.WriteString(writer, local_this.Email, memberNames[0], null);
            context.WriteString(writer, local_this.FamilyName, memberNames[1], null);
            context.WriteString(writer, local_this.GivenName, memberNames[2], null);
            context.WriteString(writer, local_this.IdentityProvider, memberNames[3], null);
            context.WriteString(writer, local_this.Issuer, memberNames[4], null);
            context.WriteString(writer, local_this.ObjectId, memberNames[5], null);
            // The long is written straight to the writer under memberNames[6]. As a non-nullable
            // value it cannot produce a JSON null, which fits the reader rejecting null for this
            // member.
            writer.WriteLong(local_this.PasswordExpiration, memberNames[6], null);
            // PasswordChangeUrl is written as a string here, matching the string read in the token
            // reader's case 7.
            context.WriteString(writer, local_this.PasswordChangeUrl, memberNames[7], null);
            context.WriteString(writer, local_this.Subject, memberNames[8], null);
            context.WriteString(writer, local_this.TenantId, memberNames[9], null);
            // UPN is written last, at index 10. Adding a member means changing this sequence, the
            // reader's masks and cases, and both memberNames arrays together.
            context.WriteString(writer, local_this.UPN, memberNames[10], null);
        }
    }
}
