// Stand-ins for the ADAL token and cache models that the generated serializers read and set.
// The ADAL package keeps these types internal, so they are written here with only those members.
using System;

namespace Microsoft.Identity.Core.Cache
{
    public class AdalUserInfo
    {
        public string DisplayableId { get; set; }
        public string FamilyName { get; set; }
        public string GivenName { get; set; }
        public string IdentityProvider { get; set; }
        public Uri PasswordChangeUrl { get; set; }
        public DateTimeOffset? PasswordExpiresOn { get; set; }
        public string UniqueId { get; set; }
    }
}

namespace Microsoft.IdentityModel.Clients.ActiveDirectory.Internal.OAuth2
{
    public class IdToken
    {
        public string Email { get; set; }
        public string FamilyName { get; set; }
        public string GivenName { get; set; }
        public string IdentityProvider { get; set; }
        public string Issuer { get; set; }
        public string ObjectId { get; set; }
        public long PasswordExpiration { get; set; }
        public string PasswordChangeUrl { get; set; }
        public string Subject { get; set; }
        public string TenantId { get; set; }
        public string UPN { get; set; }
    }

    public class DeviceAuthPayload
    {
        public string Audience { get; set; }
        public long Iat { get; set; }
        public string Nonce { get; set; }
    }
}

namespace Microsoft.IdentityModel.Clients.ActiveDirectory.Internal.ClientCreds
{
    /// <summary>
    /// In this stub the class only holds the nested payload and header types. ADAL's JsonWebToken
    /// also builds and signs the client assertion, which nothing here does.
    /// </summary>
    public class JsonWebToken
    {
        public class JWTPayload
        {
            public string Audience { get; set; }
            public long ValidTo { get; set; }
            public string Issuer { get; set; }
            public string JwtIdentifier { get; set; }
            public long ValidFrom { get; set; }
            public string Subject { get; set; }
        }

        public class JWTHeader
        {
            public string Algorithm { get; set; }
            public string Type { get; set; }
        }

        public class JWTHeaderWithCertificate : JWTHeader
        {
            public string X509CertificatePublicCertValue { get; set; }
            public string X509CertificateThumbprint { get; set; }
        }
    }
}
