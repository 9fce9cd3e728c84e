/*
 * Maps one extension entry; only id is required.
 */
using System.Text.Json.Serialization;

namespace Fido2NetLib;

/// <summary>
/// An extension an authenticator supports.
/// </summary>
public sealed class ExtensionDescriptor
{
    [JsonPropertyName("id")]
    public required string Id { get; set; }

    [JsonPropertyName("tag")]
    public ushort Tag { get; set; }

    [JsonPropertyName("data")]
    public string? Data { get; set; }

    /// <summary>
    /// Keeps the snake_case wire name, and an absent member reads as false.
    /// </summary>
    [JsonPropertyName("fail_if_unknown")]
    public bool Fail_If_Unknown { get; set; }
}
