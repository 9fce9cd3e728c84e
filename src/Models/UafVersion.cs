using System.Text.Json.Serialization;

namespace Fido2NetLib;

/// <summary>
/// A protocol version an authenticator supports, as a major and a minor number.
/// </summary>
public sealed class UafVersion
{
    public UafVersion(ushort major, ushort minor)
    {
        Major = major;
        Minor = minor;
    }

    [JsonPropertyName("major")]
    public ushort Major { get; }

    [JsonPropertyName("minor")]
    public ushort Minor { get; }
}
