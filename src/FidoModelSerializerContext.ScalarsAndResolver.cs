/*
 * Supplies System.Text.Json metadata for int[], string, string[], ulong, ulong?, ulong[],
 * ulong[][] and ushort, plus the resolver method that maps every type this context supports to its
 * Create_ factory. A public property such as UInt64 caches its result in a backing field and gets
 * it through Options.GetTypeInfo, which comes back to the explicit
 * IJsonTypeInfoResolver.GetTypeInfo, which calls the matching Create_ method. Each Create_ method
 * in this file first asks TryGetTypeInfoForRuntimeCustomConverter whether options.Converters holds
 * a converter for the type. If one does, that converter handles the whole value; if none does, the
 * method builds metadata from a built-in converter or from array info with a hand-written
 * serialize handler. Each Create_ method here sets OriginatingResolver to this context before
 * returning, and a type the resolver does not list gets null.
 */
#nullable disable

using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Fido2NetLib.Objects;
using Fido2NetLib.Objects.COSE;

namespace Fido2NetLib.Serialization;

public partial class FidoModelSerializerContext : JsonSerializerContext, IJsonTypeInfoResolver
{
    /// <summary>
    /// The first read stores the result in _Int32Array, and later reads return that cached
    /// instance. The cast holds because the resolver answers typeof(int[]) with the
    /// JsonTypeInfo&lt;int[]&gt; built by Create_Int32Array.
    /// </summary>
    public JsonTypeInfo<int[]> Int32Array
    {
        get => _Int32Array ??= (JsonTypeInfo<int[]>)Options.GetTypeInfo(typeof(int[]));
    }

    /// <summary>
    /// A converter the caller registers for int[] takes priority over the array metadata built
    /// below. Either way, the result is stamped with this context as its originating resolver.
    /// </summary>
    private JsonTypeInfo<int[]> Create_Int32Array(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<int[]>(options, out JsonTypeInfo<int[]> jsonTypeInfo))
        {
            // ObjectCreator stays null for an array type. SerializeHandler gives System.Text.Json
            // a direct writer it may use for serialization, while reading goes through the array
            // converter that CreateArrayInfo sets up.
            var info = new JsonCollectionInfoValues<int[]>
            {
                ObjectCreator = null,
                SerializeHandler = Int32ArraySerializeHandler
            };

            jsonTypeInfo = JsonMetadataServices.CreateArrayInfo<int>(options, info);
            // A null NumberHandling sets no override at this level, so number handling comes from
            // the options in use rather than from this type's metadata.
            jsonTypeInfo.NumberHandling = null;
        }

        // This marks the metadata as produced by this context, so System.Text.Json can relate it
        // back to the resolver that created it.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// A null array is written as JSON null and an empty array as []. For example, new[] { 1, -2 }
    /// is written as [1,-2], one WriteNumberValue call per element in index order.
    /// </summary>
    private void Int32ArraySerializeHandler(System.Text.Json.Utf8JsonWriter writer, int[] value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartArray();
        for (int i = 0; i < value.Length; i++)
        {
            writer.WriteNumberValue(value[i]);
        }
        writer.WriteEndArray();
    }
    public JsonTypeInfo<string> String
    {
        get
        {
            // This is the same lazy caching pattern as Int32Array, written as an explicit
            // null-coalescing assignment.
            return _String ?? (_String = (JsonTypeInfo<string>)Options.GetTypeInfo(typeof(string)));
        }
    }

    /// <summary>
    /// Without a runtime converter for string, the built-in StringConverter handles reading and
    /// writing of string values.
    /// </summary>
    private JsonTypeInfo<string> Create_String(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<string>(options, out JsonTypeInfo<string> jsonTypeInfo))
        {
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<string>(options, JsonMetadataServices.StringConverter);
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    /// <summary>
    /// This caches the string[] metadata in _StringArray on first access, using the same route
    /// through Options as the other properties.
    /// </summary>
    public JsonTypeInfo<string[]> StringArray
    {
        get
        {
            return _StringArray ?? (_StringArray = (JsonTypeInfo<string[]>)Options.GetTypeInfo(typeof(string[])));
        }
    }

    private JsonTypeInfo<string[]> Create_StringArray(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<string[]>(options, out JsonTypeInfo<string[]> jsonTypeInfo))
        {
            // As with int[], the serialize handler covers writing only, and reading relies on the
            // array info's own converter.
            JsonCollectionInfoValues<string[]> info = new JsonCollectionInfoValues<string[]>()
            {
                ObjectCreator = null,
                SerializeHandler = StringArraySerializeHandler
            };

            jsonTypeInfo = JsonMetadataServices.CreateArrayInfo<string>(options, info);
            jsonTypeInfo.NumberHandling = null;
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// A null array becomes JSON null. A null element is passed to WriteStringValue(string), which
    /// writes a JSON null in its place, so new[] { "a", null } is written as ["a",null].
    /// </summary>
    private void StringArraySerializeHandler(System.Text.Json.Utf8JsonWriter writer, string[] value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartArray();
        for (int i = 0; i < value.Length; i++)
        {
            writer.WriteStringValue(value[i]);
        }
        writer.WriteEndArray();
    }
    public JsonTypeInfo<ulong> UInt64
    {
        get
        {
            // This caches the ulong metadata in _UInt64 on first access.
            return _UInt64 ?? (_UInt64 = (JsonTypeInfo<ulong>)Options.GetTypeInfo(typeof(ulong)));
        }
    }

    /// <summary>
    /// Without a runtime converter, the built-in UInt64Converter reads and writes values across the
    /// full unsigned 64-bit range.
    /// </summary>
    private JsonTypeInfo<ulong> Create_UInt64(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<ulong>(options, out JsonTypeInfo<ulong> jsonTypeInfo))
        {
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<ulong>(options, JsonMetadataServices.UInt64Converter);
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    public JsonTypeInfo<ulong?> NullableUInt64
    {
        get
        {
            return _NullableUInt64 ?? (_NullableUInt64 = (JsonTypeInfo<ulong?>)Options.GetTypeInfo(typeof(ulong?)));
        }
    }

    /// <summary>
    /// The nullable form gets its own metadata entry, separate from the ulong entry, because the
    /// resolver compares types exactly.
    /// </summary>
    private JsonTypeInfo<ulong?> Create_NullableUInt64(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<ulong?>(options, out JsonTypeInfo<ulong?> jsonTypeInfo))
        {
            // GetNullableConverter<ulong> wraps the ulong converter from these options. Null maps
            // to JSON null, and any other value is handled by that inner converter, so a custom
            // ulong converter also shapes ulong?.
            JsonConverter converter = JsonMetadataServices.GetNullableConverter<ulong>(options);
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<ulong?>(options, converter);
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    public JsonTypeInfo<ulong[]> UInt64Array
    {
        get
        {
            return _UInt64Array ?? (_UInt64Array = (JsonTypeInfo<ulong[]>)Options.GetTypeInfo(typeof(ulong[])));
        }
    }

    /// <summary>
    /// This builds array metadata for ulong[], and its serialize handler is also reused for each
    /// row of the jagged ulong[][].
    /// </summary>
    private JsonTypeInfo<ulong[]> Create_UInt64Array(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<ulong[]>(options, out JsonTypeInfo<ulong[]> jsonTypeInfo))
        {
            JsonCollectionInfoValues<ulong[]> info = new JsonCollectionInfoValues<ulong[]>()
            {
                ObjectCreator = null,
                SerializeHandler = UInt64ArraySerializeHandler
            };

            jsonTypeInfo = JsonMetadataServices.CreateArrayInfo<ulong>(options, info);
            jsonTypeInfo.NumberHandling = null;
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Each element is written with WriteNumberValue(ulong), so large values such as
    /// 18446744073709551615 are written as exact integers rather than being narrowed.
    /// </summary>
    private void UInt64ArraySerializeHandler(System.Text.Json.Utf8JsonWriter writer, ulong[] value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartArray();
        for (int i = 0; i < value.Length; i++)
        {
            writer.WriteNumberValue(value[i]);
        }
        writer.WriteEndArray();
    }
    public JsonTypeInfo<ulong[][]> UInt64ArrayArray
    {
        get
        {
            return _UInt64ArrayArray ?? (_UInt64ArrayArray = (JsonTypeInfo<ulong[][]>)Options.GetTypeInfo(typeof(ulong[][])));
        }
    }

    /// <summary>
    /// Here the element type given to CreateArrayInfo is ulong[], so the resolver is consulted for
    /// the inner array metadata as well.
    /// </summary>
    private JsonTypeInfo<ulong[][]> Create_UInt64ArrayArray(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<ulong[][]>(options, out JsonTypeInfo<ulong[][]> jsonTypeInfo))
        {
            JsonCollectionInfoValues<ulong[][]> info = new JsonCollectionInfoValues<ulong[][]>()
            {
                ObjectCreator = null,
                SerializeHandler = UInt64ArrayArraySerializeHandler
            };

            jsonTypeInfo = JsonMetadataServices.CreateArrayInfo<ulong[]>(options, info);
            jsonTypeInfo.NumberHandling = null;
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// The outer array is written here, and each row is delegated to UInt64ArraySerializeHandler. A
    /// null row is therefore written as null, so { [1,2], null, [] } becomes [[1,2],null,[]].
    /// </summary>
    private void UInt64ArrayArraySerializeHandler(System.Text.Json.Utf8JsonWriter writer, ulong[][] value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartArray();
        for (int i = 0; i < value.Length; i++)
        {
            this.UInt64ArraySerializeHandler(writer, value[i]);
        }
        writer.WriteEndArray();
    }
    public JsonTypeInfo<ushort> UInt16
    {
        get
        {
            return _UInt16 ?? (_UInt16 = (JsonTypeInfo<ushort>)Options.GetTypeInfo(typeof(ushort)));
        }
    }

    /// <summary>
    /// Without a runtime converter, ushort values use the built-in UInt16Converter.
    /// </summary>
    private JsonTypeInfo<ushort> Create_UInt16(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<ushort>(options, out JsonTypeInfo<ushort> jsonTypeInfo))
        {
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<ushort>(options, JsonMetadataServices.UInt16Converter);
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// This context reports the options from s_defaultOptions as its generated options, and the
    /// constructors below decide whether those defaults or caller-supplied options are used.
    /// </summary>
    protected override JsonSerializerOptions GeneratedSerializerOptions { get; } = s_defaultOptions;

    /// <summary>
    /// Creates an instance of <see cref="System.Text.Json.Serialization.JsonSerializerContext"/> using the source-generated contract resolver and default <see cref="System.Text.Json.JsonSerializerOptions"/>.
    /// </summary>
    public FidoModelSerializerContext() : base(null)
    {
    }

    /// <summary>
    /// Creates an instance of <see cref="System.Text.Json.Serialization.JsonSerializerContext"/> using the source-generated contract resolver and a specified <see cref="System.Text.Json.JsonSerializerOptions"/>.
    /// </summary>
    public FidoModelSerializerContext(JsonSerializerOptions options) : base(options)
    {
    }

    /// <summary>
    /// This returns true with value-shaped metadata when a registered converter claims the type.
    /// Otherwise it returns false and sets jsonTypeInfo to null, and the caller then builds its own
    /// metadata.
    /// </summary>
    private static bool TryGetTypeInfoForRuntimeCustomConverter<TJsonMetadataType>(JsonSerializerOptions options, out JsonTypeInfo<TJsonMetadataType> jsonTypeInfo)
    {
        JsonConverter converter = GetRuntimeConverterForType(typeof(TJsonMetadataType), options);
        if (converter != null)
        {
            // CreateValueInfo treats the type as an opaque value, so the custom converter reads
            // and writes the whole value and no member or element metadata is built.
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<TJsonMetadataType>(options, converter);
            return true;
        }

        jsonTypeInfo = null;
        return false;
    }

    /// <summary>
    /// Converters are checked in list order and the first one whose CanConvert accepts the type
    /// wins. Null entries are skipped by the is { } pattern, and if nothing matches the method
    /// returns null.
    /// </summary>
    private static JsonConverter GetRuntimeConverterForType(Type type, JsonSerializerOptions options)
    {
        for (int i = 0; i < options.Converters.Count; i++)
        {
            if (options.Converters[i] is { } jsonConverter && jsonConverter.CanConvert(type))
            {
                // validateCanConvert is false here because CanConvert was just checked on the same
                // converter.
                return ExpandConverter(type, jsonConverter, options, validateCanConvert: false);
            }
        }

        return null;
    }

    /// <summary>
    /// A converter passed in directly is returned unchanged. A factory is asked to create the
    /// concrete converter for the given type.
    /// </summary>
    private static JsonConverter ExpandConverter(Type type, JsonConverter converter, JsonSerializerOptions options, bool validateCanConvert = true)
    {
        if (validateCanConvert && !converter.CanConvert(type))
        {
            // This check runs only when validateCanConvert is true, which happens when a caller
            // has not already confirmed compatibility.
            throw new InvalidOperationException(string.Format("The converter '{0}' is not compatible with the type '{1}'.", converter.GetType(), type));
        }

        if (converter is JsonConverterFactory factory)
        {
            converter = factory.CreateConverter(type, options);
            // A factory that returns null, or another factory, would leave no usable converter, so
            // either result is rejected with an exception.
            if (converter is null || converter is JsonConverterFactory)
            {
                throw new InvalidOperationException(string.Format("The converter '{0}' cannot return null or a JsonConverterFactory instance.", factory.GetType()));
            }
        }


        return converter;
    }

    /// <inheritdoc/>
    public override JsonTypeInfo GetTypeInfo(Type type)
    {
        Options.TryGetTypeInfo(type, out JsonTypeInfo typeInfo);
        return typeInfo;
    }

    /// <summary>
    /// Dispatch uses exact Type equality in a flat chain. Subclasses, other interface
    /// implementations and other generic arguments do not match, and each nullable or array variant
    /// needs its own entry. The options argument is forwarded to the Create_ method, so the
    /// metadata is built against the options being resolved.
    /// </summary>
    JsonTypeInfo IJsonTypeInfoResolver.GetTypeInfo(Type type, JsonSerializerOptions options)
    {
        if (type == typeof(bool))
        {
            return Create_Boolean(options);
        }

        if (type == typeof(bool?))
        {
            return this.Create_NullableBoolean(options);
        }

        if (type == typeof(byte))
        {
            return this.Create_Byte(options);
        }

        if (type == typeof(byte[]))
        {
            return this.Create_ByteArray(options);
        }

        if (type == typeof(double))
        {
            return this.Create_Double(options);
        }

        if (type == typeof(double[]))
        {
            return this.Create_DoubleArray(options);
        }

        if (type == typeof(AssertionOptions))
        {
            return this.Create_AssertionOptions(options);
        }

        if (type == typeof(AuthenticatorAssertionRawResponse))
        {
            return this.Create_AuthenticatorAssertionRawResponse(options);
        }

        if (type == typeof(AuthenticatorAssertionRawResponse.AssertionResponse))
        {
            return this.Create_AssertionResponse(options);
        }

        if (type == typeof(AuthenticatorGetInfo))
        {
            return this.Create_AuthenticatorGetInfo(options);
        }

        if (type == typeof(AuthenticatorSelection))
        {
            return this.Create_AuthenticatorSelection(options);
        }

        if (type == typeof(AuthenticatorStatus))
        {
            return this.Create_AuthenticatorStatus(options);
        }

        if (type == typeof(BiometricAccuracyDescriptor))
        {
            return this.Create_BiometricAccuracyDescriptor(options);
        }

        if (type == typeof(BiometricStatusReport))
        {
            return this.Create_BiometricStatusReport(options);
        }

        if (type == typeof(BiometricStatusReport[]))
        {
            return this.Create_BiometricStatusReportArray(options);
        }

        if (type == typeof(CodeAccuracyDescriptor))
        {
            return this.Create_CodeAccuracyDescriptor(options);
        }

        if (type == typeof(CredentialCreateOptions))
        {
            return this.Create_CredentialCreateOptions(options);
        }

        if (type == typeof(DisplayPNGCharacteristicsDescriptor))
        {
            return this.Create_DisplayPNGCharacteristicsDescriptor(options);
        }

        if (type == typeof(DisplayPNGCharacteristicsDescriptor[]))
        {
            return this.Create_DisplayPNGCharacteristicsDescriptorArray(options);
        }

        if (type == typeof(EcdaaTrustAnchor))
        {
            return this.Create_EcdaaTrustAnchor(options);
        }

        if (type == typeof(EcdaaTrustAnchor[]))
        {
            return this.Create_EcdaaTrustAnchorArray(options);
        }

        if (type == typeof(ExtensionDescriptor))
        {
            return this.Create_ExtensionDescriptor(options);
        }

        if (type == typeof(ExtensionDescriptor[]))
        {
            return this.Create_ExtensionDescriptorArray(options);
        }

        if (type == typeof(Fido2User))
        {
            return this.Create_Fido2User(options);
        }

        if (type == typeof(MetadataBLOBPayload))
        {
            return this.Create_MetadataBLOBPayload(options);
        }

        if (type == typeof(MetadataBLOBPayloadEntry))
        {
            return this.Create_MetadataBLOBPayloadEntry(options);
        }

        if (type == typeof(MetadataBLOBPayloadEntry[]))
        {
            return this.Create_MetadataBLOBPayloadEntryArray(options);
        }

        if (type == typeof(MetadataStatement))
        {
            return this.Create_MetadataStatement(options);
        }

        if (type == typeof(AttestationConveyancePreference))
        {
            return this.Create_AttestationConveyancePreference(options);
        }

        if (type == typeof(AttestationStatementFormatIdentifier))
        {
            return this.Create_AttestationStatementFormatIdentifier(options);
        }

        if (type == typeof(AuthenticationExtensionsClientInputs))
        {
            return this.Create_AuthenticationExtensionsClientInputs(options);
        }

        if (type == typeof(AuthenticationExtensionsClientOutputs))
        {
            return this.Create_AuthenticationExtensionsClientOutputs(options);
        }

        if (type == typeof(AuthenticationExtensionsLargeBlobInputs))
        {
            return this.Create_AuthenticationExtensionsLargeBlobInputs(options);
        }

        if (type == typeof(AuthenticationExtensionsLargeBlobOutputs))
        {
            return this.Create_AuthenticationExtensionsLargeBlobOutputs(options);
        }

        if (type == typeof(AuthenticationExtensionsPRFInputs))
        {
            return this.Create_AuthenticationExtensionsPRFInputs(options);
        }

        if (type == typeof(AuthenticationExtensionsPRFOutputs))
        {
            return this.Create_AuthenticationExtensionsPRFOutputs(options);
        }

        if (type == typeof(AuthenticationExtensionsPRFValues))
        {
            return this.Create_AuthenticationExtensionsPRFValues(options);
        }

        if (type == typeof(AuthenticatorAttachment))
        {
            return this.Create_AuthenticatorAttachment(options);
        }

        if (type == typeof(AuthenticatorAttachment?))
        {
            return this.Create_NullableAuthenticatorAttachment(options);
        }

        if (type == typeof(AuthenticatorTransport))
        {
            return this.Create_AuthenticatorTransport(options);
        }

        if (type == typeof(AuthenticatorTransport[]))
        {
            return this.Create_AuthenticatorTransportArray(options);
        }

        if (type == typeof(Algorithm))
        {
            return this.Create_Algorithm(options);
        }

        if (type == typeof(CredentialPropertiesOutput))
        {
            return this.Create_CredentialPropertiesOutput(options);
        }

        if (type == typeof(CredentialProtectionPolicy))
        {
            return this.Create_CredentialProtectionPolicy(options);
        }

        if (type == typeof(CredentialProtectionPolicy?))
        {
            return this.Create_NullableCredentialProtectionPolicy(options);
        }

        if (type == typeof(LargeBlobSupport))
        {
            return this.Create_LargeBlobSupport(options);
        }

        if (type == typeof(LargeBlobSupport?))
        {
            return this.Create_NullableLargeBlobSupport(options);
        }

        if (type == typeof(PublicKeyCredentialDescriptor))
        {
            return this.Create_PublicKeyCredentialDescriptor(options);
        }

        if (type == typeof(PublicKeyCredentialHint))
        {
            return this.Create_PublicKeyCredentialHint(options);
        }

        if (type == typeof(PublicKeyCredentialType))
        {
            return this.Create_PublicKeyCredentialType(options);
        }

        if (type == typeof(PublicKeyCredentialType?))
        {
            return this.Create_NullablePublicKeyCredentialType(options);
        }

        if (type == typeof(ResidentKeyRequirement))
        {
            return this.Create_ResidentKeyRequirement(options);
        }

        if (type == typeof(UserVerificationRequirement))
        {
            return this.Create_UserVerificationRequirement(options);
        }

        if (type == typeof(UserVerificationRequirement?))
        {
            return this.Create_NullableUserVerificationRequirement(options);
        }

        if (type == typeof(PatternAccuracyDescriptor))
        {
            return this.Create_PatternAccuracyDescriptor(options);
        }

        if (type == typeof(PubKeyCredParam))
        {
            return this.Create_PubKeyCredParam(options);
        }

        if (type == typeof(PubKeyCredParam[]))
        {
            return this.Create_PubKeyCredParamArray(options);
        }

        if (type == typeof(PublicKeyCredentialRpEntity))
        {
            return this.Create_PublicKeyCredentialRpEntity(options);
        }

        if (type == typeof(RgbPaletteEntry))
        {
            return this.Create_RgbPaletteEntry(options);
        }

        if (type == typeof(RgbPaletteEntry[]))
        {
            return this.Create_RgbPaletteEntryArray(options);
        }

        if (type == typeof(StatusReport))
        {
            return this.Create_StatusReport(options);
        }

        if (type == typeof(StatusReport[]))
        {
            return this.Create_StatusReportArray(options);
        }

        if (type == typeof(UafVersion))
        {
            return this.Create_UafVersion(options);
        }

        if (type == typeof(UafVersion[]))
        {
            return this.Create_UafVersionArray(options);
        }

        if (type == typeof(VerificationMethodDescriptor))
        {
            return this.Create_VerificationMethodDescriptor(options);
        }

        if (type == typeof(VerificationMethodDescriptor[]))
        {
            return this.Create_VerificationMethodDescriptorArray(options);
        }

        if (type == typeof(VerificationMethodDescriptor[][]))
        {
            return this.Create_VerificationMethodDescriptorArrayArray(options);
        }

        if (type == typeof(Dictionary<string, bool>))
        {
            return this.Create_DictionaryStringBoolean(options);
        }

        if (type == typeof(Dictionary<string, int>))
        {
            return this.Create_DictionaryStringInt32(options);
        }

        // Only the interface type IDictionary<string, string> itself matches. A property declared
        // as Dictionary<string, string> would not reach this branch.
        if (type == typeof(IDictionary<string, string>))
        {
            return this.Create_IDictionaryStringString(options);
        }

        // Each IReadOnlyList<T> shape has its own entry, separate from the array entries for the
        // same element type where they exist.
        if (type == typeof(IReadOnlyList<AttestationStatementFormatIdentifier>))
        {
            return this.Create_IReadOnlyListAttestationStatementFormatIdentifier(options);
        }

        if (type == typeof(IReadOnlyList<PublicKeyCredentialDescriptor>))
        {
            return this.Create_IReadOnlyListPublicKeyCredentialDescriptor(options);
        }

        if (type == typeof(IReadOnlyList<PublicKeyCredentialHint>))
        {
            return this.Create_IReadOnlyListPublicKeyCredentialHint(options);
        }

        if (type == typeof(IReadOnlyList<PubKeyCredParam>))
        {
            return this.Create_IReadOnlyListPubKeyCredParam(options);
        }

        if (type == typeof(KeyValuePair<string, AuthenticationExtensionsPRFValues>))
        {
            return this.Create_KeyValuePairStringAuthenticationExtensionsPRFValues(options);
        }

        // The nullable KeyValuePair is a different Type from the non-nullable one above, so it
        // needs its own branch and factory.
        if (type == typeof(KeyValuePair<string, AuthenticationExtensionsPRFValues>?))
        {
            return this.Create_NullableKeyValuePairStringAuthenticationExtensionsPRFValues(options);
        }

        if (type == typeof(Guid))
        {
            return this.Create_Guid(options);
        }

        if (type == typeof(Guid?))
        {
            return this.Create_NullableGuid(options);
        }

        if (type == typeof(int))
        {
            return this.Create_Int32(options);
        }

        if (type == typeof(int?))
        {
            return this.Create_NullableInt32(options);
        }

        // This branch leads to the int[] metadata defined at the top of this file, and the string,
        // ulong and ushort branches below lead to the other factories here.
        if (type == typeof(int[]))
        {
            return this.Create_Int32Array(options);
        }

        if (type == typeof(string))
        {
            return this.Create_String(options);
        }

        if (type == typeof(string[]))
        {
            return this.Create_StringArray(options);
        }

        if (type == typeof(ulong))
        {
            return this.Create_UInt64(options);
        }

        if (type == typeof(ulong?))
        {
            return this.Create_NullableUInt64(options);
        }

        if (type == typeof(ulong[]))
        {
            return this.Create_UInt64Array(options);
        }

        // The jagged ulong[][] is matched separately from ulong[]; its factory in turn requests
        // ulong[] metadata for the rows.
        if (type == typeof(ulong[][]))
        {
            return this.Create_UInt64ArrayArray(options);
        }

        if (type == typeof(ushort))
        {
            return this.Create_UInt16(options);
        }

        // A null result means this context offers no metadata for the requested type.
        return null;
    }
}
