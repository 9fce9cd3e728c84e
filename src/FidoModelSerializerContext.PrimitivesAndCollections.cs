/*
 * Supplies System.Text.Json metadata for the primitive, nullable, array, dictionary and
 * read-only-list types that the Fido2 models contain. Each type has two parts. A public property
 * caches its JsonTypeInfo on first read by asking Options.GetTypeInfo. A private Create_ method
 * builds that metadata for a given JsonSerializerOptions. Every Create_ method first lets
 * TryGetTypeInfoForRuntimeCustomConverter supply the metadata, builds it from a built-in converter
 * or collection info only when that returns false, and then stamps this context as the
 * OriginatingResolver. The string-to-string dictionary also gets a hand-written serialize handler.
 */
namespace Fido2NetLib.Serialization
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using Fido2NetLib.Objects;

    /// <summary>
    /// Metadata for the primitive types and the collections the models use.
    /// </summary>
    public partial class FidoModelSerializerContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Cached metadata for bool. The first read resolves it through Options, so it comes from
        /// the resolver chain of those options, and the backing field keeps it for later reads. The
        /// cast holds because the lookup is for typeof(bool).
        /// </summary>
        public JsonTypeInfo<bool> Boolean
        {
            get => _Boolean ??= (JsonTypeInfo<bool>)Options.GetTypeInfo(typeof(bool));
        }

        /// <summary>
        /// Builds bool metadata for the options passed in. When
        /// TryGetTypeInfoForRuntimeCustomConverter yields metadata, that metadata is used as is.
        /// Otherwise the built-in BooleanConverter backs a plain value type info.
        /// </summary>
        private JsonTypeInfo<bool> Create_Boolean(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<bool>(options, out JsonTypeInfo<bool> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<bool>(options, JsonMetadataServices.BooleanConverter);
            }

            // Set on both branches, so the returned metadata always records this context as the
            // resolver that produced it, whichever path built it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<bool?> NullableBoolean
        {
            get => _NullableBoolean ??= (JsonTypeInfo<bool?>)Options.GetTypeInfo(typeof(bool?));
        }

        /// <summary>
        /// GetNullableConverter wraps the bool converter for bool?. A JSON null reads and writes as
        /// null, and any other token goes to the bool converter. The Guid? and int? methods below
        /// follow the same pattern.
        /// </summary>
        private JsonTypeInfo<bool?> Create_NullableBoolean(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<bool?>(options, out JsonTypeInfo<bool?> jsonTypeInfo))
            {
                JsonConverter converter = JsonMetadataServices.GetNullableConverter<bool>(options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<bool?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<byte> Byte
        {
            get => _Byte ??= (JsonTypeInfo<byte>)Options.GetTypeInfo(typeof(byte));
        }

        private JsonTypeInfo<byte> Create_Byte(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<byte>(options, out JsonTypeInfo<byte> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<byte>(options, JsonMetadataServices.ByteConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<byte[]> ByteArray
        {
            get => _ByteArray ??= (JsonTypeInfo<byte[]>)Options.GetTypeInfo(typeof(byte[]));
        }

        /// <summary>
        /// The built-in ByteArrayConverter uses standard padded base64. Model properties marked
        /// with Base64UrlConverter, such as challenge and rawId, use that attribute's converter
        /// instead, because a property-level converter takes precedence over this type metadata.
        /// </summary>
        private JsonTypeInfo<byte[]> Create_ByteArray(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<byte[]>(options, out JsonTypeInfo<byte[]> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<byte[]>(options, JsonMetadataServices.ByteArrayConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<double> Double
        {
            get => _Double ??= (JsonTypeInfo<double>)Options.GetTypeInfo(typeof(double));
        }

        private JsonTypeInfo<double> Create_Double(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<double>(options, out JsonTypeInfo<double> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<double>(options, JsonMetadataServices.DoubleConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<double[]> DoubleArray
        {
            get => _DoubleArray ??= (JsonTypeInfo<double[]>)Options.GetTypeInfo(typeof(double[]));
        }

        /// <summary>
        /// Array metadata for double[]. ObjectCreator stays null because an array has no
        /// parameterless constructor to fill. SerializeHandler stays null, so each element is
        /// written through its own double converter.
        /// </summary>
        private JsonTypeInfo<double[]> Create_DoubleArray(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<double[]>(options, out JsonTypeInfo<double[]> jsonTypeInfo))
            {
                var info = new JsonCollectionInfoValues<double[]>
                {
                    ObjectCreator = null,
                    SerializeHandler = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateArrayInfo<double>(options, info);
                // A null NumberHandling sets no override for this type, so the options' own number
                // handling applies. A quoted value such as "1.5" is accepted only if those options
                // allow it.
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<Guid> Guid
        {
            get => _Guid ??= (JsonTypeInfo<Guid>)Options.GetTypeInfo(typeof(Guid));
        }

        private JsonTypeInfo<Guid> Create_Guid(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<Guid>(options, out JsonTypeInfo<Guid> jsonTypeInfo))
            {
                // The built-in GuidConverter writes the dashed form. AaGuid in
                // AuthenticatorGetInfo carries HexGuidConverter and is written as 32 hex digits
                // instead.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<Guid>(options, JsonMetadataServices.GuidConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<Guid?> NullableGuid
        {
            get => _NullableGuid ??= (JsonTypeInfo<Guid?>)Options.GetTypeInfo(typeof(Guid?));
        }

        private JsonTypeInfo<Guid?> Create_NullableGuid(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<Guid?>(options, out JsonTypeInfo<Guid?> jsonTypeInfo))
            {
                JsonConverter converter = JsonMetadataServices.GetNullableConverter<Guid>(options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<Guid?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<int> Int32
        {
            get => _Int32 ??= (JsonTypeInfo<int>)Options.GetTypeInfo(typeof(int));
        }

        private JsonTypeInfo<int> Create_Int32(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<int>(options, out JsonTypeInfo<int> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<int>(options, JsonMetadataServices.Int32Converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<int?> NullableInt32
        {
            get => _NullableInt32 ??= (JsonTypeInfo<int?>)Options.GetTypeInfo(typeof(int?));
        }

        /// <summary>
        /// Matches the many int? members of AuthenticatorGetInfo: a JSON null reads back as null
        /// rather than 0.
        /// </summary>
        private JsonTypeInfo<int?> Create_NullableInt32(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<int?>(options, out JsonTypeInfo<int?> jsonTypeInfo))
            {
                JsonConverter converter = JsonMetadataServices.GetNullableConverter<int>(options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<int?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<Dictionary<string, bool>> DictionaryStringBoolean
        {
            get => _DictionaryStringBoolean ??= (JsonTypeInfo<Dictionary<string, bool>>)Options.GetTypeInfo(typeof(Dictionary<string, bool>));
        }

        /// <summary>
        /// Metadata for Dictionary&lt;string, bool&gt;, the type of AuthenticatorGetInfo.Options.
        /// ObjectCreator hands the deserializer an empty dictionary, which it fills with one entry
        /// per JSON property. An empty JSON object therefore yields an empty dictionary, not null.
        /// </summary>
        private JsonTypeInfo<Dictionary<string, bool>> Create_DictionaryStringBoolean(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<Dictionary<string, bool>>(options, out JsonTypeInfo<Dictionary<string, bool>> jsonTypeInfo))
            {
                var info = new JsonCollectionInfoValues<Dictionary<string, bool>>
                {
                    ObjectCreator = () => new Dictionary<string, bool>(),
                    SerializeHandler = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateDictionaryInfo<Dictionary<string, bool>, string, bool>(options, info);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<Dictionary<string, int>> DictionaryStringInt32
        {
            get => _DictionaryStringInt32 ??= (JsonTypeInfo<Dictionary<string, int>>)Options.GetTypeInfo(typeof(Dictionary<string, int>));
        }

        /// <summary>
        /// Same shape as the bool dictionary, here for AuthenticatorGetInfo.Certifications. A value
        /// that is not an integer, such as 1.5, or one outside the int range fails the read.
        /// </summary>
        private JsonTypeInfo<Dictionary<string, int>> Create_DictionaryStringInt32(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<Dictionary<string, int>>(options, out JsonTypeInfo<Dictionary<string, int>> jsonTypeInfo))
            {
                var info = new JsonCollectionInfoValues<Dictionary<string, int>>
                {
                    ObjectCreator = () => new Dictionary<string, int>(),
                    SerializeHandler = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateDictionaryInfo<Dictionary<string, int>, string, int>(options, info);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<IDictionary<string, string>> IDictionaryStringString
        {
            get => _IDictionaryStringString ??= (JsonTypeInfo<IDictionary<string, string>>)Options.GetTypeInfo(typeof(IDictionary<string, string>));
        }

        /// <summary>
        /// An interface cannot be instantiated, so ObjectCreator returns a concrete
        /// Dictionary&lt;string, string&gt; when reading. Unlike the other collections in this
        /// class, writing can go through IDictionaryStringStringSerializeHandler.
        /// </summary>
        private JsonTypeInfo<IDictionary<string, string>> Create_IDictionaryStringString(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<IDictionary<string, string>>(options, out JsonTypeInfo<IDictionary<string, string>> jsonTypeInfo))
            {
                var info = new JsonCollectionInfoValues<IDictionary<string, string>>
                {
                    ObjectCreator = () => new Dictionary<string, string>(),
                    SerializeHandler = IDictionaryStringStringSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateIDictionaryInfo<IDictionary<string, string>, string, string>(options, info);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes the dictionary as one JSON object, with each entry as a string property in the
        /// dictionary's enumeration order and keys written exactly as stored, with no key naming
        /// policy applied. For example, a dictionary holding a → "1" becomes {"a":"1"}. An empty
        /// dictionary becomes {}, a null dictionary becomes null, and an entry whose value is null
        /// is written as a JSON null.
        /// </summary>
        private void IDictionaryStringStringSerializeHandler(Utf8JsonWriter writer, IDictionary<string, string>? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            foreach (KeyValuePair<string, string> entry in value)
            {
                writer.WriteString(entry.Key, entry.Value);
            }

            writer.WriteEndObject();
        }

        public JsonTypeInfo<IReadOnlyList<AttestationStatementFormatIdentifier>> IReadOnlyListAttestationStatementFormatIdentifier
        {
            get => _IReadOnlyListAttestationStatementFormatIdentifier ??= (JsonTypeInfo<IReadOnlyList<AttestationStatementFormatIdentifier>>)Options.GetTypeInfo(typeof(IReadOnlyList<AttestationStatementFormatIdentifier>));
        }

        /// <summary>
        /// Read-only list metadata, built as IEnumerable info;
        /// CredentialCreateOptions.AttestationFormats has this type. No ObjectCreator or serialize
        /// handler is given, so construction on read is left to the library and each element is
        /// written through its own type metadata.
        /// </summary>
        private JsonTypeInfo<IReadOnlyList<AttestationStatementFormatIdentifier>> Create_IReadOnlyListAttestationStatementFormatIdentifier(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<IReadOnlyList<AttestationStatementFormatIdentifier>>(options, out JsonTypeInfo<IReadOnlyList<AttestationStatementFormatIdentifier>> jsonTypeInfo))
            {
                var info = new JsonCollectionInfoValues<IReadOnlyList<AttestationStatementFormatIdentifier>>
                {
                    ObjectCreator = null,
                    SerializeHandler = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateIEnumerableInfo<IReadOnlyList<AttestationStatementFormatIdentifier>, AttestationStatementFormatIdentifier>(options, info);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<IReadOnlyList<PubKeyCredParam>> IReadOnlyListPubKeyCredParam
        {
            get => _IReadOnlyListPubKeyCredParam ??= (JsonTypeInfo<IReadOnlyList<PubKeyCredParam>>)Options.GetTypeInfo(typeof(IReadOnlyList<PubKeyCredParam>));
        }

        /// <summary>
        /// Matches CredentialCreateOptions.PubKeyCredParams and is built the same way as the list
        /// above.
        /// </summary>
        private JsonTypeInfo<IReadOnlyList<PubKeyCredParam>> Create_IReadOnlyListPubKeyCredParam(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<IReadOnlyList<PubKeyCredParam>>(options, out JsonTypeInfo<IReadOnlyList<PubKeyCredParam>> jsonTypeInfo))
            {
                var info = new JsonCollectionInfoValues<IReadOnlyList<PubKeyCredParam>>
                {
                    ObjectCreator = null,
                    SerializeHandler = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateIEnumerableInfo<IReadOnlyList<PubKeyCredParam>, PubKeyCredParam>(options, info);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<IReadOnlyList<PublicKeyCredentialDescriptor>> IReadOnlyListPublicKeyCredentialDescriptor
        {
            get => _IReadOnlyListPublicKeyCredentialDescriptor ??= (JsonTypeInfo<IReadOnlyList<PublicKeyCredentialDescriptor>>)Options.GetTypeInfo(typeof(IReadOnlyList<PublicKeyCredentialDescriptor>));
        }

        /// <summary>
        /// Matches AllowCredentials in AssertionOptions and ExcludeCredentials in
        /// CredentialCreateOptions.
        /// </summary>
        private JsonTypeInfo<IReadOnlyList<PublicKeyCredentialDescriptor>> Create_IReadOnlyListPublicKeyCredentialDescriptor(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<IReadOnlyList<PublicKeyCredentialDescriptor>>(options, out JsonTypeInfo<IReadOnlyList<PublicKeyCredentialDescriptor>> jsonTypeInfo))
            {
                var info = new JsonCollectionInfoValues<IReadOnlyList<PublicKeyCredentialDescriptor>>
                {
                    ObjectCreator = null,
                    SerializeHandler = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateIEnumerableInfo<IReadOnlyList<PublicKeyCredentialDescriptor>, PublicKeyCredentialDescriptor>(options, info);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<IReadOnlyList<PublicKeyCredentialHint>> IReadOnlyListPublicKeyCredentialHint
        {
            get => _IReadOnlyListPublicKeyCredentialHint ??= (JsonTypeInfo<IReadOnlyList<PublicKeyCredentialHint>>)Options.GetTypeInfo(typeof(IReadOnlyList<PublicKeyCredentialHint>));
        }

        /// <summary>
        /// Matches the Hints lists of both options classes. Those default to empty lists, so they
        /// are written as [] when never assigned.
        /// </summary>
        private JsonTypeInfo<IReadOnlyList<PublicKeyCredentialHint>> Create_IReadOnlyListPublicKeyCredentialHint(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<IReadOnlyList<PublicKeyCredentialHint>>(options, out JsonTypeInfo<IReadOnlyList<PublicKeyCredentialHint>> jsonTypeInfo))
            {
                var info = new JsonCollectionInfoValues<IReadOnlyList<PublicKeyCredentialHint>>
                {
                    ObjectCreator = null,
                    SerializeHandler = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateIEnumerableInfo<IReadOnlyList<PublicKeyCredentialHint>, PublicKeyCredentialHint>(options, info);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
