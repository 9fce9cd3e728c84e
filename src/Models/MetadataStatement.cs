/*
 * Maps a full metadata statement to settable properties for System.Text.Json, with the descriptor,
 * anchor, extension and authenticator-info types nested below it. No member is marked required, so
 * a missing value-type member such as schema or isKeyRestricted reads as 0 or false, and a missing
 * reference member reads as null.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Fido2NetLib;

/// <summary>
/// An authenticator's metadata statement in the metadata service format. Its members are written in
/// this order, each one even when null.
/// </summary>
public sealed class MetadataStatement
{
    [JsonPropertyName("legalHeader")]
    public string? LegalHeader { get; set; }

    [JsonPropertyName("aaid")]
    public string? Aaid { get; set; }

    /// <summary>
    /// Nullable Guid: the JSON string is parsed in standard GUID text form, and an absent aaguid
    /// stays null rather than becoming Guid.Empty.
    /// </summary>
    [JsonPropertyName("aaguid")]
    public Guid? AaGuid { get; set; }

    [JsonPropertyName("attestationCertificateKeyIdentifiers")]
    public string[]? AttestationCertificateKeyIdentifiers { get; set; }

    [JsonPropertyName("description")]
    public string? Description { get; set; }

    /// <summary>
    /// Keyed by language tag, as the test reads the "de-DE" entry; lookups are case-sensitive in
    /// the default dictionary the serializer creates.
    /// </summary>
    [JsonPropertyName("friendlyNames")]
    public IDictionary<string, string>? FriendlyNames { get; set; }

    [JsonPropertyName("alternativeDescriptions")]
    public IDictionary<string, string>? AlternativeDescriptions { get; set; }

    [JsonPropertyName("authenticatorVersion")]
    public ulong AuthenticatorVersion { get; set; }

    [JsonPropertyName("protocolFamily")]
    public string? ProtocolFamily { get; set; }

    /// <summary>
    /// A number outside 0 to 65535 cannot fit a ushort, so the serializer throws a JsonException
    /// instead of truncating it; cryptoStrength behaves the same way.
    /// </summary>
    [JsonPropertyName("schema")]
    public ushort Schema { get; set; }

    [JsonPropertyName("upv")]
    public UafVersion[]? Upv { get; set; }

    [JsonPropertyName("authenticationAlgorithms")]
    public string[]? AuthenticationAlgorithms { get; set; }

    [JsonPropertyName("publicKeyAlgAndEncodings")]
    public string[]? PublicKeyAlgAndEncodings { get; set; }

    [JsonPropertyName("attestationTypes")]
    public string[]? AttestationTypes { get; set; }

    /// <summary>
    /// Jagged array: both levels keep their JSON order, and one inner array can mix kinds, as the
    /// test reads a biometric descriptor at [1][0] and a pattern one at [1][1].
    /// </summary>
    [JsonPropertyName("userVerificationDetails")]
    public VerificationMethodDescriptor[][]? UserVerificationDetails { get; set; }

    [JsonPropertyName("keyProtection")]
    public string[]? KeyProtection { get; set; }

    /// <summary>
    /// Plain bool: an absent member reads as false and is always written, so false and missing
    /// cannot be told apart after a round trip.
    /// </summary>
    [JsonPropertyName("isKeyRestricted")]
    public bool IsKeyRestricted { get; set; }

    [JsonPropertyName("isFreshUserVerificationRequired")]
    public bool IsFreshUserVerificationRequired { get; set; }

    [JsonPropertyName("matcherProtection")]
    public string[]? MatcherProtection { get; set; }

    [JsonPropertyName("cryptoStrength")]
    public ushort CryptoStrength { get; set; }

    [JsonPropertyName("attachmentHint")]
    public string[]? AttachmentHint { get; set; }

    [JsonPropertyName("tcDisplay")]
    public string[]? TcDisplay { get; set; }

    [JsonPropertyName("tcDisplayContentType")]
    public string? TcDisplayContentType { get; set; }

    [JsonPropertyName("tcDisplayPNGCharacteristics")]
    public DisplayPNGCharacteristicsDescriptor[]? TcDisplayPNGCharacteristics { get; set; }

    [JsonPropertyName("attestationRootCertificates")]
    public string[]? AttestationRootCertificates { get; set; }

    [JsonPropertyName("ecdaaTrustAnchors")]
    public EcdaaTrustAnchor[]? EcdaaTrustAnchors { get; set; }

    [JsonPropertyName("icon")]
    public string? Icon { get; set; }

    [JsonPropertyName("supportedExtensions")]
    public ExtensionDescriptor[]? SupportedExtensions { get; set; }

    [JsonPropertyName("Hash")]
    public string? Hash { get; set; }

    [JsonPropertyName("iconDark")]
    public string? IconDark { get; set; }

    [JsonPropertyName("providerLogoLight")]
    public string? ProviderLogoLight { get; set; }

    [JsonPropertyName("providerLogoDark")]
    public string? ProviderLogoDark { get; set; }

    [JsonPropertyName("multiDeviceCredentialSupport")]
    public string? MultiDeviceCredentialSupport { get; set; }

    /// <summary>
    /// Nested object; the test reads its algorithms list, its options map (such as "uv") and its
    /// certifications map (such as "FIDO").
    /// </summary>
    [JsonPropertyName("authenticatorGetInfo")]
    public AuthenticatorGetInfo? AuthenticatorGetInfo { get; set; }

    [JsonPropertyName("cxConfigURL")]
    public string? CxConfigURL { get; set; }
}
