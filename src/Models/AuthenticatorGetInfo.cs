/*
 * Maps an authenticatorGetInfo JSON object onto properties. aaguid goes through HexGuidConverter,
 * so it is written as 32 hex digits without dashes and accepts either form on read. Most numeric
 * members are int?, which lets an absent member stay null, distinct from 0.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Fido2NetLib;

/// <summary>
/// An authenticator's answer to the authenticatorGetInfo command, as a metadata statement carries it.
/// </summary>
public sealed class AuthenticatorGetInfo
{
    [JsonPropertyName("versions")]
    public string[]? Versions { get; set; }

    [JsonPropertyName("extensions")]
    public string[]? Extensions { get; set; }

    /// <summary>
    /// Not nullable, so an absent aaguid leaves Guid.Empty; a string that is not a GUID fails the
    /// read with a JsonException.
    /// </summary>
    [JsonPropertyName("aaguid")]
    [JsonConverter(typeof(HexGuidConverter))]
    public Guid AaGuid { get; set; }

    /// <summary>
    /// Maps each option name to its boolean, e.g. {"rk":true} gives one entry; absent stays null.
    /// </summary>
    [JsonPropertyName("options")]
    public Dictionary<string, bool>? Options { get; set; }

    [JsonPropertyName("maxMsgSize")]
    public int? MaxMsgSize { get; set; }

    [JsonPropertyName("pinUvAuthProtocols")]
    public int[]? PinUvAuthProtocols { get; set; }

    [JsonPropertyName("maxCredentialCountInList")]
    public int? MaxCredentialCountInList { get; set; }

    [JsonPropertyName("maxCredentialIdLength")]
    public int? MaxCredentialIdLength { get; set; }

    [JsonPropertyName("transports")]
    public string[]? Transports { get; set; }

    /// <summary>
    /// Each element is a PubKeyCredParam object.
    /// </summary>
    [JsonPropertyName("algorithms")]
    public PubKeyCredParam[]? Algorithms { get; set; }

    [JsonPropertyName("maxSerializedLargeBlobArray")]
    public int? MaxSerializedLargeBlobArray { get; set; }

    [JsonPropertyName("minPINLength")]
    public int? MinPINLength { get; set; }

    [JsonPropertyName("firmwareVersion")]
    public int? FirmwareVersion { get; set; }

    [JsonPropertyName("maxCredBlobLength")]
    public int? MaxCredBlobLength { get; set; }

    [JsonPropertyName("maxRPIDsForSetMinPINLength")]
    public int? MaxRPIDsForSetMinPINLength { get; set; }

    [JsonPropertyName("preferredPlatformUvAttempts")]
    public int? PreferredPlatformUvAttempts { get; set; }

    [JsonPropertyName("uvModality")]
    public int? UvModality { get; set; }

    /// <summary>
    /// Maps each certification name to an integer level.
    /// </summary>
    [JsonPropertyName("certifications")]
    public Dictionary<string, int>? Certifications { get; set; }

    [JsonPropertyName("remainingDiscoverableCredentials")]
    public int? RemainingDiscoverableCredentials { get; set; }

    [JsonPropertyName("vendorPrototypeConfigCommands")]
    public int[]? VendorPrototypeConfigCommands { get; set; }
}
