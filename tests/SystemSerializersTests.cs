/*
 * Tests the JSON and XML readers and writers of GeneratedContracts against several data-contract
 * types from the referenced libraries. Most tests pass a literal through RoundTrip, which reads
 * it, writes the result back out and reads that output again, so each assertion covers both
 * directions. The json flag chooses JSON when true and XML when false. Other tests call Read alone
 * to check that a duplicated or missing member raises SerializationException, and one calls
 * ReadInto to check that items are added to an existing list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Generated;
using System.ServiceModel;
using System.Text;
using ClassLibraryUWP.ServiceReferenceONVIF;
using Microsoft.HockeyApp.Model;
using Microsoft.Identity.Core.Cache;
using Microsoft.IdentityModel.Clients.ActiveDirectory.Internal.ClientCreds;
using Microsoft.IdentityModel.Clients.ActiveDirectory.Internal.OAuth2;
using Xunit;

public class SystemSerializersTests
{
    /// <summary>
    /// Encodes the literal as UTF-8 into a fresh MemoryStream positioned at zero and asks
    /// GeneratedContracts to build an instance of the given type from it.
    /// </summary>
    private static object Read(string text, Type type, bool json)
    {
        return GeneratedContracts.Read(new MemoryStream(Encoding.UTF8.GetBytes(text)), type, json);
    }

    private static string Write(object obj, bool json)
    {
        // ToArray below returns only the bytes written, so the decoded text holds no unused buffer
        // space.
        var stream = new MemoryStream();
        GeneratedContracts.Write(stream, obj, json);
        return Encoding.UTF8.GetString(stream.ToArray());
    }

    private static T RoundTrip<T>(string text, bool json)
    {
        // The cast throws InvalidCastException if Read returns a different type. Reading the
        // written output again means a value the writer drops or mangles fails the assertions even
        // when the first read was correct.
        return (T)Read(Write(Read(text, typeof(T), json), json), typeof(T), json);
    }

    [Fact]
    public void ExceptionDetailJsonKeepsNestedInnerException()
    {
        var detail = RoundTrip<ExceptionDetail>("{\"Message\":\"outer\",\"Type\":\"A\",\"InnerException\":{\"Message\":\"inner\",\"InnerException\":null}}", true);
        Assert.Equal("outer", detail.Message);
        Assert.Equal("A", detail.Type);
        Assert.Equal("inner", detail.InnerException.Message);
        // A null InnerException at the second level must stay null rather than come back as an
        // empty detail.
        Assert.Null(detail.InnerException.InnerException);
    }

    [Fact]
    public void MemberGivenTwiceRaisesDuplicateMemberError()
    {
        // A member name that appears twice is refused rather than letting one value win.
        Assert.Throws<SerializationException>(() => Read("{\"Message\":\"a\",\"Message\":\"b\"}", typeof(ExceptionDetail), true));
    }

    [Fact]
    public void DeviceAuthPayloadWithoutRequiredMemberIsRefused()
    {
        // The same fields plus nonce round-trip without error below, so the missing nonce is what
        // causes the refusal here.
        Assert.Throws<SerializationException>(() => Read("{\"aud\":\"x\",\"iat\":1}", typeof(DeviceAuthPayload), true));
    }

    [Fact]
    public void HockeyAppFeedbackAndVersionsRoundTripAsJson()
    {
        var response = RoundTrip<FeedbackResponseSingle>("{\"status\":\"success\",\"token\":\"t1\",\"feedback\":{\"id\":7,\"name\":\"Ann\",\"email\":\"a@b\",\"status\":1,\"created_at\":\"2026-01-01\",\"token\":\"t1\",\"messages\":[{},{}]}}", true);
        Assert.Equal("success", response.Status);
        Assert.Equal("t1", response.FeedbackToken);
        Assert.Equal(7, response.Feedback.Id);
        Assert.Equal("a@b", response.Feedback.EMail);
        // Each empty object counts as one element, so two {} entries give a count of 2.
        Assert.Equal(2, response.Feedback.messages.Count);
        Assert.Equal(3, RoundTrip<List<AppVersion>>("[{},{},{}]", true).Count);
        // A null entry inside a string array keeps its position instead of being dropped or turned
        // into an empty string.
        Assert.Equal(new[] { "a", null, "c" }, RoundTrip<List<string>>("[\"a\",null,\"c\"]", true));
    }

    [Fact]
    public void AdalTokensRoundTripAsJson()
    {
        var user = RoundTrip<AdalUserInfo>("{\"DisplayableId\":\"ann\",\"PasswordChangeUrl\":\"https://x/pw\",\"PasswordExpiresOn\":{\"DateTime\":\"\\/Date(1798855445000)\\/\",\"OffsetMinutes\":60},\"UniqueId\":\"u1\"}", true);
        Assert.Equal("ann", user.DisplayableId);
        Assert.Equal(new Uri("https://x/pw"), user.PasswordChangeUrl);
        Assert.Equal(new DateTimeOffset(2027, 1, 2, 3, 4, 5, TimeSpan.FromHours(1)), user.PasswordExpiresOn);
        // DateTimeOffset equality compares only the instant, so the one-hour offset taken from
        // OffsetMinutes 60 is checked separately.
        Assert.Equal(TimeSpan.FromHours(1), user.PasswordExpiresOn.Value.Offset);
        // An explicit null for the nullable member reads and writes back as null.
        Assert.Null(RoundTrip<AdalUserInfo>("{\"PasswordExpiresOn\":null}", true).PasswordExpiresOn);
        var token = RoundTrip<IdToken>("{\"upn\":\"ann@x\",\"pwd_exp\":3600,\"tid\":\"t\"}", true);
        Assert.Equal("ann@x", token.UPN);
        Assert.Equal(3600, token.PasswordExpiration);
        var payload = RoundTrip<DeviceAuthPayload>("{\"aud\":\"x\",\"iat\":5,\"nonce\":\"n\"}", true);
        Assert.Equal(5, payload.Iat);
        var jwt = RoundTrip<JsonWebToken.JWTPayload>("{\"aud\":\"x\",\"exp\":10,\"nbf\":2,\"jti\":\"j\"}", true);
        Assert.Equal(10, jwt.ValidTo);
        Assert.Equal("j", jwt.JwtIdentifier);
        var header = RoundTrip<JsonWebToken.JWTHeaderWithCertificate>("{\"alg\":\"RS256\",\"typ\":\"JWT\",\"x5t\":\"th\"}", true);
        Assert.Equal("RS256", header.Algorithm);
        Assert.Equal("th", header.X509CertificateThumbprint);
    }

    [Fact]
    public void OnvifEntitiesRoundTripAsXml()
    {
        // This is the default data-contract namespace derived from the entities' CLR namespace.
        // Each XML root below must use it, or the reader will not match the element.
        const string ns = "http://schemas.datacontract.org/2004/07/ClassLibraryUWP.ServiceReferenceONVIF";
        var configuration = RoundTrip<ConfigurationEntity>("<ConfigurationEntity xmlns=\"" + ns + "\"><Name>Main</Name><UseCount>3</UseCount><token>c1</token></ConfigurationEntity>", false);
        Assert.Equal("Main", configuration.Name);
        Assert.Equal(3, configuration.UseCount);
        Assert.Equal("c1", configuration.token);
        Assert.Equal("d1", RoundTrip<DeviceEntity>("<DeviceEntity xmlns=\"" + ns + "\"><token>d1</token></DeviceEntity>", false).token);
        Assert.Equal("e1", RoundTrip<DataEntity>("<DataEntity xmlns=\"" + ns + "\"><token>e1</token></DataEntity>", false).token);
        // The element is also named DeviceEntity, but a different namespace selects a different
        // type with the same short name.
        Assert.Equal("g1", RoundTrip<ServiceReferenceONVIF.DeviceEntity>("<DeviceEntity xmlns=\"http://schemas.datacontract.org/2004/07/ServiceReferenceONVIF\"><token>g1</token></DeviceEntity>", false).token);
    }

    [Fact]
    public void UnsignedIntsAreAddedToTheExistingList()
    {
        var list = new List<uint> { 1 };
        // ReadInto adds to the list it is given, so the existing 1 stays first. The unknown other
        // element is skipped, giving 1, 2, 3.
        GeneratedContracts.ReadInto(new MemoryStream(Encoding.UTF8.GetBytes("<ArrayOfunsignedInt xmlns=\"http://schemas.microsoft.com/2003/10/Serialization/Arrays\"><unsignedInt>2</unsignedInt><other/><unsignedInt>3</unsignedInt></ArrayOfunsignedInt>")), list, false);
        Assert.Equal(new uint[] { 1, 2, 3 }, list);
    }
}
