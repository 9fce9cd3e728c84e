/*
 * Checks how the generated FIDO serializer context handles bad and boundary JSON: reads with a
 * missing required member or a wrongly shaped value must fail with a JsonException, null members
 * must be left out on write, and the fast-path writers must match the property-metadata writers.
 * Every write check runs against both Default and WithoutFastPath, so a change to either path
 * shows up as a failed string comparison.
 */
using System.Text.Encodings.Web;
using System.Text.Json;
using Fido2NetLib;
using Fido2NetLib.Objects;
using Fido2NetLib.Serialization;
using Xunit;

namespace Security.Tests;

/// <summary>
/// The rules and error paths the jobs rest on.
/// </summary>
public class RuleTests
{
    private static FidoModelSerializerContext Default => FidoModelSerializerContext.Default;

    // Options that differ from the generated ones only in a way that changes no output, so the
    // context writes through the property metadata instead of the fast-path handlers.
    private static readonly FidoModelSerializerContext WithoutFastPath = new(new JsonSerializerOptions { Encoder = JavaScriptEncoder.Default });

    /// <summary>
    /// Each payload leaves out at least one member its type requires, and the read must throw
    /// rather than return an object with that member unset.
    /// </summary>
    [Theory]
    [InlineData(typeof(BiometricStatusReport), """{"modality":"fingerprint_internal"}""")]
    [InlineData(typeof(PatternAccuracyDescriptor), """{"maxRetries":5}""")]
    [InlineData(typeof(EcdaaTrustAnchor), """{"X":"AQ","Y":"Ag","c":"Aw","sx":"BA","G1Curve":"BN_P256"}""")]
    public void MissingRequiredMemberIsAJsonException(Type type, string json)
    {
        Assert.Throws<JsonException>(() => JsonSerializer.Deserialize(json, Default.GetTypeInfo(type)));
    }

    /// <summary>
    /// The first id has a '*', which is outside the base64url alphabet, and the second is an array
    /// rather than a string, so both fail before a byte array is built.
    /// </summary>
    [Theory]
    [InlineData("\"AQ*D\"")]
    [InlineData("[1,2,3]")]
    public void ByteMemberThatIsNotABase64UrlStringIsAJsonException(string id)
    {
        // With $$ the single braces stay literal JSON and only {{id}} is substituted, unquoted, so
        // each case supplies its own JSON token.
        string json = $$"""{"type":"public-key","id":{{id}}}""";
        Assert.Throws<JsonException>(() => JsonSerializer.Deserialize(json, Default.PublicKeyCredentialDescriptor));
    }

    /// <summary>
    /// The first value has 31 hex digits, one short of the 32 a GUID needs, and the second is a
    /// number rather than a string.
    /// </summary>
    [Theory]
    [InlineData("\"0132d110bf4e4208a403ab4f5f12efe\"")]
    [InlineData("1")]
    public void GetInfoAaguidThatIsNotAGuidStringIsAJsonException(string aaguid)
    {
        Assert.Throws<JsonException>(() => JsonSerializer.Deserialize($$"""{"aaguid":{{aaguid}}}""", Default.AuthenticatorGetInfo));
    }

    [Fact]
    public void WhenWritingNullMembersAreLeftOutWhenNullAndWrittenWhenSet()
    {
        var empty = new AuthenticationExtensionsClientInputs();
        var set = JsonSerializer.Deserialize("""{"uvm":true,"appid":"https://example.com","exts":true,"credentialProtectionPolicy":"userVerificationRequired"}""", Default.AuthenticationExtensionsClientInputs)!;
        // The expected output below drops uvm and appid even after AppID is assigned, so neither
        // writer may emit those members.
        set.AppID = "https://example.com";

        foreach (FidoModelSerializerContext context in new[] { Default, WithoutFastPath })
        {
            Assert.Equal("{}", JsonSerializer.Serialize(empty, context.AuthenticationExtensionsClientInputs));
            Assert.Equal("""{"exts":true,"credentialProtectionPolicy":"userVerificationRequired"}""", JsonSerializer.Serialize(set, context.AuthenticationExtensionsClientInputs));
            // The two-argument constructor leaves icon null, so it must be absent here and present
            // once the third argument is given.
            Assert.Equal("""{"id":"a","name":"b"}""", JsonSerializer.Serialize(new PublicKeyCredentialRpEntity("a", "b"), context.PublicKeyCredentialRpEntity));
            Assert.Equal("""{"id":"a","name":"b","icon":"c"}""", JsonSerializer.Serialize(new PublicKeyCredentialRpEntity("a", "b", "c"), context.PublicKeyCredentialRpEntity));
        }
    }

    [Theory]
    [InlineData(typeof(CredentialCreateOptions), "credential-create-options.json")]
    [InlineData(typeof(AssertionOptions), "assertion-options.json")]
    [InlineData(typeof(AuthenticatorAssertionRawResponse), "assertion-response.json")]
    [InlineData(typeof(MetadataStatement), "metadata-statement.json")]
    [InlineData(typeof(MetadataBLOBPayload), "metadata-blob-payload.json")]
    public void FastPathAndPropertyMetadataWriteTheSameJson(Type type, string file)
    {
        // The fixture is read with Default, so both serializations below start from the same
        // object.
        object value = JsonSerializer.Deserialize(JobTests.Data(file), Default.GetTypeInfo(type))!;
        Assert.Equal(JsonSerializer.Serialize(value, Default.GetTypeInfo(type)), JsonSerializer.Serialize(value, WithoutFastPath.GetTypeInfo(type)));
    }
}
