using System.Text.Json.Serialization;
using Fido2NetLib.Objects;

namespace Fido2NetLib;

/// <summary>
/// One user verification method and, for its kind, how accurate it is.
/// </summary>
public sealed class VerificationMethodDescriptor
{
    [JsonPropertyName("userVerificationMethod")]
    public string? UserVerificationMethod { get; set; }

    [JsonPropertyName("caDesc")]
    public CodeAccuracyDescriptor? CaDesc { get; set; }

    [JsonPropertyName("baDesc")]
    public BiometricAccuracyDescriptor? BaDesc { get; set; }

    [JsonPropertyName("paDesc")]
    public PatternAccuracyDescriptor? PaDesc { get; set; }
}
