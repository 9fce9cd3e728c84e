using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

/// <summary>
/// Hints to the client on which kind of authenticator to offer first.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<PublicKeyCredentialHint>))]
public enum PublicKeyCredentialHint
{
    [JsonStringEnumMemberName("security-key")]
    SecurityKey,

    [JsonStringEnumMemberName("client-device")]
    ClientDevice,

    [JsonStringEnumMemberName("hybrid")]
    Hybrid,
}
