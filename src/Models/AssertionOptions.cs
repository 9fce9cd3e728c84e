/*
 * Shapes the sign-in options JSON, mapping each property to its camelCase WebAuthn member; the
 * challenge is written as unpadded base64url through Base64UrlConverter.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Fido2NetLib.Objects;

namespace Fido2NetLib;

/// <summary>
/// Sign-in options sent to the browser: WebAuthn's PublicKeyCredentialRequestOptions.
/// </summary>
public sealed class AssertionOptions
{
    [JsonPropertyName("challenge")]
    [JsonConverter(typeof(Base64UrlConverter))]
    public byte[]? Challenge { get; set; }

    [JsonPropertyName("timeout")]
    public ulong Timeout { get; set; }

    [JsonPropertyName("rpId")]
    public string? RpId { get; set; }

    /// <summary>
    /// Defaults to an empty list, so it is written as [] rather than null when never set; Hints
    /// works the same way.
    /// </summary>
    [JsonPropertyName("allowCredentials")]
    public IReadOnlyList<PublicKeyCredentialDescriptor> AllowCredentials { get; set; } = [];

    [JsonPropertyName("userVerification")]
    public UserVerificationRequirement? UserVerification { get; set; }

    [JsonPropertyName("hints")]
    public IReadOnlyList<PublicKeyCredentialHint> Hints { get; set; } = [];

    /// <summary>
    /// Only this property carries an ignore-when-null rule, so it alone is dropped from the output
    /// when unset.
    /// </summary>
    [JsonPropertyName("extensions")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public AuthenticationExtensionsClientInputs? Extensions { get; set; }
}
