/*
 * Holds the assertion JSON that a browser posts back. The binary members, rawId and the four
 * response fields, are read from base64url strings through Base64UrlConverter. A value that is not
 * a string, or is not valid base64url, fails the whole read with a JsonException.
 */
using System.Text.Json.Serialization;
using Fido2NetLib.Objects;

namespace Fido2NetLib;

/// <summary>
/// The browser's response to a sign-in request, as it arrives from the client.
/// </summary>
public sealed class AuthenticatorAssertionRawResponse
{
    /// <summary>
    /// Id, RawId, Response and Type are init-only, so they are fixed once deserialization or an
    /// object initializer sets them. The two extension properties stay settable.
    /// </summary>
    [JsonPropertyName("id")]
    public string? Id { get; init; }

    [JsonPropertyName("rawId")]
    [JsonConverter(typeof(Base64UrlConverter))]
    public byte[]? RawId { get; init; }

    [JsonPropertyName("response")]
    public AssertionResponse? Response { get; init; }

    [JsonPropertyName("type")]
    public PublicKeyCredentialType? Type { get; init; }

    /// <summary>
    /// extensions and clientExtensionResults are separate JSON members of the same type; each is
    /// read on its own and this class does not merge them.
    /// </summary>
    [JsonPropertyName("extensions")]
    public AuthenticationExtensionsClientOutputs? Extensions { get; set; }

    [JsonPropertyName("clientExtensionResults")]
    public AuthenticationExtensionsClientOutputs? ClientExtensionResults { get; set; }

    /// <summary>
    /// WebAuthn's AuthenticatorAssertionResponse, each member as base64url bytes.
    /// </summary>
    public sealed class AssertionResponse
    {
        [JsonPropertyName("authenticatorData")]
        [JsonConverter(typeof(Base64UrlConverter))]
        public byte[]? AuthenticatorData { get; set; }

        [JsonPropertyName("clientDataJSON")]
        [JsonConverter(typeof(Base64UrlConverter))]
        public byte[]? ClientDataJson { get; set; }

        [JsonPropertyName("signature")]
        [JsonConverter(typeof(Base64UrlConverter))]
        public byte[]? Signature { get; set; }

        [JsonPropertyName("userHandle")]
        [JsonConverter(typeof(Base64UrlConverter))]
        public byte[]? UserHandle { get; set; }
    }
}
