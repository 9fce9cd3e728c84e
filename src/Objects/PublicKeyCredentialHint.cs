using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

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
