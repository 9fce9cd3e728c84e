using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

/// <summary>
/// Output of the credProps extension.
/// </summary>
public sealed class CredentialPropertiesOutput
{
    [JsonPropertyName("rk")]
    public bool Rk { get; set; }
}
