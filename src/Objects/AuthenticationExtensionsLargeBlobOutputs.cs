/*
 * Holds the largeBlob results the client returns; each member is nullable and left out when null.
 */
using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

/// <summary>
/// Outputs of the largeBlob extension.
/// </summary>
public sealed class AuthenticationExtensionsLargeBlobOutputs
{
    [JsonPropertyName("supported")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public bool? Supported { get; set; }

    /// <summary>
    /// Uses the same base64url text form as Write on the input side.
    /// </summary>
    [JsonPropertyName("blob")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    [JsonConverter(typeof(Base64UrlConverter))]
    public byte[]? Blob { get; set; }

    [JsonPropertyName("written")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public bool? Written { get; set; }
}
