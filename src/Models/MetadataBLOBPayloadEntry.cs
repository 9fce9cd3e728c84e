/*
 * Holds one metadata BLOB entry as settable properties that System.Text.Json reads and writes
 * under the JSON names given. Every member is nullable and none carries its own ignore condition,
 * so an absent member reads back as null and is written out as null.
 */
using System;
using System.Text.Json.Serialization;

namespace Fido2NetLib;

/// <summary>
/// One authenticator in a metadata BLOB: its identifiers, its statement and its status history.
/// </summary>
public sealed class MetadataBLOBPayloadEntry
{
    [JsonPropertyName("aaid")]
    public string? Aaid { get; set; }

    [JsonPropertyName("aaguid")]
    public Guid? AaGuid { get; set; }

    [JsonPropertyName("attestationCertificateKeyIdentifiers")]
    public string[]? AttestationCertificateKeyIdentifiers { get; set; }

    [JsonPropertyName("metadataStatement")]
    public MetadataStatement? MetadataStatement { get; set; }

    [JsonPropertyName("biometricStatusReports")]
    public BiometricStatusReport[]? BiometricStatusReports { get; set; }

    [JsonPropertyName("statusReports")]
    public StatusReport[]? StatusReports { get; set; }

    [JsonPropertyName("timeOfLastStatusChange")]
    public string? TimeOfLastStatusChange { get; set; }

    [JsonPropertyName("rogueListURL")]
    public string? RogueListURL { get; set; }

    [JsonPropertyName("rogueListHash")]
    public string? RogueListHash { get; set; }
}
