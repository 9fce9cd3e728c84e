/*
 * A read-only palette colour that the serializer builds through its constructor, matching the
 * parameters r, g and b to the properties of the same names.
 */
using System.Text.Json.Serialization;

namespace Fido2NetLib;

/// <summary>
/// One colour of a PNG palette.
/// </summary>
public sealed class RgbPaletteEntry
{
    public RgbPaletteEntry(ushort r, ushort g, ushort b)
    {
        R = r;
        G = g;
        B = b;
    }

    [JsonPropertyName("r")]
    public ushort R { get; }

    [JsonPropertyName("g")]
    public ushort G { get; }

    [JsonPropertyName("b")]
    public ushort B { get; }
}
