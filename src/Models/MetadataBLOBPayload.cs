using System.Text.Json.Serialization;

namespace Fido2NetLib;

/// <summary>
/// The payload of a metadata service BLOB: its serial number, the date of the next update and one
/// entry per authenticator.
/// </summary>
public sealed class MetadataBLOBPayload
{
    [JsonPropertyName("legalHeader")]
    public string? LegalHeader { get; set; }

    [JsonPropertyName("no")]
    public int Number { get; set; }

    [JsonPropertyName("nextUpdate")]
    public string? NextUpdate { get; set; }

    [JsonPropertyName("entries")]
    public MetadataBLOBPayloadEntry[]? Entries { get; set; }
}
