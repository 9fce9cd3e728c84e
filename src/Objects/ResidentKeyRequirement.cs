using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

[JsonConverter(typeof(JsonStringEnumConverter<ResidentKeyRequirement>))]
public enum ResidentKeyRequirement
{
    [JsonStringEnumMemberName("required")]
    Required,

    [JsonStringEnumMemberName("preferred")]
    Preferred,

    [JsonStringEnumMemberName("discouraged")]
    Discouraged,
}
