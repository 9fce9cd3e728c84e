/*
 * Holds the largeBlob request, each member omitted when null; the tests set support for
 * registration and read for sign-in.
 */
using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

/// <summary>
/// Inputs of the largeBlob extension.
/// </summary>
public sealed class AuthenticationExtensionsLargeBlobInputs
{
    [JsonPropertyName("support")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public LargeBlobSupport? Support { get; set; }

    [JsonPropertyName("read")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public bool? Read { get; set; }

    /// <summary>
    /// Base64UrlConverter carries the bytes as base64url text instead of as a JSON array of
    /// numbers.
    /// </summary>
    [JsonPropertyName("write")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    [JsonConverter(typeof(Base64UrlConverter))]
    public byte[]? Write { get; set; }
}
