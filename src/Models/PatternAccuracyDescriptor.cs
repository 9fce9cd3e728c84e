/*
 * Carries the limits of a pattern verification method for System.Text.Json.
 */
using System.Text.Json.Serialization;

namespace Fido2NetLib;

/// <summary>
/// Accuracy of a pattern-based verification method.
/// </summary>
public sealed class PatternAccuracyDescriptor
{
    /// <summary>
    /// Marked required, so reading JSON without minComplexity throws; the ushort members read as 0
    /// when absent.
    /// </summary>
    [JsonPropertyName("minComplexity")]
    public required ulong MinComplexity { get; set; }

    [JsonPropertyName("maxRetries")]
    public ushort MaxRetries { get; set; }

    [JsonPropertyName("blockSlowdown")]
    public ushort BlockSlowdown { get; set; }
}
