using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

/// <summary>
/// The one or two PRF salts or results, as base64url bytes.
/// </summary>
public sealed class AuthenticationExtensionsPRFValues
{
    [JsonPropertyName("first")]
    [JsonConverter(typeof(Base64UrlConverter))]
    public byte[]? First { get; set; }

    [JsonPropertyName("second")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    [JsonConverter(typeof(Base64UrlConverter))]
    public byte[]? Second { get; set; }
}
