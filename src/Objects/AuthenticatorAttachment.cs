using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

[JsonConverter(typeof(JsonStringEnumConverter<AuthenticatorAttachment>))]
public enum AuthenticatorAttachment
{
    [JsonStringEnumMemberName("platform")]
    Platform,

    [JsonStringEnumMemberName("cross-platform")]
    CrossPlatform,
}
