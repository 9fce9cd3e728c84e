using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

/// <summary>
/// Names one credential, for a sign-in to allow or a registration to exclude.
/// </summary>
public sealed class PublicKeyCredentialDescriptor
{
    public PublicKeyCredentialDescriptor(PublicKeyCredentialType type, byte[] id, AuthenticatorTransport[]? transports = null)
    {
        Type = type;
        Id = id;
        Transports = transports;
    }

    [JsonPropertyName("type")]
    public PublicKeyCredentialType Type { get; }

    [JsonPropertyName("id")]
    [JsonConverter(typeof(Base64UrlConverter))]
    public byte[] Id { get; }

    [JsonPropertyName("transports")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public AuthenticatorTransport[]? Transports { get; }
}
