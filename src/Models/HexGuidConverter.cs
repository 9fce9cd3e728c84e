using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Fido2NetLib;

/// <summary>
/// Reads and writes a <see cref="Guid"/> as 32 hex digits with no dashes, the form in which an
/// authenticator reports its AAGUID in authenticatorGetInfo; a dashed GUID reads too. A token that
/// is not a string, or a string that is not a GUID, fails with a <see cref="JsonException"/>.
/// </summary>
public sealed class HexGuidConverter : JsonConverter<Guid>
{
    public override Guid Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        if (reader.TokenType != JsonTokenType.String)
        {
            throw new JsonException($"Expected a GUID string, found {reader.TokenType}.");
        }

        if (!Guid.TryParse(reader.GetString(), out Guid value))
        {
            throw new JsonException("The string is not a GUID.");
        }

        return value;
    }

    public override void Write(Utf8JsonWriter writer, Guid value, JsonSerializerOptions options)
    {
        writer.WriteStringValue(value.ToString("N"));
    }
}
