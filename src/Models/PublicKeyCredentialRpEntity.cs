/*
 * Holds the relying party's id, name and optional icon, and the serializer binds the constructor's
 * id, name and icon parameters to the matching properties.
 */
using System.Text.Json.Serialization;

namespace Fido2NetLib;

/// <summary>
/// The relying party a credential is scoped to.
/// </summary>
public sealed class PublicKeyCredentialRpEntity
{
    public PublicKeyCredentialRpEntity(string id, string name, string? icon = null)
    {
        Id = id;
        Name = name;
        Icon = icon;
    }

    [JsonPropertyName("id")]
    public string Id { get; set; }

    [JsonPropertyName("name")]
    public string Name { get; set; }

    /// <summary>
    /// Left out when null, so an rp without an icon writes only id and name and reads back with
    /// Icon null.
    /// </summary>
    [JsonPropertyName("icon")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? Icon { get; set; }
}
