/*
 * Holds the error rates and limits of a biometric verification method; no member is nullable, so
 * anything absent reads as 0.
 */
using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

/// <summary>
/// Accuracy of a biometric verification method.
/// </summary>
public sealed class BiometricAccuracyDescriptor
{
    /// <summary>
    /// Doubles keep decimal rates such as the 0.002 false accept rate the test reads; the three
    /// ushort members reject values above 65535.
    /// </summary>
    [JsonPropertyName("selfAttestedFRR")]
    public double SelfAttestedFRR { get; set; }

    [JsonPropertyName("selfAttestedFAR")]
    public double SelfAttestedFAR { get; set; }

    [JsonPropertyName("iAPARThreshold")]
    public double IAPARThreshold { get; set; }

    [JsonPropertyName("maxTemplates")]
    public ushort MaxTemplates { get; set; }

    [JsonPropertyName("maxRetries")]
    public ushort MaxRetries { get; set; }

    [JsonPropertyName("blockSlowdown")]
    public ushort BlockSlowdown { get; set; }
}
