using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

/// <summary>
/// How much attestation a registration asks the authenticator for.
/// </summary>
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
