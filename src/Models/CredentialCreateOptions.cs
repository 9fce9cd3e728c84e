/*
 * Shapes the registration options JSON for the browser, with the challenge written as unpadded
 * base64url and the list members defaulting to empty.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Fido2NetLib.Objects;

namespace Fido2NetLib;

/// <summary>
/// Registration options sent to the browser: WebAuthn's PublicKeyCredentialCreationOptions.
/// </summary>
public sealed class CredentialCreateOptions
{
    /// <summary>
    /// Rp, User, Challenge and PubKeyCredParams are required: an object initializer must set them,
    /// and reading fails when the JSON lacks any of them.
    /// </summary>
    [JsonPropertyName("rp")]
    public required PublicKeyCredentialRpEntity Rp { get; set; }

    [JsonPropertyName("user")]
    public required Fido2User User { get; set; }

    [JsonPropertyName("challenge")]
    [JsonConverter(typeof(Base64UrlConverter))]
    public required byte[] Challenge { get; set; }

    [JsonPropertyName("pubKeyCredParams")]
    public required IReadOnlyList<PubKeyCredParam> PubKeyCredParams { get; set; }

    [JsonPropertyName("timeout")]
    public ulong Timeout { get; set; }

    /// <summary>
    /// Empty by default, so it is written as [] when unset; Hints and AttestationFormats behave the
    /// same way.
    /// </summary>
    [JsonPropertyName("excludeCredentials")]
    public IReadOnlyList<PublicKeyCredentialDescriptor> ExcludeCredentials { get; set; } = [];

    /// <summary>
    /// AuthenticatorSelection and Extensions are the only members left out of the output when null.
    /// </summary>
    [JsonPropertyName("authenticatorSelection")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public AuthenticatorSelection? AuthenticatorSelection { get; set; }

    [JsonPropertyName("hints")]
    public IReadOnlyList<PublicKeyCredentialHint> Hints { get; set; } = [];

    /// <summary>
    /// A non-nullable enum, so it is always written, with its default member when never assigned.
    /// </summary>
    [JsonPropertyName("attestation")]
    public AttestationConveyancePreference Attestation { get; set; }

    [JsonPropertyName("attestationFormats")]
    public IReadOnlyList<AttestationStatementFormatIdentifier> AttestationFormats { get; set; } = [];

    [JsonPropertyName("extensions")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public AuthenticationExtensionsClientInputs? Extensions { get; set; }
}
