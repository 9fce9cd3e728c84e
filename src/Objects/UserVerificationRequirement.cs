using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

/// <summary>
/// Whether a ceremony asks for user verification.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<UserVerificationRequirement>))]
public enum UserVerificationRequirement
{
    [JsonStringEnumMemberName("required")]
    Required,

    [JsonStringEnumMemberName("preferred")]
    Preferred,

    [JsonStringEnumMemberName("discouraged")]
    Discouraged,
}
