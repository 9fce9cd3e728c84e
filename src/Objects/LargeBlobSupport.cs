using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

/// <summary>
/// Whether a registration requires or only prefers large-blob support.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<LargeBlobSupport>))]
public enum LargeBlobSupport
{
    [JsonStringEnumMemberName("required")]
    Required,

    [JsonStringEnumMemberName("preferred")]
    Preferred,
}
