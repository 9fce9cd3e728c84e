using System.Text.Json.Serialization;

namespace Fido2NetLib;

/// <summary>
/// The user account a credential is registered for: WebAuthn's PublicKeyCredentialUserEntity.
/// </summary>
public sealed class Fido2User
{
    [JsonPropertyName("name")]
    public string? Name { get; set; }

    [JsonPropertyName("id")]
    [JsonConverter(typeof(Base64UrlConverter))]
    public byte[]? Id { get; set; }

    [JsonPropertyName("displayName")]
    public string? DisplayName { get; set; }
}
