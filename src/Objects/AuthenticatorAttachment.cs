using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

/// <summary>
/// Whether an authenticator is built into the client device or roams.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<AuthenticatorAttachment>))]
public enum AuthenticatorAttachment
{
    [JsonStringEnumMemberName("platform")]
    Platform,

    [JsonStringEnumMemberName("cross-platform")]
    CrossPlatform,
}
