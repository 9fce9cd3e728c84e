/*
 * Gathers the extension inputs sent to the client. Each member is nullable, so a request carries
 * only the extensions that were set, as the test writes just credProps and largeBlob.
 */
using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

/// <summary>
/// The client extension inputs of a WebAuthn ceremony. A member left null is left out.
/// </summary>
public sealed class AuthenticationExtensionsClientInputs
{
    /// <summary>
    /// The dotted key is written verbatim as one property name, not as nested objects.
    /// </summary>
    [JsonPropertyName("example.extension.bool")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public bool? Example { get; set; }

    /// <summary>
    /// An unconditional JsonIgnore outweighs the property name, so AppID is never written or read
    /// by the serializer.
    /// </summary>
    [JsonPropertyName("appid")]
    [JsonIgnore]
    public string? AppID { get; set; }

    [JsonPropertyName("exts")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public bool? Extensions { get; set; }

    [JsonPropertyName("uvm")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public bool? UserVerificationMethod { private get; set; }

    [JsonPropertyName("credProps")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public bool? CredProps { get; set; }

    [JsonPropertyName("prf")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public AuthenticationExtensionsPRFInputs? PRF { get; set; }

    [JsonPropertyName("largeBlob")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public AuthenticationExtensionsLargeBlobInputs? LargeBlob { get; set; }

    /// <summary>
    /// Written as the policy string from the enum's own converter, for example
    /// userVerificationRequired, and omitted when no policy is set.
    /// </summary>
    [JsonPropertyName("credentialProtectionPolicy")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public CredentialProtectionPolicy? CredentialProtectionPolicy { get; set; }

    [JsonPropertyName("enforceCredentialProtectionPolicy")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public bool? EnforceCredentialProtectionPolicy { get; set; }
}
