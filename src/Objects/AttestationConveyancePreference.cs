using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

[JsonConverter(typeof(JsonStringEnumConverter<AttestationConveyancePreference>))]
public enum AttestationConveyancePreference
{
    [JsonStringEnumMemberName("none")]
    None,

    [JsonStringEnumMemberName("indirect")]
    Indirect,

    [JsonStringEnumMemberName("direct")]
    Direct,

    [JsonStringEnumMemberName("enterprise")]
    Enterprise,
}
