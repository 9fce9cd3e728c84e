/*
 * Holds an ECDAA issuer key; all six members are required, and the five byte fields must be
 * base64url strings.
 */
using System.Text.Json.Serialization;

namespace Fido2NetLib;

/// <summary>
/// An ECDAA issuer's public key, each point coordinate as base64url bytes.
/// </summary>
public sealed class EcdaaTrustAnchor
{
    /// <summary>
    /// The wire names keep their exact case, "X", "Y" and "G1Curve", unlike the lowercase "c", "sx"
    /// and "sy".
    /// </summary>
    [JsonPropertyName("X")]
    [JsonConverter(typeof(Base64UrlConverter))]
    public required byte[] X { get; set; }

    [JsonPropertyName("Y")]
    [JsonConverter(typeof(Base64UrlConverter))]
    public required byte[] Y { get; set; }

    [JsonPropertyName("c")]
    [JsonConverter(typeof(Base64UrlConverter))]
    public required byte[] C { get; set; }

    [JsonPropertyName("sx")]
    [JsonConverter(typeof(Base64UrlConverter))]
    public required byte[] SX { get; set; }

    [JsonPropertyName("sy")]
    [JsonConverter(typeof(Base64UrlConverter))]
    public required byte[] SY { get; set; }

    [JsonPropertyName("G1Curve")]
    public required string G1Curve { get; set; }
}
