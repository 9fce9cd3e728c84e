using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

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
