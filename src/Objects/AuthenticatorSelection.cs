/*
 * Holds the authenticator criteria of a registration.
 */
using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

/// <summary>
/// The authenticator a registration asks for.
/// </summary>
public sealed class AuthenticatorSelection
{
    [JsonPropertyName("authenticatorAttachment")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public AuthenticatorAttachment? AuthenticatorAttachment { get; set; }

    /// <summary>
    /// Always written; when absent in JSON it reads as the enum's zero member, Required, and
    /// UserVerification behaves the same way.
    /// </summary>
    [JsonPropertyName("residentKey")]
    public ResidentKeyRequirement ResidentKey { get; set; }

    /// <summary>
    /// Kept as its own flag; nothing in this type derives it from ResidentKey.
    /// </summary>
    [JsonPropertyName("requireResidentKey")]
    public bool RequireResidentKey { get; set; }

    [JsonPropertyName("userVerification")]
    public UserVerificationRequirement UserVerification { get; set; }
}
