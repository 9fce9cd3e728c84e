using System;
using System.Buffers.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Fido2NetLib;

/// <summary>
/// Reads and writes a byte array as an unpadded base64url string, which uses "-" and "_" where
/// base64 uses "+" and "/". A token that is not a string, or a string that is not base64url,
/// fails with a <see cref="JsonException"/>.
/// </summary>
public sealed class Base64UrlConverter : JsonConverter<byte[]>
{
    public override byte[] Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        if (reader.TokenType != JsonTokenType.String)
        {
            throw new JsonException($"Expected a base64url string, found {reader.TokenType}.");
        }

        string text = reader.GetString()!;
        if (!Base64Url.IsValid(text))
        {
            throw new JsonException("The string is not valid base64url.");
        }

        return Base64Url.DecodeFromChars(text);
    }

    public override void Write(Utf8JsonWriter writer, byte[] value, JsonSerializerOptions options)
    {
        writer.WriteStringValue(Base64Url.EncodeToString(value));
    }
}
