/*
 * Supplies System.Text.Json metadata for the metadata BLOB payload, the authenticator get-info
 * record, verification method descriptors and several arrays used by metadata statements. Each
 * public property fetches its type info from Options on first use and keeps it in a backing field,
 * so later reads return the cached instance. Each Create_ method either accepts the type info
 * returned by TryGetTypeInfoForRuntimeCustomConverter or builds object or array metadata, then
 * marks this context as its originating resolver. Property metadata lists a getter, a setter and a
 * JSON key for every property. The descriptor and array types also get write handlers that emit
 * JSON directly, with array handlers delegating element by element.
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
    /// Metadata for the metadata BLOB payload and the parts of a metadata statement that no other file
    /// holds.
    /// </summary>
    public partial class FidoModelSerializerContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Typed entry point for the payload metadata, for example for use with
        /// JsonSerializer.Deserialize. The result comes from the options' resolver chain rather
        /// than from Create_MetadataBLOBPayload directly.
        /// </summary>
        public JsonTypeInfo<MetadataBLOBPayload> MetadataBLOBPayload
        {
            // The ??= stores the first result in _MetadataBLOBPayload, so Options.GetTypeInfo runs
            // only while the field is still null. The cast assumes the resolver returns the
            // generic JsonTypeInfo for this exact type; any other JsonTypeInfo would throw
            // InvalidCastException here.
            get => _MetadataBLOBPayload ??= (JsonTypeInfo<MetadataBLOBPayload>)Options.GetTypeInfo(typeof(MetadataBLOBPayload));
        }

        /// <summary>
        /// Builds the type info for the payload object from the given options. The object is
        /// created through its parameterless constructor and filled property by property.
        /// </summary>
        private JsonTypeInfo<MetadataBLOBPayload> Create_MetadataBLOBPayload(JsonSerializerOptions options)
        {
            // When this check succeeds, its out value is used as it stands, and the object
            // metadata below is never built for that options instance.
            if (!TryGetTypeInfoForRuntimeCustomConverter<MetadataBLOBPayload>(options, out JsonTypeInfo<MetadataBLOBPayload> jsonTypeInfo))
            {
                // Deserialization creates the payload with new MetadataBLOBPayload() and then
                // assigns the properties through their setters, so no constructor parameters are
                // matched. The property list is produced on demand by MetadataBLOBPayloadPropInit.
                // No serialize handler is set, so writing goes through the per-property metadata.
                // The constructor lookup is used only to find attributes on the constructor.
                var objectInfo = new JsonObjectInfoValues<MetadataBLOBPayload>
                {
                    ObjectCreator = () => new MetadataBLOBPayload(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => MetadataBLOBPayloadPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(MetadataBLOBPayload).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = null,
                };

                // Combines the options with the values above into a JsonTypeInfo for the object.
                // The generic argument must match the type the ObjectCreator returns.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<MetadataBLOBPayload>(options, objectInfo);
                // A null NumberHandling adds no setting at the type level, so number handling
                // comes from the options.
                jsonTypeInfo.NumberHandling = null;
            }

            // Runs on both branches, so even type info taken from the earlier check is tagged with
            // this context as the resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Returns one JsonPropertyInfo for each of the payload's four properties. The slot index
        /// sets the order in which the properties are listed. The options are passed to each
        /// CreatePropertyInfo call so that each property picks up their converters and naming.
        /// </summary>
        private static JsonPropertyInfo[] MetadataBLOBPayloadPropInit(JsonSerializerOptions options)
        {
            // The length must equal the number of info blocks that follow. A fifth block written
            // to index 4 would throw IndexOutOfRangeException, and a missing block would leave a
            // null slot in the returned array.
            var properties = new JsonPropertyInfo[4];

            // The getter and setter cast the untyped object to MetadataBLOBPayload, so they only
            // work on instances of that type. The trailing ! only silences nullable warnings, so a
            // JSON null is still assigned to LegalHeader. PropertyName is the CLR name and
            // JsonPropertyName is the key read and written. The attribute lookup matches by name,
            // string return type and no index parameters.
            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataBLOBPayload),
                Converter = null,
                Getter = static obj => ((MetadataBLOBPayload)obj).LegalHeader,
                Setter = static (obj, value) => ((MetadataBLOBPayload)obj).LegalHeader = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "LegalHeader",
                JsonPropertyName = "legalHeader",
                AttributeProviderFactory = static () => typeof(MetadataBLOBPayload).GetProperty("LegalHeader", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Array.Empty<Type>(), null),
            };

            // Turns the value bag into runtime property metadata. Because no Converter is given,
            // the converter for string comes from the options.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

            // Here the CLR name and the JSON key differ: the Number property is read from and
            // written to the key "no", so a payload containing "no": 15 sets Number to 15. The
            // property is a non-nullable int, so ! has no effect and the value type has no null to
            // carry.
            var info1 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataBLOBPayload),
                Converter = null,
                Getter = static obj => ((MetadataBLOBPayload)obj).Number,
                Setter = static (obj, value) => ((MetadataBLOBPayload)obj).Number = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Number",
                JsonPropertyName = "no",
                AttributeProviderFactory = static () => typeof(MetadataBLOBPayload).GetProperty("Number", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(int), Array.Empty<Type>(), null),
            };

            // No converter is set, so the options' int converter handles the value.
            properties[1] = JsonMetadataServices.CreatePropertyInfo<int>(options, info1);

            // NextUpdate is typed as string, so the JSON value is read as text and the property
            // holds whatever text the payload contains.
            var info2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataBLOBPayload),
                Converter = null,
                Getter = static obj => ((MetadataBLOBPayload)obj).NextUpdate,
                Setter = static (obj, value) => ((MetadataBLOBPayload)obj).NextUpdate = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "NextUpdate",
                JsonPropertyName = "nextUpdate",
                AttributeProviderFactory = static () => typeof(MetadataBLOBPayload).GetProperty("NextUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Array.Empty<Type>(), null),
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<string>(options, info2);

            // Entries is an array of MetadataBLOBPayloadEntry. Its element handling comes from
            // whatever type info the options resolve for that array type, so the element metadata
            // lives outside this method.
            var info3 = new JsonPropertyInfoValues<MetadataBLOBPayloadEntry[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataBLOBPayload),
                Converter = null,
                Getter = static obj => ((MetadataBLOBPayload)obj).Entries,
                Setter = static (obj, value) => ((MetadataBLOBPayload)obj).Entries = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Entries",
                JsonPropertyName = "entries",
                AttributeProviderFactory = static () => typeof(MetadataBLOBPayload).GetProperty("Entries", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(MetadataBLOBPayloadEntry[]), Array.Empty<Type>(), null),
            };

            // Last of the four slots; indexes 0 to 3 are now all filled.
            properties[3] = JsonMetadataServices.CreatePropertyInfo<MetadataBLOBPayloadEntry[]>(options, info3);

            // The caller receives the array as it stands. Slot order is LegalHeader, Number,
            // NextUpdate, Entries.
            return properties;
        }

        /// <summary>
        /// Cached typed access to the get-info metadata, following the same ??= pattern as the
        /// payload property above.
        /// </summary>
        public JsonTypeInfo<AuthenticatorGetInfo> AuthenticatorGetInfo
        {
            get => _AuthenticatorGetInfo ??= (JsonTypeInfo<AuthenticatorGetInfo>)Options.GetTypeInfo(typeof(AuthenticatorGetInfo));
        }

        /// <summary>
        /// Same structure as the payload builder. The object is made with a parameterless
        /// constructor and filled by setters, with no serialize handler, so writing uses the
        /// per-property metadata.
        /// </summary>
        private JsonTypeInfo<AuthenticatorGetInfo> Create_AuthenticatorGetInfo(JsonSerializerOptions options)
        {
            // As above, when the check succeeds its type info is used without building the object
            // metadata below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<AuthenticatorGetInfo>(options, out JsonTypeInfo<AuthenticatorGetInfo> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<AuthenticatorGetInfo>
                {
                    ObjectCreator = () => new AuthenticatorGetInfo(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AuthenticatorGetInfoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(AuthenticatorGetInfo).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = null,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<AuthenticatorGetInfo>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // The resolver tag is set on both branches, so every instance returned here carries
            // this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds twenty property entries for the get-info record, in the order versions,
        /// extensions, aaguid, options, maxMsgSize, pinUvAuthProtocols, then the remaining limits,
        /// certifications and vendor commands. Each entry differs from the others only in type,
        /// accessor and JSON key, apart from AaGuid, which also sets a converter.
        /// </summary>
        private static JsonPropertyInfo[] AuthenticatorGetInfoPropInit(JsonSerializerOptions options)
        {
            // The array size of 20 matches info0 through info19. Adding or removing a property
            // means changing this size and keeping the indexes contiguous.
            var properties = new JsonPropertyInfo[20];

            // Versions is a string array, so the key "versions" expects a JSON array of strings,
            // for example ["FIDO_2_0"] becomes a one-element array.
            var info0 = new JsonPropertyInfoValues<string[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticatorGetInfo),
                Converter = null,
                Getter = static obj => ((AuthenticatorGetInfo)obj).Versions,
                Setter = static (obj, value) => ((AuthenticatorGetInfo)obj).Versions = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Versions",
                JsonPropertyName = "versions",
                AttributeProviderFactory = static () => typeof(AuthenticatorGetInfo).GetProperty("Versions", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string[]), Array.Empty<Type>(), null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<string[]>(options, info0);

            // Extensions is also a string array. A JSON null passes through the setter unchanged
            // because ! does not block it.
            var info1 = new JsonPropertyInfoValues<string[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticatorGetInfo),
                Converter = null,
                Getter = static obj => ((AuthenticatorGetInfo)obj).Extensions,
                Setter = static (obj, value) => ((AuthenticatorGetInfo)obj).Extensions = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Extensions",
                JsonPropertyName = "extensions",
                AttributeProviderFactory = static () => typeof(AuthenticatorGetInfo).GetProperty("Extensions", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string[]), Array.Empty<Type>(), null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<string[]>(options, info1);

            // AaGuid is the only property in this file with its own converter. A new
            // HexGuidConverter is passed to ExpandConverter together with the options, and the
            // result is cast to JsonConverter<Guid>. That cast throws InvalidCastException if
            // ExpandConverter returns a converter for any other type. Without this entry the
            // options' default Guid converter would apply instead.
            var info2 = new JsonPropertyInfoValues<Guid>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticatorGetInfo),
                Converter = (JsonConverter<Guid>)ExpandConverter(typeof(Guid), new HexGuidConverter(), options),
                Getter = static obj => ((AuthenticatorGetInfo)obj).AaGuid,
                Setter = static (obj, value) => ((AuthenticatorGetInfo)obj).AaGuid = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AaGuid",
                JsonPropertyName = "aaguid",
                AttributeProviderFactory = static () => typeof(AuthenticatorGetInfo).GetProperty("AaGuid", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(Guid), Array.Empty<Type>(), null),
            };

            // The converter from info2 is carried into the property metadata, so reading and
            // writing AaGuid goes through it rather than through the converter the options resolve
            // for Guid.
            properties[2] = JsonMetadataServices.CreatePropertyInfo<Guid>(options, info2);

            // Options maps JSON object keys to booleans. For example, {"rk": true, "up": false}
            // gives a two-entry dictionary. If the JSON repeats a key, how that is handled depends
            // on the dictionary converter in use, not on anything here.
            var info3 = new JsonPropertyInfoValues<Dictionary<string, bool>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticatorGetInfo),
                Converter = null,
                Getter = static obj => ((AuthenticatorGetInfo)obj).Options,
                Setter = static (obj, value) => ((AuthenticatorGetInfo)obj).Options = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Options",
                JsonPropertyName = "options",
                AttributeProviderFactory = static () => typeof(AuthenticatorGetInfo).GetProperty("Options", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(Dictionary<string, bool>), Array.Empty<Type>(), null),
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo<Dictionary<string, bool>>(options, info3);

            // MaxMsgSize is int?, so an absent key leaves the property at its default and a JSON
            // null sets it to null. For example, "maxMsgSize": 1200 stores 1200.
            var info4 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticatorGetInfo),
                Converter = null,
                Getter = static obj => ((AuthenticatorGetInfo)obj).MaxMsgSize,
                Setter = static (obj, value) => ((AuthenticatorGetInfo)obj).MaxMsgSize = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MaxMsgSize",
                JsonPropertyName = "maxMsgSize",
                AttributeProviderFactory = static () => typeof(AuthenticatorGetInfo).GetProperty("MaxMsgSize", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(int?), Array.Empty<Type>(), null),
            };

            properties[4] = JsonMetadataServices.CreatePropertyInfo<int?>(options, info4);

            // PinUvAuthProtocols is an int array. For example, [1, 2] becomes a two-element array,
            // and an empty JSON array gives a zero-length array.
            var info5 = new JsonPropertyInfoValues<int[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticatorGetInfo),
                Converter = null,
                Getter = static obj => ((AuthenticatorGetInfo)obj).PinUvAuthProtocols,
                Setter = static (obj, value) => ((AuthenticatorGetInfo)obj).PinUvAuthProtocols = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PinUvAuthProtocols",
                JsonPropertyName = "pinUvAuthProtocols",
                AttributeProviderFactory = static () => typeof(AuthenticatorGetInfo).GetProperty("PinUvAuthProtocols", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(int[]), Array.Empty<Type>(), null),
            };

            properties[5] = JsonMetadataServices.CreatePropertyInfo<int[]>(options, info5);

            // Like MaxMsgSize, this is a nullable int, and the same null and absent-key behaviour
            // applies to info6 through info7 and info10 through info16.
            var info6 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticatorGetInfo),
                Converter = null,
                Getter = static obj => ((AuthenticatorGetInfo)obj).MaxCredentialCountInList,
                Setter = static (obj, value) => ((AuthenticatorGetInfo)obj).MaxCredentialCountInList = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MaxCredentialCountInList",
                JsonPropertyName = "maxCredentialCountInList",
                AttributeProviderFactory = static () => typeof(AuthenticatorGetInfo).GetProperty("MaxCredentialCountInList", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(int?), Array.Empty<Type>(), null),
            };

            properties[6] = JsonMetadataServices.CreatePropertyInfo<int?>(options, info6);

            var info7 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticatorGetInfo),
                Converter = null,
                Getter = static obj => ((AuthenticatorGetInfo)obj).MaxCredentialIdLength,
                Setter = static (obj, value) => ((AuthenticatorGetInfo)obj).MaxCredentialIdLength = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MaxCredentialIdLength",
                JsonPropertyName = "maxCredentialIdLength",
                AttributeProviderFactory = static () => typeof(AuthenticatorGetInfo).GetProperty("MaxCredentialIdLength", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(int?), Array.Empty<Type>(), null),
            };

            properties[7] = JsonMetadataServices.CreatePropertyInfo<int?>(options, info7);

            // Transports is a string array, mapped under "transports" in the same way as versions.
            var info8 = new JsonPropertyInfoValues<string[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticatorGetInfo),
                Converter = null,
                Getter = static obj => ((AuthenticatorGetInfo)obj).Transports,
                Setter = static (obj, value) => ((AuthenticatorGetInfo)obj).Transports = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Transports",
                JsonPropertyName = "transports",
                AttributeProviderFactory = static () => typeof(AuthenticatorGetInfo).GetProperty("Transports", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string[]), Array.Empty<Type>(), null),
            };

            properties[8] = JsonMetadataServices.CreatePropertyInfo<string[]>(options, info8);

            // Algorithms holds PubKeyCredParam elements, so each array element is read using the
            // metadata the options supply for that type.
            var info9 = new JsonPropertyInfoValues<PubKeyCredParam[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticatorGetInfo),
                Converter = null,
                Getter = static obj => ((AuthenticatorGetInfo)obj).Algorithms,
                Setter = static (obj, value) => ((AuthenticatorGetInfo)obj).Algorithms = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Algorithms",
                JsonPropertyName = "algorithms",
                AttributeProviderFactory = static () => typeof(AuthenticatorGetInfo).GetProperty("Algorithms", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(PubKeyCredParam[]), Array.Empty<Type>(), null),
            };

            properties[9] = JsonMetadataServices.CreatePropertyInfo<PubKeyCredParam[]>(options, info9);

            // The JSON key keeps the CLR casing after the first letter, for example
            // maxSerializedLargeBlobArray.
            var info10 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticatorGetInfo),
                Converter = null,
                Getter = static obj => ((AuthenticatorGetInfo)obj).MaxSerializedLargeBlobArray,
                Setter = static (obj, value) => ((AuthenticatorGetInfo)obj).MaxSerializedLargeBlobArray = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MaxSerializedLargeBlobArray",
                JsonPropertyName = "maxSerializedLargeBlobArray",
                AttributeProviderFactory = static () => typeof(AuthenticatorGetInfo).GetProperty("MaxSerializedLargeBlobArray", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(int?), Array.Empty<Type>(), null),
            };

            properties[10] = JsonMetadataServices.CreatePropertyInfo<int?>(options, info10);

            // The JSON key here is minPINLength, with PIN in capitals. A payload that writes
            // minPinLength would not match this key unless the options make property names
            // case-insensitive.
            var info11 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticatorGetInfo),
                Converter = null,
                Getter = static obj => ((AuthenticatorGetInfo)obj).MinPINLength,
                Setter = static (obj, value) => ((AuthenticatorGetInfo)obj).MinPINLength = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MinPINLength",
                JsonPropertyName = "minPINLength",
                AttributeProviderFactory = static () => typeof(AuthenticatorGetInfo).GetProperty("MinPINLength", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(int?), Array.Empty<Type>(), null),
            };

            properties[11] = JsonMetadataServices.CreatePropertyInfo<int?>(options, info11);

            var info12 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticatorGetInfo),
                Converter = null,
                Getter = static obj => ((AuthenticatorGetInfo)obj).FirmwareVersion,
                Setter = static (obj, value) => ((AuthenticatorGetInfo)obj).FirmwareVersion = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "FirmwareVersion",
                JsonPropertyName = "firmwareVersion",
                AttributeProviderFactory = static () => typeof(AuthenticatorGetInfo).GetProperty("FirmwareVersion", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(int?), Array.Empty<Type>(), null),
            };

            properties[12] = JsonMetadataServices.CreatePropertyInfo<int?>(options, info12);

            var info13 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticatorGetInfo),
                Converter = null,
                Getter = static obj => ((AuthenticatorGetInfo)obj).MaxCredBlobLength,
                Setter = static (obj, value) => ((AuthenticatorGetInfo)obj).MaxCredBlobLength = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MaxCredBlobLength",
                JsonPropertyName = "maxCredBlobLength",
                AttributeProviderFactory = static () => typeof(AuthenticatorGetInfo).GetProperty("MaxCredBlobLength", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(int?), Array.Empty<Type>(), null),
            };

            properties[13] = JsonMetadataServices.CreatePropertyInfo<int?>(options, info13);

            // The key maxRPIDsForSetMinPINLength likewise keeps its capitals exactly as written.
            var info14 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticatorGetInfo),
                Converter = null,
                Getter = static obj => ((AuthenticatorGetInfo)obj).MaxRPIDsForSetMinPINLength,
                Setter = static (obj, value) => ((AuthenticatorGetInfo)obj).MaxRPIDsForSetMinPINLength = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MaxRPIDsForSetMinPINLength",
                JsonPropertyName = "maxRPIDsForSetMinPINLength",
                AttributeProviderFactory = static () => typeof(AuthenticatorGetInfo).GetProperty("MaxRPIDsForSetMinPINLength", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(int?), Array.Empty<Type>(), null),
            };

            properties[14] = JsonMetadataServices.CreatePropertyInfo<int?>(options, info14);

            var info15 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticatorGetInfo),
                Converter = null,
                Getter = static obj => ((AuthenticatorGetInfo)obj).PreferredPlatformUvAttempts,
                Setter = static (obj, value) => ((AuthenticatorGetInfo)obj).PreferredPlatformUvAttempts = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PreferredPlatformUvAttempts",
                JsonPropertyName = "preferredPlatformUvAttempts",
                AttributeProviderFactory = static () => typeof(AuthenticatorGetInfo).GetProperty("PreferredPlatformUvAttempts", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(int?), Array.Empty<Type>(), null),
            };

            properties[15] = JsonMetadataServices.CreatePropertyInfo<int?>(options, info15);

            var info16 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticatorGetInfo),
                Converter = null,
                Getter = static obj => ((AuthenticatorGetInfo)obj).UvModality,
                Setter = static (obj, value) => ((AuthenticatorGetInfo)obj).UvModality = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "UvModality",
                JsonPropertyName = "uvModality",
                AttributeProviderFactory = static () => typeof(AuthenticatorGetInfo).GetProperty("UvModality", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(int?), Array.Empty<Type>(), null),
            };

            properties[16] = JsonMetadataServices.CreatePropertyInfo<int?>(options, info16);

            // Certifications maps string keys to ints. For example, {"FIDO": 2} gives one entry
            // with the value 2. A non-integer value fails when the int converter reads it.
            var info17 = new JsonPropertyInfoValues<Dictionary<string, int>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticatorGetInfo),
                Converter = null,
                Getter = static obj => ((AuthenticatorGetInfo)obj).Certifications,
                Setter = static (obj, value) => ((AuthenticatorGetInfo)obj).Certifications = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Certifications",
                JsonPropertyName = "certifications",
                AttributeProviderFactory = static () => typeof(AuthenticatorGetInfo).GetProperty("Certifications", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(Dictionary<string, int>), Array.Empty<Type>(), null),
            };

            properties[17] = JsonMetadataServices.CreatePropertyInfo<Dictionary<string, int>>(options, info17);

            var info18 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticatorGetInfo),
                Converter = null,
                Getter = static obj => ((AuthenticatorGetInfo)obj).RemainingDiscoverableCredentials,
                Setter = static (obj, value) => ((AuthenticatorGetInfo)obj).RemainingDiscoverableCredentials = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RemainingDiscoverableCredentials",
                JsonPropertyName = "remainingDiscoverableCredentials",
                AttributeProviderFactory = static () => typeof(AuthenticatorGetInfo).GetProperty("RemainingDiscoverableCredentials", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(int?), Array.Empty<Type>(), null),
            };

            properties[18] = JsonMetadataServices.CreatePropertyInfo<int?>(options, info18);

            // The last entry, index 19, is another int array, mapped under
            // vendorPrototypeConfigCommands.
            var info19 = new JsonPropertyInfoValues<int[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticatorGetInfo),
                Converter = null,
                Getter = static obj => ((AuthenticatorGetInfo)obj).VendorPrototypeConfigCommands,
                Setter = static (obj, value) => ((AuthenticatorGetInfo)obj).VendorPrototypeConfigCommands = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "VendorPrototypeConfigCommands",
                JsonPropertyName = "vendorPrototypeConfigCommands",
                AttributeProviderFactory = static () => typeof(AuthenticatorGetInfo).GetProperty("VendorPrototypeConfigCommands", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(int[]), Array.Empty<Type>(), null),
            };

            properties[19] = JsonMetadataServices.CreatePropertyInfo<int[]>(options, info19);

            // All twenty slots, 0 to 19, are filled before the array is returned.
            return properties;
        }

        /// <summary>
        /// Cached typed access to the descriptor metadata, with the same lazy ??= pattern.
        /// </summary>
        public JsonTypeInfo<VerificationMethodDescriptor> VerificationMethodDescriptor
        {
            get => _VerificationMethodDescriptor ??= (JsonTypeInfo<VerificationMethodDescriptor>)Options.GetTypeInfo(typeof(VerificationMethodDescriptor));
        }

        /// <summary>
        /// Unlike the two builders above, this one also registers
        /// VerificationMethodDescriptorSerializeHandler, so this type info has a direct write
        /// routine next to the per-property metadata.
        /// </summary>
        private JsonTypeInfo<VerificationMethodDescriptor> Create_VerificationMethodDescriptor(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<VerificationMethodDescriptor>(options, out JsonTypeInfo<VerificationMethodDescriptor> jsonTypeInfo))
            {
                // Reading still goes through the parameterless constructor and the four setters.
                // The SerializeHandler gives a write path that emits the object without walking
                // the property metadata.
                var objectInfo = new JsonObjectInfoValues<VerificationMethodDescriptor>
                {
                    ObjectCreator = () => new VerificationMethodDescriptor(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => VerificationMethodDescriptorPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(VerificationMethodDescriptor).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = VerificationMethodDescriptorSerializeHandler,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<VerificationMethodDescriptor>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds four entries: the verification method string and three nested descriptor objects.
        /// The slot order here matches the order in which the serialize handler writes the
        /// properties.
        /// </summary>
        private static JsonPropertyInfo[] VerificationMethodDescriptorPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[4];

            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(VerificationMethodDescriptor),
                Converter = null,
                Getter = static obj => ((VerificationMethodDescriptor)obj).UserVerificationMethod,
                Setter = static (obj, value) => ((VerificationMethodDescriptor)obj).UserVerificationMethod = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "UserVerificationMethod",
                JsonPropertyName = "userVerificationMethod",
                AttributeProviderFactory = static () => typeof(VerificationMethodDescriptor).GetProperty("UserVerificationMethod", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Array.Empty<Type>(), null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

            // CaDesc, BaDesc and PaDesc are nested objects, so each one is read and written using
            // the type info the options resolve for its own type.
            var info1 = new JsonPropertyInfoValues<CodeAccuracyDescriptor>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(VerificationMethodDescriptor),
                Converter = null,
                Getter = static obj => ((VerificationMethodDescriptor)obj).CaDesc,
                Setter = static (obj, value) => ((VerificationMethodDescriptor)obj).CaDesc = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CaDesc",
                JsonPropertyName = "caDesc",
                AttributeProviderFactory = static () => typeof(VerificationMethodDescriptor).GetProperty("CaDesc", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(CodeAccuracyDescriptor), Array.Empty<Type>(), null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<CodeAccuracyDescriptor>(options, info1);

            var info2 = new JsonPropertyInfoValues<BiometricAccuracyDescriptor>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(VerificationMethodDescriptor),
                Converter = null,
                Getter = static obj => ((VerificationMethodDescriptor)obj).BaDesc,
                Setter = static (obj, value) => ((VerificationMethodDescriptor)obj).BaDesc = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "BaDesc",
                JsonPropertyName = "baDesc",
                AttributeProviderFactory = static () => typeof(VerificationMethodDescriptor).GetProperty("BaDesc", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(BiometricAccuracyDescriptor), Array.Empty<Type>(), null),
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<BiometricAccuracyDescriptor>(options, info2);

            var info3 = new JsonPropertyInfoValues<PatternAccuracyDescriptor>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(VerificationMethodDescriptor),
                Converter = null,
                Getter = static obj => ((VerificationMethodDescriptor)obj).PaDesc,
                Setter = static (obj, value) => ((VerificationMethodDescriptor)obj).PaDesc = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PaDesc",
                JsonPropertyName = "paDesc",
                AttributeProviderFactory = static () => typeof(VerificationMethodDescriptor).GetProperty("PaDesc", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(PatternAccuracyDescriptor), Array.Empty<Type>(), null),
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo<PatternAccuracyDescriptor>(options, info3);

            return properties;
        }

        /// <summary>
        /// Writes one descriptor as a JSON object. It is called directly for a single descriptor
        /// and once per element by the array handler below.
        /// </summary>
        private void VerificationMethodDescriptorSerializeHandler(Utf8JsonWriter writer, VerificationMethodDescriptor? value)
        {
            // A null descriptor is written as a JSON null in place of an object, which also covers
            // null elements inside descriptor arrays.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            // Every property is written between this start and the matching end, so the writer's
            // nesting stays balanced.
            writer.WriteStartObject();

            // Only the string property is written in one call. The three nested properties are
            // written as a name followed by a separate value.
            writer.WriteString(PropName_userVerificationMethod, value.UserVerificationMethod);
            // After WritePropertyName, the nested handler must write exactly one JSON value, such
            // as an object or a null. If it wrote none, the writer would be left holding a name
            // with no value.
            writer.WritePropertyName(PropName_caDesc);
            CodeAccuracyDescriptorSerializeHandler(writer, value.CaDesc);
            writer.WritePropertyName(PropName_baDesc);
            // BaDesc and PaDesc follow the same pattern. All four keys are written on every call,
            // whatever the property values are.
            BiometricAccuracyDescriptorSerializeHandler(writer, value.BaDesc);
            writer.WritePropertyName(PropName_paDesc);
            PatternAccuracyDescriptorSerializeHandler(writer, value.PaDesc);

            // Closes the object opened above. For a descriptor with three null nested values, the
            // nested handlers determine what appears after caDesc, baDesc and paDesc.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Cached typed access to the metadata for a flat array of descriptors.
        /// </summary>
        public JsonTypeInfo<VerificationMethodDescriptor[]> VerificationMethodDescriptorArray
        {
            get => _VerificationMethodDescriptorArray ??= (JsonTypeInfo<VerificationMethodDescriptor[]>)Options.GetTypeInfo(typeof(VerificationMethodDescriptor[]));
        }

        /// <summary>
        /// Builds array metadata rather than object metadata. If the earlier check does not supply
        /// type info, the array write handler below is registered.
        /// </summary>
        private JsonTypeInfo<VerificationMethodDescriptor[]> Create_VerificationMethodDescriptorArray(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<VerificationMethodDescriptor[]>(options, out JsonTypeInfo<VerificationMethodDescriptor[]> jsonTypeInfo))
            {
                // No creator delegate is supplied, and the write handler writes the whole array
                // directly.
                var info = new JsonCollectionInfoValues<VerificationMethodDescriptor[]>
                {
                    ObjectCreator = null,
                    SerializeHandler = VerificationMethodDescriptorArraySerializeHandler
                };

                // The generic argument to CreateArrayInfo is the element type,
                // VerificationMethodDescriptor, not the array type.
                jsonTypeInfo = JsonMetadataServices.CreateArrayInfo<VerificationMethodDescriptor>(options, info);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes a descriptor array. A null array becomes JSON null, and an empty array becomes
        /// [].
        /// </summary>
        private void VerificationMethodDescriptorArraySerializeHandler(Utf8JsonWriter writer, VerificationMethodDescriptor[]? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            // Each element goes through the single-descriptor handler. For example, two
            // descriptors produce [{...},{...}], and a null element produces null in its position.
            for (int i = 0; i < value.Length; i++)
            {
                VerificationMethodDescriptorSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Cached typed access to the metadata for an array of descriptor arrays.
        /// </summary>
        public JsonTypeInfo<VerificationMethodDescriptor[][]> VerificationMethodDescriptorArrayArray
        {
            get => _VerificationMethodDescriptorArrayArray ??= (JsonTypeInfo<VerificationMethodDescriptor[][]>)Options.GetTypeInfo(typeof(VerificationMethodDescriptor[][]));
        }

        /// <summary>
        /// The same array-metadata pattern, one level deeper. The element type is
        /// VerificationMethodDescriptor[].
        /// </summary>
        private JsonTypeInfo<VerificationMethodDescriptor[][]> Create_VerificationMethodDescriptorArrayArray(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<VerificationMethodDescriptor[][]>(options, out JsonTypeInfo<VerificationMethodDescriptor[][]> jsonTypeInfo))
            {
                var info = new JsonCollectionInfoValues<VerificationMethodDescriptor[][]>
                {
                    ObjectCreator = null,
                    SerializeHandler = VerificationMethodDescriptorArrayArraySerializeHandler
                };

                // The generic argument is the inner array type, so each element is itself handled
                // as an array.
                jsonTypeInfo = JsonMetadataServices.CreateArrayInfo<VerificationMethodDescriptor[]>(options, info);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes nested descriptor arrays by delegating each inner array to the flat-array
        /// handler.
        /// </summary>
        private void VerificationMethodDescriptorArrayArraySerializeHandler(Utf8JsonWriter writer, VerificationMethodDescriptor[][]? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            // For example, {[a], null, [b, c]} writes [[{...}],null,[{...},{...}]]. The null inner
            // array is turned into null by the flat handler's own null check.
            for (int i = 0; i < value.Length; i++)
            {
                VerificationMethodDescriptorArraySerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Cached typed access to the metadata for an array of palette entries.
        /// </summary>
        public JsonTypeInfo<RgbPaletteEntry[]> RgbPaletteEntryArray
        {
            get => _RgbPaletteEntryArray ??= (JsonTypeInfo<RgbPaletteEntry[]>)Options.GetTypeInfo(typeof(RgbPaletteEntry[]));
        }

        /// <summary>
        /// Same array pattern. When the earlier check does not supply type info,
        /// RgbPaletteEntryArraySerializeHandler is registered as the write handler.
        /// </summary>
        private JsonTypeInfo<RgbPaletteEntry[]> Create_RgbPaletteEntryArray(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<RgbPaletteEntry[]>(options, out JsonTypeInfo<RgbPaletteEntry[]> jsonTypeInfo))
            {
                var info = new JsonCollectionInfoValues<RgbPaletteEntry[]>
                {
                    ObjectCreator = null,
                    SerializeHandler = RgbPaletteEntryArraySerializeHandler
                };

                // The generic argument is the element type, RgbPaletteEntry.
                jsonTypeInfo = JsonMetadataServices.CreateArrayInfo<RgbPaletteEntry>(options, info);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes the palette array. A null array becomes JSON null and an empty one becomes [].
        /// </summary>
        private void RgbPaletteEntryArraySerializeHandler(Utf8JsonWriter writer, RgbPaletteEntry[]? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Length; i++)
            {
                // Each entry is written by RgbPaletteEntrySerializeHandler, so a three-entry
                // palette yields a three-element JSON array in the same order.
                RgbPaletteEntrySerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Cached typed access to the metadata for an array of UafVersion values.
        /// </summary>
        public JsonTypeInfo<UafVersion[]> UafVersionArray
        {
            get => _UafVersionArray ??= (JsonTypeInfo<UafVersion[]>)Options.GetTypeInfo(typeof(UafVersion[]));
        }

        /// <summary>
        /// Same array pattern, with UafVersionArraySerializeHandler as the write handler.
        /// </summary>
        private JsonTypeInfo<UafVersion[]> Create_UafVersionArray(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<UafVersion[]>(options, out JsonTypeInfo<UafVersion[]> jsonTypeInfo))
            {
                var info = new JsonCollectionInfoValues<UafVersion[]>
                {
                    ObjectCreator = null,
                    SerializeHandler = UafVersionArraySerializeHandler
                };

                // The generic argument is the element type, UafVersion.
                jsonTypeInfo = JsonMetadataServices.CreateArrayInfo<UafVersion>(options, info);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes the version array. A null array becomes JSON null and an empty one becomes [].
        /// </summary>
        private void UafVersionArraySerializeHandler(Utf8JsonWriter writer, UafVersion[]? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Length; i++)
            {
                // Each element is written in index order by UafVersionSerializeHandler. That
                // handler must write exactly one JSON value for each element to keep the array
                // well formed.
                UafVersionSerializeHandler(writer, value[i]);
            }

            // Closes the array opened before the loop, so for zero elements the output is exactly
            // [].
            writer.WriteEndArray();
        }
    }
}
