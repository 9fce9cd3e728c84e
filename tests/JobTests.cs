/*
 * Checks the generated serializer context against fixture files. Each test builds or reads a
 * model, writes it through the context's typed metadata, and compares the result with the fixture
 * either as exact text or member by member. The last test builds a second context over caller
 * options and checks that a converter in those options replaces one type's handling while every
 * other type is written as under Default.
 */
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Fido2NetLib;
using Fido2NetLib.Objects;
using Fido2NetLib.Objects.COSE;
using Fido2NetLib.Serialization;
using Xunit;

namespace Security.Tests;

/// <summary>
/// One test for each job the context does: reading and writing each root type, over its defaults
/// and over the caller's options.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Every test except the last goes through this shared default instance, so they all see the
    /// same generated metadata.
    /// </summary>
    private static FidoModelSerializerContext Default => FidoModelSerializerContext.Default;

    /// <summary>
    /// Fixtures are read from a data folder beside the test assembly, so they must be copied to the
    /// build output.
    /// </summary>
    internal static string Data(string name) => File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", name));

    /// <summary>
    /// Parsing and re-serializing strips the fixture's whitespace. Comparisons are then exact text,
    /// so the fixture's member order must match the order the serializer writes.
    /// </summary>
    internal static string Minified(string name) => JsonNode.Parse(Data(name))!.ToJsonString();

    [Fact]
    public void RegistrationOptionsAreWrittenAsWebAuthnJsonAndReadBack()
    {
        // Each enum gets a non-default member and each optional part is filled, so the fixture
        // proves every string mapping and every nested type.
        var options = new CredentialCreateOptions
        {
            Rp = new PublicKeyCredentialRpEntity("example.com", "Example"),
            User = new Fido2User { Name = "alice", Id = "alice"u8.ToArray(), DisplayName = "Alice" },
            Challenge = [0xFB, 0xFF, 0x00, 0x01],
            PubKeyCredParams = [new PubKeyCredParam(Algorithm.ES256), new PubKeyCredParam(Algorithm.RS256)],
            Timeout = 60000,
            ExcludeCredentials = [new PublicKeyCredentialDescriptor(PublicKeyCredentialType.PublicKey, [1, 2, 3], [AuthenticatorTransport.Usb, AuthenticatorTransport.Hybrid])],
            AuthenticatorSelection = new AuthenticatorSelection
            {
                AuthenticatorAttachment = AuthenticatorAttachment.CrossPlatform,
                ResidentKey = ResidentKeyRequirement.Preferred,
                UserVerification = UserVerificationRequirement.Required,
            },
            Hints = [PublicKeyCredentialHint.SecurityKey, PublicKeyCredentialHint.ClientDevice],
            Attestation = AttestationConveyancePreference.Direct,
            AttestationFormats = [AttestationStatementFormatIdentifier.Packed, AttestationStatementFormatIdentifier.AndroidKey],
            Extensions = new AuthenticationExtensionsClientInputs
            {
                CredProps = true,
                LargeBlob = new AuthenticationExtensionsLargeBlobInputs { Support = LargeBlobSupport.Preferred },
            },
        };

        // The challenge bytes 0xFB 0xFF 0x00 0x01 encode as -_8AAQ in base64url but as +/8AAQ== in
        // standard base64, so the exact-text match tells the two encodings apart.
        string json = JsonSerializer.Serialize(options, Default.CredentialCreateOptions);
        // Text equality also fixes which null members are left out, for example the rp icon and
        // the unset extension inputs.
        Assert.Equal(Minified("credential-create-options.json"), json);

        CredentialCreateOptions read = JsonSerializer.Deserialize(json, Default.CredentialCreateOptions)!;
        // Icon comes back null because it was omitted when null, not written as JSON null.
        Assert.Equal(("example.com", "Example", null), (read.Rp.Id, read.Rp.Name, read.Rp.Icon));
        Assert.Equal("alice"u8.ToArray(), read.User.Id);
        Assert.Equal(options.Challenge, read.Challenge);
        // Algorithm has no converter attribute, so unless the options add one, ES256 and RS256
        // travel as the numbers -7 and -257 and come back in the same order.
        Assert.Equal([Algorithm.ES256, Algorithm.RS256], read.PubKeyCredParams.Select(p => p.Alg));
        Assert.Equal([1, 2, 3], read.ExcludeCredentials[0].Id);
        // The transport strings come back in their written order, usb before hybrid.
        Assert.Equal([AuthenticatorTransport.Usb, AuthenticatorTransport.Hybrid], read.ExcludeCredentials[0].Transports!);
        Assert.Equal(AuthenticatorAttachment.CrossPlatform, read.AuthenticatorSelection!.AuthenticatorAttachment);
        Assert.Equal(options.Hints, read.Hints);
        Assert.Equal(AttestationConveyancePreference.Direct, read.Attestation);
        Assert.Equal(options.AttestationFormats, read.AttestationFormats);
        Assert.Equal(LargeBlobSupport.Preferred, read.Extensions!.LargeBlob!.Support);
    }

    /// <summary>
    /// Covers the sign-in side: allow list, hints and the prf and largeBlob inputs.
    /// </summary>
    [Fact]
    public void SignInOptionsAreWrittenAndReadBack()
    {
        var options = new AssertionOptions
        {
            Challenge = [0xFB, 0xFF, 0x00, 0x01],
            Timeout = 30000,
            RpId = "example.com",
            AllowCredentials =
            [
                new PublicKeyCredentialDescriptor(PublicKeyCredentialType.PublicKey, [1, 2, 3], [AuthenticatorTransport.Nfc]),
                new PublicKeyCredentialDescriptor(PublicKeyCredentialType.PublicKey, [4, 5, 6]),
            ],
            UserVerification = UserVerificationRequirement.Preferred,
            Hints = [PublicKeyCredentialHint.Hybrid],
            Extensions = new AuthenticationExtensionsClientInputs
            {
                PRF = new AuthenticationExtensionsPRFInputs { Eval = new AuthenticationExtensionsPRFValues { First = [0, 1, 2], Second = [3, 4, 5] } },
                LargeBlob = new AuthenticationExtensionsLargeBlobInputs { Read = true },
            },
        };

        string json = JsonSerializer.Serialize(options, Default.AssertionOptions);
        // The second descriptor was built without transports, so its transports member must be
        // absent from the fixture.
        Assert.Equal(Minified("assertion-options.json"), json);

        AssertionOptions read = JsonSerializer.Deserialize(json, Default.AssertionOptions)!;
        Assert.Equal(options.Challenge, read.Challenge);
        Assert.Equal((30000ul, "example.com"), (read.Timeout, read.RpId));
        Assert.Equal([4, 5, 6], read.AllowCredentials[1].Id);
        // The omitted member reads back as null, not as an empty array.
        Assert.Null(read.AllowCredentials[1].Transports);
        Assert.Equal(UserVerificationRequirement.Preferred, read.UserVerification);
        Assert.Equal([PublicKeyCredentialHint.Hybrid], read.Hints);
        // Second was set, so it is written; had it been null, it would have been left out.
        Assert.Equal([3, 4, 5], read.Extensions!.PRF!.Eval!.Second);
        Assert.True(read.Extensions.LargeBlob!.Read);
    }

    /// <summary>
    /// Reads a response fixture only; nothing is written back.
    /// </summary>
    [Fact]
    public void BrowserSignInResponseIsRead()
    {
        AuthenticatorAssertionRawResponse response = JsonSerializer.Deserialize(Data("assertion-response.json"), Default.AuthenticatorAssertionRawResponse)!;

        // Id stays as the text "AQID", while RawId decodes that same base64url text to the bytes
        // 1, 2, 3.
        Assert.Equal("AQID", response.Id);
        Assert.Equal([1, 2, 3], response.RawId);
        Assert.Equal(PublicKeyCredentialType.PublicKey, response.Type);
        // The client data arrives encoded and is decoded to the raw UTF-8 bytes of its JSON text.
        Assert.Equal("{\"type\":\"webauthn.get\"}"u8.ToArray(), response.Response!.ClientDataJson);
        // The expected bytes come from standard base64 strings that contain no + or / characters,
        // so they match base64url input as well.
        Assert.Equal(Convert.FromBase64String("SZYN5YgO"), response.Response.AuthenticatorData);
        Assert.Equal(Convert.FromBase64String("MEUCIQ=="), response.Response.Signature);
        Assert.Equal("alice"u8.ToArray(), response.Response.UserHandle);
        Assert.True(response.ClientExtensionResults!.CredProps!.Rk);
        Assert.Equal([0, 1, 2], response.ClientExtensionResults.PRF!.Results!.First);
        // uvm is an array of arrays; only its first entry is checked here.
        Assert.Equal([2ul, 4ul, 2ul], response.ClientExtensionResults.UserVerificationMethod![0]);
    }

    /// <summary>
    /// Spot-checks nested types at several depths, then requires the written text to equal the
    /// fixture exactly.
    /// </summary>
    [Fact]
    public void MetadataStatementIsReadAndWrittenBackInFullInItsFixedOrder()
    {
        MetadataStatement statement = JsonSerializer.Deserialize(Data("metadata-statement.json"), Default.MetadataStatement)!;

        Assert.Equal(Guid.Parse("0132d110-bf4e-4208-a403-ab4f5f12efe5"), statement.AaGuid);
        Assert.Equal("Beispiel-Authentifikator", statement.FriendlyNames!["de-DE"]);
        Assert.Equal((ushort)0, statement.Upv![1].Minor);
        Assert.Equal((ushort)4, statement.UserVerificationDetails![0][0].CaDesc!.MinLength);
        Assert.Equal(0.002, statement.UserVerificationDetails[1][0].BaDesc!.SelfAttestedFAR);
        Assert.Equal(34ul, statement.UserVerificationDetails[1][1].PaDesc!.MinComplexity);
        Assert.Equal((ushort)255, statement.TcDisplayPNGCharacteristics![0].Plte![1].B);
        // The ECDAA anchor's X and SY are byte arrays; the fixture must carry them in the form
        // their converter reads.
        Assert.Equal([1], statement.EcdaaTrustAnchors![0].X);
        Assert.Equal([5], statement.EcdaaTrustAnchors[0].SY);
        Assert.Equal("2", statement.SupportedExtensions![1].Data);
        Assert.Equal(Algorithm.EdDSA, statement.AuthenticatorGetInfo!.Algorithms![1].Alg);
        Assert.True(statement.AuthenticatorGetInfo.Options!["uv"]);
        Assert.Equal(2, statement.AuthenticatorGetInfo.Certifications!["FIDO"]);

        // The match only holds if the fixture lists every MetadataStatement member in declaration
        // order, nulls included, and each nested type writes exactly what it read.
        Assert.Equal(Minified("metadata-statement.json"), JsonSerializer.Serialize(statement, Default.MetadataStatement));
    }

    /// <summary>
    /// Checks the payload and its entries by value rather than as text.
    /// </summary>
    [Fact]
    public void MetadataBlobPayloadIsReadAndWrittenBack()
    {
        MetadataBLOBPayload payload = JsonSerializer.Deserialize(Data("metadata-blob-payload.json"), Default.MetadataBLOBPayload)!;

        Assert.Equal((15, "2027-01-01"), (payload.Number, payload.NextUpdate));
        Assert.Equal(2, payload.Entries!.Length);
        Assert.Equal("Example Authenticator", payload.Entries[0].MetadataStatement!.Description);
        Assert.Equal(AuthenticatorStatus.FIDO_CERTIFIED_L1, payload.Entries[0].StatusReports![0].Status);
        Assert.Equal((1, "fingerprint_internal"), (payload.Entries[0].BiometricStatusReports![0].CertLevel, payload.Entries[0].BiometricStatusReports![0].Modality));
        Assert.Equal("4e4e#4005", payload.Entries[1].Aaid);
        Assert.Equal(AuthenticatorStatus.REVOKED, payload.Entries[1].StatusReports![1].Status);

        // The output is parsed into a JsonNode so that member order and null layout need not match
        // the fixture.
        JsonNode written = JsonNode.Parse(JsonSerializer.Serialize(payload, Default.MetadataBLOBPayload))!;
        Assert.Equal(15, (int)written["no"]!);
        Assert.Equal("fido2", (string?)written["entries"]![0]!["metadataStatement"]!["protocolFamily"]);
        // certLevel is written as a number and modality as a string.
        Assert.Equal(1, (int)written["entries"]![0]!["biometricStatusReports"]![0]!["certLevel"]!);
        Assert.Equal("fingerprint_internal", (string?)written["entries"]![0]!["biometricStatusReports"]![0]!["modality"]);
        // The status is written as its member name.
        Assert.Equal("REVOKED", (string?)written["entries"]![1]!["statusReports"]![1]!["status"]);
        // The JsonNode indexer gives null both for a JSON null and for a missing member, so this
        // passes either way.
        Assert.Null(written["entries"]![1]!["metadataStatement"]);
    }

    /// <summary>
    /// A converter for one type in the caller's options must change only that type's output.
    /// </summary>
    [Fact]
    public void ContextOverCallerOptionsUsesTheirConverterAndWritesTheRestAsDefault()
    {
        // This new context is built over options holding a converter for
        // PublicKeyCredentialRpEntity only.
        var context = new FidoModelSerializerContext(new JsonSerializerOptions { Converters = { new RpAsIdConverter() } });
        // The fixture is read through Default, so the input model does not depend on the new
        // context.
        CredentialCreateOptions options = JsonSerializer.Deserialize(Data("credential-create-options.json"), Default.CredentialCreateOptions)!;

        // The expected text is Default's output with rp replaced by a bare string, so every other
        // member must stay byte-identical.
        JsonNode expected = JsonNode.Parse(JsonSerializer.Serialize(options, Default.CredentialCreateOptions))!;
        expected["rp"] = "example.com";
        string json = JsonSerializer.Serialize(options, context.CredentialCreateOptions);
        Assert.Equal(expected.ToJsonString(), json);
        // RpAsIdConverter.Read puts the same string into both id and name, so Name reads back as
        // "example.com".
        Assert.Equal("example.com", JsonSerializer.Deserialize(json, context.CredentialCreateOptions)!.Rp.Name);
        // The rp metadata must belong to this new context, not to Default.
        Assert.Same(context, context.PublicKeyCredentialRpEntity.OriginatingResolver);

        // Reflection collects each public property whose type is JsonTypeInfo<T>, one per type the
        // context exposes.
        PropertyInfo[] typed = typeof(FidoModelSerializerContext).GetProperties()
            .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(JsonTypeInfo<>))
            .ToArray();
        // 88 is the count of those properties; adding or removing a type in the context changes
        // it.
        Assert.Equal(88, typed.Length);
        foreach (PropertyInfo property in typed)
        {
            // Each property's metadata must describe the same type as its generic argument.
            Assert.Equal(property.PropertyType.GetGenericArguments()[0], ((JsonTypeInfo)property.GetValue(context)!).Type);
        }
        // DateTime is not registered, so GetTypeInfo returns null rather than building metadata
        // for it.
        Assert.Null(context.GetTypeInfo(typeof(DateTime)));
    }

    /// <summary>
    /// Writes an rp as its id string alone, so the test can see the caller's converter take over.
    /// </summary>
    private sealed class RpAsIdConverter : JsonConverter<PublicKeyCredentialRpEntity>
    {
        /// <summary>
        /// Works only on a string token: both calls return the same string, so id and name match,
        /// and a JSON object here makes GetString throw.
        /// </summary>
        public override PublicKeyCredentialRpEntity Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            => new(reader.GetString()!, reader.GetString()!);

        /// <summary>
        /// Only Id is written, so name and icon are lost, and a round trip gives Name equal to Id.
        /// </summary>
        public override void Write(Utf8JsonWriter writer, PublicKeyCredentialRpEntity value, JsonSerializerOptions options)
            => writer.WriteStringValue(value.Id);
    }
}
