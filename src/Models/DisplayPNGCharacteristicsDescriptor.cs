/*
 * Describes PNG display characteristics; every member except plte is required when reading.
 */
using System.Text.Json.Serialization;

namespace Fido2NetLib;

/// <summary>
/// The PNG image characteristics a transaction confirmation display supports.
/// </summary>
public sealed class DisplayPNGCharacteristicsDescriptor
{
    [JsonPropertyName("width")]
    public required ulong Width { get; set; }

    [JsonPropertyName("height")]
    public required ulong Height { get; set; }

    [JsonPropertyName("bitDepth")]
    public required byte BitDepth { get; set; }

    [JsonPropertyName("colorType")]
    public required byte ColorType { get; set; }

    [JsonPropertyName("compression")]
    public required byte Compression { get; set; }

    [JsonPropertyName("filter")]
    public required byte Filter { get; set; }

    [JsonPropertyName("interlace")]
    public required byte Interlace { get; set; }

    /// <summary>
    /// Optional palette entries; stays null when the JSON has no plte member.
    /// </summary>
    [JsonPropertyName("plte")]
    public RgbPaletteEntry[]? Plte { get; set; }
}
