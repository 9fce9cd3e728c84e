/*
 * Maps each transport to its string name through the generic string enum converter, so arrays of
 * transports are written as strings.
 */
using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

/// <summary>
/// How the client can reach an authenticator.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<AuthenticatorTransport>))]
public enum AuthenticatorTransport
{
    [JsonStringEnumMemberName("usb")]
    Usb,

    [JsonStringEnumMemberName("nfc")]
    Nfc,

    [JsonStringEnumMemberName("ble")]
    Ble,

    /// <summary>
    /// The hyphenated smart-card name is set only by this attribute.
    /// </summary>
    [JsonStringEnumMemberName("smart-card")]
    SmartCard,

    [JsonStringEnumMemberName("hybrid")]
    Hybrid,

    [JsonStringEnumMemberName("internal")]
    Internal,
}
