using System.Text.Json.Serialization;

namespace Fido2NetLib;

/// <summary>
/// Accuracy of a code-based verification method such as a PIN.
/// </summary>
public sealed class CodeAccuracyDescriptor
{
    [JsonPropertyName("base")]
    public required ushort Base { get; set; }

    [JsonPropertyName("minLength")]
    public required ushort MinLength { get; set; }

    [JsonPropertyName("maxRetries")]
    public ushort MaxRetries { get; set; }

    [JsonPropertyName("blockSlowdown")]
    public ushort BlockSlowdown { get; set; }
}
