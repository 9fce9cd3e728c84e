using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

/// <summary>
/// Whether a registration asks for a discoverable credential.
/// </summary>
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
