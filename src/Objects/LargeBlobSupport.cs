using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

[JsonConverter(typeof(JsonStringEnumConverter<LargeBlobSupport>))]
public enum LargeBlobSupport
{
    [JsonStringEnumMemberName("required")]
    Required,

    [JsonStringEnumMemberName("preferred")]
    Preferred,
}
