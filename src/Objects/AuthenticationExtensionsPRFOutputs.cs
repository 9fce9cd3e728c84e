/*
 * Holds the prf result flag and values from the client.
 */
using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

/// <summary>
/// Outputs of the prf extension.
/// </summary>
public sealed class AuthenticationExtensionsPRFOutputs
{
    /// <summary>
    /// Not nullable: it is always written, and reads as false when the member is missing.
    /// </summary>
    [JsonPropertyName("enabled")]
    public bool Enabled { get; set; }

    [JsonPropertyName("results")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public AuthenticationExtensionsPRFValues? Results { get; set; }
}
