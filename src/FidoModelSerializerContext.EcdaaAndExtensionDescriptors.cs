/*
 * Supplies System.Text.Json metadata for EcdaaTrustAnchor, its array, ExtensionDescriptor, its
 * array and Fido2User, so these types are read and written from prebuilt contracts. Each public
 * type-info property fetches its info once from Options.GetTypeInfo and caches it in a backing
 * field. The Create_ methods build object or array metadata only when the options carry no runtime
 * custom converter for the type, and they always record this context as the originating resolver.
 * Property initializers describe names, accessors, converters and required flags, and
 * constructor-parameter initializers list the members gathered before an instance is created. The
 * array handlers and the ExtensionDescriptor handler write JSON directly in a fixed order.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Fido2NetLib.Serialization;

public partial class FidoModelSerializerContext : JsonSerializerContext, IJsonTypeInfoResolver {
    /// <summary>
    /// Builds metadata for the six members of EcdaaTrustAnchor. The array order is the order in
    /// which the members are written. All six are marked required, so reading fails with a
    /// JsonException when any of X, Y, c, sx, sy or G1Curve is missing.
    /// </summary>
    private static JsonPropertyInfo[] EcdaaTrustAnchorPropInit(JsonSerializerOptions options) {
        // The indexes here line up with the Position values in EcdaaTrustAnchorCtorParamInit, from
        // 0 for X through 5 for G1Curve, which keeps the two lists easy to check against each
        // other when a member is added or moved.
        var properties = new JsonPropertyInfo[6];
        // Each byte array member goes through Base64UrlConverter, so its JSON value is a base64url
        // string rather than the standard base64 that byte arrays get by default. The single info
        // variable is reused for all five byte array members, and each reassignment starts from a
        // fresh initializer, so no setting carries over from the previous member.
        JsonPropertyInfoValues<byte[]> info = new JsonPropertyInfoValues<byte[]> {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(EcdaaTrustAnchor),
            Converter = (JsonConverter<byte[]>)ExpandConverter(typeof(byte[]), new Base64UrlConverter(), options, true),
            Getter = static obj => ((EcdaaTrustAnchor)obj).X,
            Setter = static (obj, value) => ((EcdaaTrustAnchor)obj).X = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "X",
            JsonPropertyName = "X",
            AttributeProviderFactory = static () => typeof(EcdaaTrustAnchor).GetProperty("X", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(byte[]), [], null)
        };
        properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info);
        properties[0].IsRequired = true;
        // With both nullability flags false, null is refused for this member on reading and on
        // writing whenever the options respect nullable annotations; the same pair is set on every
        // EcdaaTrustAnchor member.
        properties[0].IsGetNullable = false;
        properties[0].IsSetNullable = false;
        info = new JsonPropertyInfoValues<byte[]> {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(EcdaaTrustAnchor),
            Converter = (JsonConverter<byte[]>)ExpandConverter(typeof(byte[]), new Base64UrlConverter(), options, true),
            Getter = static obj => ((EcdaaTrustAnchor)obj).Y,
            Setter = static (obj, value) => ((EcdaaTrustAnchor)obj).Y = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Y",
            JsonPropertyName = "Y",
            AttributeProviderFactory = static () => typeof(EcdaaTrustAnchor).GetProperty("Y", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(byte[]), [], null)
        };
        properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info);
        properties[1].IsRequired = true;
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;
        // The C# name C maps to the lower-case JSON name c, so a document spelling it "C" matches
        // only if the options make property names case-insensitive; sx and sy below follow the
        // same rule.
        info = new JsonPropertyInfoValues<byte[]> {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(EcdaaTrustAnchor),
            Converter = (JsonConverter<byte[]>)ExpandConverter(typeof(byte[]), new Base64UrlConverter(), options, true),
            Getter = static obj => ((EcdaaTrustAnchor)obj).C,
            Setter = static (obj, value) => ((EcdaaTrustAnchor)obj).C = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "C",
            JsonPropertyName = "c",
            AttributeProviderFactory = static () => typeof(EcdaaTrustAnchor).GetProperty("C", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(byte[]), [], null)
        };
        properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info);
        properties[2].IsRequired = true;
        properties[2].IsGetNullable = false;
        properties[2].IsSetNullable = false;
        info = new JsonPropertyInfoValues<byte[]> {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(EcdaaTrustAnchor),
            Converter = (JsonConverter<byte[]>)ExpandConverter(typeof(byte[]), new Base64UrlConverter(), options, true),
            Getter = static obj => ((EcdaaTrustAnchor)obj).SX,
            Setter = static (obj, value) => ((EcdaaTrustAnchor)obj).SX = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "SX",
            JsonPropertyName = "sx",
            AttributeProviderFactory = static () => typeof(EcdaaTrustAnchor).GetProperty("SX", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(byte[]), [], null)
        };
        properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info);
        properties[3].IsRequired = true;
        properties[3].IsGetNullable = false;
        properties[3].IsSetNullable = false;
        info = new JsonPropertyInfoValues<byte[]> {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(EcdaaTrustAnchor),
            Converter = (JsonConverter<byte[]>)ExpandConverter(typeof(byte[]), new Base64UrlConverter(), options, true),
            Getter = static obj => ((EcdaaTrustAnchor)obj).SY,
            Setter = static (obj, value) => ((EcdaaTrustAnchor)obj).SY = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "SY",
            JsonPropertyName = "sy",
            AttributeProviderFactory = static () => typeof(EcdaaTrustAnchor).GetProperty("SY", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(byte[]), [], null)
        };
        properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info);
        properties[4].IsRequired = true;
        properties[4].IsGetNullable = false;
        properties[4].IsSetNullable = false;
        // G1Curve has no converter and keeps its exact-case JSON name "G1Curve", as X and Y keep
        // theirs; c, sx and sy are lower-case.
        JsonPropertyInfoValues<string> curveInfo = new JsonPropertyInfoValues<string> {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(EcdaaTrustAnchor),
            Converter = null,
            Getter = static obj => ((EcdaaTrustAnchor)obj).G1Curve,
            Setter = static (obj, value) => ((EcdaaTrustAnchor)obj).G1Curve = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "G1Curve",
            JsonPropertyName = "G1Curve",
            AttributeProviderFactory = static () => typeof(EcdaaTrustAnchor).GetProperty("G1Curve", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), [], null)
        };
        properties[5] = JsonMetadataServices.CreatePropertyInfo(options, curveInfo);
        properties[5].IsRequired = true;
        properties[5].IsGetNullable = false;
        properties[5].IsSetNullable = false;
        return properties;
    }

    /// <summary>
    /// Lists the six members that the object creator receives as arguments, by C# property name
    /// rather than JSON name, at positions 0 to 5, all non-nullable. IsMemberInitializer true marks
    /// each one as a member set through an object initializer rather than a real constructor
    /// parameter.
    /// </summary>
    private static JsonParameterInfoValues[] EcdaaTrustAnchorCtorParamInit() => [new JsonParameterInfoValues { Name = "X", ParameterType = typeof(byte[]), Position = 0, IsNullable = false, IsMemberInitializer = true },
        new JsonParameterInfoValues { Name = "Y", ParameterType = typeof(byte[]), Position = 1, IsNullable = false, IsMemberInitializer = true },
        new JsonParameterInfoValues { Name = "C", ParameterType = typeof(byte[]), Position = 2, IsNullable = false, IsMemberInitializer = true },
        new JsonParameterInfoValues { Name = "SX", ParameterType = typeof(byte[]), Position = 3, IsNullable = false, IsMemberInitializer = true },
        new JsonParameterInfoValues { Name = "SY", ParameterType = typeof(byte[]), Position = 4, IsNullable = false, IsMemberInitializer = true },
        new JsonParameterInfoValues { Name = "G1Curve", ParameterType = typeof(string), Position = 5, IsNullable = false, IsMemberInitializer = true }];

    /// <summary>
    /// Computed on first use and kept in _EcdaaTrustAnchorArray. Concurrent first calls may each
    /// call GetTypeInfo, and whichever assignment runs last is the one that stays in the field.
    /// </summary>
    public JsonTypeInfo<EcdaaTrustAnchor[]> EcdaaTrustAnchorArray => _EcdaaTrustAnchorArray ??= (JsonTypeInfo<EcdaaTrustAnchor[]>)Options.GetTypeInfo(typeof(EcdaaTrustAnchor[]));

    private JsonTypeInfo<EcdaaTrustAnchor[]> Create_EcdaaTrustAnchorArray(JsonSerializerOptions options) {
        // When the options supply a converter for EcdaaTrustAnchor[], the type info built around
        // that converter is returned as is, and none of the collection metadata below is created.
        if (!TryGetTypeInfoForRuntimeCustomConverter<EcdaaTrustAnchor[]>(options, out JsonTypeInfo<EcdaaTrustAnchor[]> jsonTypeInfo)) {
            JsonCollectionInfoValues<EcdaaTrustAnchor[]> info = new JsonCollectionInfoValues<EcdaaTrustAnchor[]> {
                ObjectCreator = null,
                SerializeHandler = EcdaaTrustAnchorArraySerializeHandler
            };
            // NumberHandling null means the number handling set on the options applies, with no
            // override for this type.
            jsonTypeInfo = JsonMetadataServices.CreateArrayInfo(options, info);
            jsonTypeInfo.NumberHandling = null;
        }
        // This runs on both branches, including the custom converter one, so the returned info
        // always reports this context as its origin.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    /// <summary>
    /// Writes a JSON array in element order. An empty array gives [] and a null array gives the
    /// literal null rather than an empty array.
    /// </summary>
    private void EcdaaTrustAnchorArraySerializeHandler(Utf8JsonWriter writer, EcdaaTrustAnchor[]? value) {
        if (value == null) {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartArray();
        for (int i = 0; i < value.Length; i++) {
            // Unlike the ExtensionDescriptor array handler, each element goes through
            // JsonSerializer.Serialize with the context's EcdaaTrustAnchor type info, so the
            // element metadata decides how each member is written, including the base64url byte
            // arrays and the lower-case names c, sx and sy.
            JsonSerializer.Serialize(writer, value[i], EcdaaTrustAnchor);
        }
        writer.WriteEndArray();
    }

    /// <summary>
    /// Computed on first use and cached in _ExtensionDescriptor, following the same pattern as the
    /// array property above.
    /// </summary>
    public JsonTypeInfo<ExtensionDescriptor> ExtensionDescriptor => _ExtensionDescriptor ??= (JsonTypeInfo<ExtensionDescriptor>)Options.GetTypeInfo(typeof(ExtensionDescriptor));

    private JsonTypeInfo<ExtensionDescriptor> Create_ExtensionDescriptor(JsonSerializerOptions options) {
        if (!TryGetTypeInfoForRuntimeCustomConverter<ExtensionDescriptor>(options, out JsonTypeInfo<ExtensionDescriptor> jsonTypeInfo)) {
            // ObjectCreator is null, so reading cannot create the object before it has the id. The
            // id value is collected first and passed as args[0] to the parameterized creator,
            // which sets Id in an object initializer, and the other members are then applied
            // through their setters. Because of this buffering, {"tag":3,"id":"x"} reads the same
            // as {"id":"x","tag":3}.
            JsonObjectInfoValues<ExtensionDescriptor> info = new JsonObjectInfoValues<ExtensionDescriptor> {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static args => new ExtensionDescriptor() { Id = (string)args[0] },
                PropertyMetadataInitializer = _ => ExtensionDescriptorPropInit(options),
                ConstructorParameterMetadataInitializer = ExtensionDescriptorCtorParamInit,
                ConstructorAttributeProviderFactory = static () => typeof(ExtensionDescriptor).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, [], null),
                SerializeHandler = ExtensionDescriptorSerializeHandler
            };
            // As with the array types, NumberHandling is left to the options, and the custom
            // converter branch skips all of this metadata.
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, info);
            jsonTypeInfo.NumberHandling = null;
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Builds four members, and only id is marked required. A document that lacks tag, data or
    /// fail_if_unknown still reads, and those members keep whatever value the new instance starts
    /// with.
    /// </summary>
    private static JsonPropertyInfo[] ExtensionDescriptorPropInit(JsonSerializerOptions options) {
        var properties = new JsonPropertyInfo[4];
        JsonPropertyInfoValues<string> info = new JsonPropertyInfoValues<string> {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ExtensionDescriptor),
            Converter = null,
            Getter = static obj => ((ExtensionDescriptor)obj).Id,
            Setter = static (obj, value) => ((ExtensionDescriptor)obj).Id = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Id",
            JsonPropertyName = "id",
            AttributeProviderFactory = static () => typeof(ExtensionDescriptor).GetProperty("Id", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), [], null)
        };
        // The null-forgiving operator in the setter above only silences the compiler and adds no
        // check of its own. The non-nullable flags set here are what keep null out of id when the
        // options respect nullable annotations.
        properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info);
        properties[0].IsRequired = true;
        properties[0].IsGetNullable = false;
        properties[0].IsSetNullable = false;
        // Tag is a ushort, so a JSON number that is negative, above 65535 or has a fraction cannot
        // be read into it, and reading fails. With NumberHandling null, a quoted number is
        // accepted only if the options allow reading numbers from strings.
        JsonPropertyInfoValues<ushort> tagInfo = new JsonPropertyInfoValues<ushort> {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ExtensionDescriptor),
            Converter = null,
            Getter = static obj => ((ExtensionDescriptor)obj).Tag,
            Setter = static (obj, value) => ((ExtensionDescriptor)obj).Tag = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Tag",
            JsonPropertyName = "tag",
            AttributeProviderFactory = static () => typeof(ExtensionDescriptor).GetProperty("Tag", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(ushort), [], null)
        };
        // No required or nullability flags are set for tag, data or fail_if_unknown, unlike id.
        properties[1] = JsonMetadataServices.CreatePropertyInfo(options, tagInfo);
        info = new JsonPropertyInfoValues<string> {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ExtensionDescriptor),
            Converter = null,
            Getter = static obj => ((ExtensionDescriptor)obj).Data,
            Setter = static (obj, value) => ((ExtensionDescriptor)obj).Data = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Data",
            JsonPropertyName = "data",
            AttributeProviderFactory = static () => typeof(ExtensionDescriptor).GetProperty("Data", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), [], null)
        };
        // data is a string that may be missing or null, and nothing in this metadata rejects a
        // null value.
        properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info);
        JsonPropertyInfoValues<bool> failInfo = new JsonPropertyInfoValues<bool> {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ExtensionDescriptor),
            Converter = null,
            Getter = static obj => ((ExtensionDescriptor)obj).Fail_If_Unknown,
            Setter = static (obj, value) => ((ExtensionDescriptor)obj).Fail_If_Unknown = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Fail_If_Unknown",
            JsonPropertyName = "fail_if_unknown",
            AttributeProviderFactory = static () => typeof(ExtensionDescriptor).GetProperty("Fail_If_Unknown", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(bool), [], null)
        };
        properties[3] = JsonMetadataServices.CreatePropertyInfo(options, failInfo);
        return properties;
    }

    /// <summary>
    /// Writes the members in a fixed order: id, tag, data, fail_if_unknown. The names come from the
    /// PropName_ fields, not from ExtensionDescriptorPropInit, so renaming a JSON name there
    /// without changing the matching field here would make written and read names differ. A null
    /// descriptor is written as the literal null.
    /// </summary>
    private void ExtensionDescriptorSerializeHandler(Utf8JsonWriter writer, ExtensionDescriptor? value) {
        if (value == null) {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        writer.WriteString(PropName_id, value.Id);
        writer.WriteNumber(PropName_tag, value.Tag);
        // A null Data, or a null Id, is written as a JSON null rather than being left out, so the
        // output always has all four names.
        writer.WriteString(PropName_data, value.Data);
        writer.WriteBoolean(PropName_fail_if_unknown, value.Fail_If_Unknown);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Only Id is gathered as a creator argument, and position 0 is the args[0] that the
    /// parameterized creator in Create_ExtensionDescriptor reads.
    /// </summary>
    private static JsonParameterInfoValues[] ExtensionDescriptorCtorParamInit() => [new JsonParameterInfoValues { Name = "Id", ParameterType = typeof(string), Position = 0, IsNullable = false, IsMemberInitializer = true }];

    /// <summary>
    /// Computed on first use and cached in _ExtensionDescriptorArray.
    /// </summary>
    public JsonTypeInfo<ExtensionDescriptor[]> ExtensionDescriptorArray => _ExtensionDescriptorArray ??= (JsonTypeInfo<ExtensionDescriptor[]>)Options.GetTypeInfo(typeof(ExtensionDescriptor[]));

    private JsonTypeInfo<ExtensionDescriptor[]> Create_ExtensionDescriptorArray(JsonSerializerOptions options) {
        // Same structure as Create_EcdaaTrustAnchorArray: a custom converter found in the options
        // takes precedence, and otherwise array metadata is built around
        // ExtensionDescriptorArraySerializeHandler.
        if (!TryGetTypeInfoForRuntimeCustomConverter<ExtensionDescriptor[]>(options, out JsonTypeInfo<ExtensionDescriptor[]> jsonTypeInfo)) {
            JsonCollectionInfoValues<ExtensionDescriptor[]> info = new JsonCollectionInfoValues<ExtensionDescriptor[]> {
                ObjectCreator = null,
                SerializeHandler = ExtensionDescriptorArraySerializeHandler
            };
            jsonTypeInfo = JsonMetadataServices.CreateArrayInfo(options, info);
            jsonTypeInfo.NumberHandling = null;
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    private void ExtensionDescriptorArraySerializeHandler(Utf8JsonWriter writer, ExtensionDescriptor[]? value) {
        if (value == null) {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartArray();
        for (int i = 0; i < value.Length; i++) {
            // Each element is written by calling ExtensionDescriptorSerializeHandler directly,
            // with no per-element type info lookup, so a null element becomes null inside the
            // array. Example: an array holding one descriptor and one null gives
            // [{"id":…,"tag":…,"data":…,"fail_if_unknown":…},null].
            ExtensionDescriptorSerializeHandler(writer, value[i]);
        }
        writer.WriteEndArray();
    }

    /// <summary>
    /// Computed on first use and cached in _Fido2User.
    /// </summary>
    public JsonTypeInfo<Fido2User> Fido2User => _Fido2User ??= (JsonTypeInfo<Fido2User>)Options.GetTypeInfo(typeof(Fido2User));

    private JsonTypeInfo<Fido2User> Create_Fido2User(JsonSerializerOptions options) {
        if (!TryGetTypeInfoForRuntimeCustomConverter<Fido2User>(options, out JsonTypeInfo<Fido2User> jsonTypeInfo)) {
            // The parameterless constructor creates the instance before any member is read, and
            // every member is then set through its setter. SerializeHandler is null, so writing
            // goes through the property metadata below rather than a hand-written path.
            JsonObjectInfoValues<Fido2User> info = new JsonObjectInfoValues<Fido2User> {
                ObjectCreator = static () => new Fido2User(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => Fido2UserPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(Fido2User).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, [], null),
                SerializeHandler = null
            };
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, info);
            jsonTypeInfo.NumberHandling = null;
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Three members, none required and none with nullability flags set. A document missing name,
    /// id or displayName still reads and leaves that member at its initial value, and a JSON null
    /// is passed straight to the setter.
    /// </summary>
    private static JsonPropertyInfo[] Fido2UserPropInit(JsonSerializerOptions options) {
        var properties = new JsonPropertyInfo[3];

        var info0 = new JsonPropertyInfoValues<string> {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Fido2User),
            Converter = null,
            Getter = static obj => ((Fido2User)obj).Name,
            Setter = static (obj, value) => ((Fido2User)obj).Name = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Name",
            JsonPropertyName = "name",
            AttributeProviderFactory = static () => typeof(Fido2User).GetProperty("Name", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), [], null),
        };

        properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

        // Id uses Base64UrlConverter like the EcdaaTrustAnchor byte arrays, but ExpandConverter is
        // called here without the trailing true argument that those calls pass.
        var info1 = new JsonPropertyInfoValues<byte[]> {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Fido2User),
            Converter = (JsonConverter<byte[]>)ExpandConverter(typeof(byte[]), new Base64UrlConverter(), options),
            Getter = static obj => ((Fido2User)obj).Id,
            Setter = static (obj, value) => ((Fido2User)obj).Id = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Id",
            JsonPropertyName = "id",
            AttributeProviderFactory = static () => typeof(Fido2User).GetProperty("Id", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(byte[]), [], null),
        };

        properties[1] = JsonMetadataServices.CreatePropertyInfo<byte[]>(options, info1);

        var info2 = new JsonPropertyInfoValues<string> {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Fido2User),
            Converter = null,
            Getter = static obj => ((Fido2User)obj).DisplayName,
            Setter = static (obj, value) => ((Fido2User)obj).DisplayName = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "DisplayName",
            JsonPropertyName = "displayName",
            AttributeProviderFactory = static () => typeof(Fido2User).GetProperty("DisplayName", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), [], null),
        };

        // displayName is camel-cased, so "DisplayName" or "displayname" in the input matches only
        // if the options make property names case-insensitive.
        properties[2] = JsonMetadataServices.CreatePropertyInfo<string>(options, info2);

        return properties;
    }
}
