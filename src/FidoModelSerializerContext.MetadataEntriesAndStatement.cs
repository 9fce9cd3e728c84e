/*
 * Tells System.Text.Json how to read and write MetadataBLOBPayloadEntry objects, arrays of them
 * and MetadataStatement objects, as part of FidoModelSerializerContext. Each public JsonTypeInfo
 * property asks Options for its metadata once and caches the result in a backing field. The
 * Create_ methods build that metadata. They first let TryGetTypeInfoForRuntimeCustomConverter
 * supply it; otherwise they describe the object or array, pointing at a PropInit method for each
 * property's getter, setter and JSON name, and at a serialize handler. The handlers write JSON
 * straight to a Utf8JsonWriter and call each other for nested values, while reading relies on the
 * property metadata.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Buffers;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Fido2NetLib.Serialization
{
    public partial class FidoModelSerializerContext : JsonSerializerContext
    {
        /// <summary>
        /// Builds the nine property descriptors for MetadataBLOBPayloadEntry.
        /// Create_MetadataBLOBPayloadEntry passes this method as its PropertyMetadataInitializer,
        /// so it runs with the options that metadata is being built for. Each descriptor pairs a
        /// CLR property with its JSON name and with getter and setter lambdas that cast the boxed
        /// object to MetadataBLOBPayloadEntry. Reading always goes through these descriptors.
        /// Writing uses them whenever the serializer does not take the
        /// MetadataBLOBPayloadEntrySerializeHandler fast path.
        /// </summary>
        private static JsonPropertyInfo[] MetadataBLOBPayloadEntryPropInit(JsonSerializerOptions options)
        {
            // The length must equal the number of descriptors assigned below: indices 0 through 8
            // are each filled exactly once. The index order is the member order used when writing
            // goes through this metadata rather than the handler. Adding a property means growing
            // this array, adding a descriptor and adding the matching write in
            // MetadataBLOBPayloadEntrySerializeHandler, so that both paths emit the same members
            // in the same order.
            var properties = new JsonPropertyInfo[9];

            // With Converter, IgnoreCondition and NumberHandling left null, the converter for
            // string, the ignore policy and the number handling all come from the options at run
            // time. IsExtensionData false means this member never collects unknown JSON members. A
            // JSON null for "aaid" sets Aaid to null, and a missing "aaid" leaves whatever the
            // constructor set. The null-forgiving operator in the setter only silences the
            // compiler.
            var info0 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataBLOBPayloadEntry),
                Converter = null,
                Getter = static obj => ((MetadataBLOBPayloadEntry)obj).Aaid,
                Setter = static (obj, value) => ((MetadataBLOBPayloadEntry)obj).Aaid = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Aaid",
                JsonPropertyName = "aaid",
                AttributeProviderFactory = static () => typeof(MetadataBLOBPayloadEntry).GetProperty("Aaid", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null)!
            };
            // CreatePropertyInfo binds the descriptor to these options, producing the
            // JsonPropertyInfo that the serializer matches against the JSON member name "aaid"
            // while reading. With default options this match is case-sensitive, so "AAID" in the
            // input is skipped as an unknown member unless the options enable case-insensitive
            // property names.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            // Typed as Guid?, so a JSON null or a missing "aaguid" leaves AaGuid without a value
            // instead of failing. A JSON string that cannot be parsed as a Guid makes the whole
            // read fail rather than being skipped.
            var info1 = new JsonPropertyInfoValues<Guid?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataBLOBPayloadEntry),
                Converter = null,
                Getter = static obj => ((MetadataBLOBPayloadEntry)obj).AaGuid,
                Setter = static (obj, value) => ((MetadataBLOBPayloadEntry)obj).AaGuid = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AaGuid",
                JsonPropertyName = "aaguid",
                AttributeProviderFactory = static () => typeof(MetadataBLOBPayloadEntry).GetProperty("AaGuid", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(Guid?), Type.EmptyTypes, null)!
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            // string[] maps to a JSON array of strings. A JSON null sets the property to null,
            // which differs from an empty array []. Each read allocates a new array and replaces
            // any array already held by the property; it never fills an existing one.
            var info2 = new JsonPropertyInfoValues<string[]?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataBLOBPayloadEntry),
                Converter = null,
                Getter = static obj => ((MetadataBLOBPayloadEntry)obj).AttestationCertificateKeyIdentifiers,
                Setter = static (obj, value) => ((MetadataBLOBPayloadEntry)obj).AttestationCertificateKeyIdentifiers = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AttestationCertificateKeyIdentifiers",
                JsonPropertyName = "attestationCertificateKeyIdentifiers",
                AttributeProviderFactory = static () => typeof(MetadataBLOBPayloadEntry).GetProperty("AttestationCertificateKeyIdentifiers", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string[]), Type.EmptyTypes, null)!
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            // MetadataStatement is a nested JSON object. This descriptor only wires its getter and
            // setter; the nested members themselves are described by the MetadataStatement
            // metadata that this context builds in Create_MetadataStatement from
            // MetadataStatementPropInit. A JSON null here stores a null reference.
            var info3 = new JsonPropertyInfoValues<MetadataStatement?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataBLOBPayloadEntry),
                Converter = null,
                Getter = static obj => ((MetadataBLOBPayloadEntry)obj).MetadataStatement,
                Setter = static (obj, value) => ((MetadataBLOBPayloadEntry)obj).MetadataStatement = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MetadataStatement",
                JsonPropertyName = "metadataStatement",
                AttributeProviderFactory = static () => typeof(MetadataBLOBPayloadEntry).GetProperty("MetadataStatement", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(MetadataStatement), Type.EmptyTypes, null)!
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

            // An array of nested objects: each element is read with BiometricStatusReport's own
            // metadata, and a null inside the JSON array becomes a null element. On the fast path
            // this member is written by BiometricStatusReportArraySerializeHandler instead.
            var info4 = new JsonPropertyInfoValues<BiometricStatusReport[]?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataBLOBPayloadEntry),
                Converter = null,
                Getter = static obj => ((MetadataBLOBPayloadEntry)obj).BiometricStatusReports,
                Setter = static (obj, value) => ((MetadataBLOBPayloadEntry)obj).BiometricStatusReports = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "BiometricStatusReports",
                JsonPropertyName = "biometricStatusReports",
                AttributeProviderFactory = static () => typeof(MetadataBLOBPayloadEntry).GetProperty("BiometricStatusReports", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(BiometricStatusReport[]), Type.EmptyTypes, null)!
            };
            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);

            // Same array handling as BiometricStatusReports, but with StatusReport elements. On
            // the fast path it is written by StatusReportArraySerializeHandler.
            var info5 = new JsonPropertyInfoValues<StatusReport[]?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataBLOBPayloadEntry),
                Converter = null,
                Getter = static obj => ((MetadataBLOBPayloadEntry)obj).StatusReports,
                Setter = static (obj, value) => ((MetadataBLOBPayloadEntry)obj).StatusReports = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "StatusReports",
                JsonPropertyName = "statusReports",
                AttributeProviderFactory = static () => typeof(MetadataBLOBPayloadEntry).GetProperty("StatusReports", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(StatusReport[]), Type.EmptyTypes, null)!
            };
            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);

            // TimeOfLastStatusChange is kept as a plain string. No date parsing or validation
            // happens when it is read, and the text is written back exactly as stored.
            var info6 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataBLOBPayloadEntry),
                Converter = null,
                Getter = static obj => ((MetadataBLOBPayloadEntry)obj).TimeOfLastStatusChange,
                Setter = static (obj, value) => ((MetadataBLOBPayloadEntry)obj).TimeOfLastStatusChange = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TimeOfLastStatusChange",
                JsonPropertyName = "timeOfLastStatusChange",
                AttributeProviderFactory = static () => typeof(MetadataBLOBPayloadEntry).GetProperty("TimeOfLastStatusChange", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null)!
            };
            properties[6] = JsonMetadataServices.CreatePropertyInfo(options, info6);

            // RogueListURL and the RogueListHash that follows are also plain strings. Their JSON
            // names keep the upper-case "URL" and camelCase forms shown here, so under default
            // case-sensitive matching the input must use exactly "rogueListURL" and
            // "rogueListHash".
            var info7 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataBLOBPayloadEntry),
                Converter = null,
                Getter = static obj => ((MetadataBLOBPayloadEntry)obj).RogueListURL,
                Setter = static (obj, value) => ((MetadataBLOBPayloadEntry)obj).RogueListURL = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RogueListURL",
                JsonPropertyName = "rogueListURL",
                AttributeProviderFactory = static () => typeof(MetadataBLOBPayloadEntry).GetProperty("RogueListURL", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null)!
            };
            properties[7] = JsonMetadataServices.CreatePropertyInfo(options, info7);

            var info8 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataBLOBPayloadEntry),
                Converter = null,
                Getter = static obj => ((MetadataBLOBPayloadEntry)obj).RogueListHash,
                Setter = static (obj, value) => ((MetadataBLOBPayloadEntry)obj).RogueListHash = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RogueListHash",
                JsonPropertyName = "rogueListHash",
                AttributeProviderFactory = static () => typeof(MetadataBLOBPayloadEntry).GetProperty("RogueListHash", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null)!
            };
            properties[8] = JsonMetadataServices.CreatePropertyInfo(options, info8);

            // The returned array becomes the property list of the MetadataBLOBPayloadEntry object
            // metadata. When reading, descriptors are matched to JSON members by JSON name, so the
            // order of members in the input does not matter; only writing follows the array order.
            return properties;
        }

        /// <summary>
        /// Writes one entry straight to the writer. It is used by the serializer's fast path and by
        /// MetadataBLOBPayloadEntryArraySerializeHandler for each array element. All nine members
        /// are always emitted, in the same order as the PropInit indices, and none is skipped when
        /// its value is null. For example, an entry whose Aaid and three trailing strings are unset
        /// still writes "aaid":null, "timeOfLastStatusChange":null, "rogueListURL":null and
        /// "rogueListHash":null.
        /// </summary>
        private void MetadataBLOBPayloadEntrySerializeHandler(Utf8JsonWriter writer, MetadataBLOBPayloadEntry? value)
        {
            // The null check comes first for two reasons: the array handler passes elements
            // through without checking them, and the parameter type allows null. Writing the null
            // literal and returning leaves the writer having produced exactly one value, which is
            // what a caller positioned after a property name or inside an array expects.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Between WriteStartObject and WriteEndObject only name/value pairs may appear. Each
            // WritePropertyName below must be followed by exactly one value from the called
            // handler. Otherwise the writer's validation throws InvalidOperationException when the
            // next name or the closing brace is written.
            writer.WriteStartObject();

            // When the string value is null, these WriteString overloads write the JSON null
            // literal. That is why Aaid and the three trailing strings need no null checks.
            writer.WriteString(PropName_aaid, value.Aaid);
            // AaGuid is not written inline. It is handed to JsonSerializer.Serialize with the
            // NullableGuid type info, so the converter carried by that metadata decides how both
            // the null case and the Guid case are written.
            writer.WritePropertyName(PropName_aaguid);
            JsonSerializer.Serialize(writer, value.AaGuid, NullableGuid);
            // The nested handlers receive the writer positioned just after a property name. Null
            // handling is left to them, since no null check is made here.
            writer.WritePropertyName(PropName_attestationCertificateKeyIdentifiers);
            StringArraySerializeHandler(writer, value.AttestationCertificateKeyIdentifiers);
            writer.WritePropertyName(PropName_metadataStatement);
            // Passing the same writer writes the nested statement at the current output position,
            // between the "metadataStatement" name and the next property name.
            MetadataStatementSerializeHandler(writer, value.MetadataStatement);
            writer.WritePropertyName(PropName_biometricStatusReports);
            BiometricStatusReportArraySerializeHandler(writer, value.BiometricStatusReports);
            writer.WritePropertyName(PropName_statusReports);
            StatusReportArraySerializeHandler(writer, value.StatusReports);
            writer.WriteString(PropName_timeOfLastStatusChange, value.TimeOfLastStatusChange);
            writer.WriteString(PropName_rogueListURL, value.RogueListURL);
            writer.WriteString(PropName_rogueListHash, value.RogueListHash);

            // Closes the object opened above. Every path that reaches this line has written nine
            // name/value pairs, so the writer's depth returns to what it was on entry.
            writer.WriteEndObject();
        }

        /// <summary>
        /// On first access this fetches the array metadata from Options and stores it in
        /// _MetadataBLOBPayloadEntryArray; later reads return the cached instance without another
        /// lookup. The cast requires Options to resolve typeof(MetadataBLOBPayloadEntry[]) to a
        /// JsonTypeInfo of exactly that generic type; any other result throws InvalidCastException.
        /// </summary>
        public JsonTypeInfo<MetadataBLOBPayloadEntry[]> MetadataBLOBPayloadEntryArray => _MetadataBLOBPayloadEntryArray ?? (_MetadataBLOBPayloadEntryArray = (JsonTypeInfo<MetadataBLOBPayloadEntry[]>)Options.GetTypeInfo(typeof(MetadataBLOBPayloadEntry[])));

        /// <summary>
        /// Builds the metadata for MetadataBLOBPayloadEntry[] under the given options. When
        /// TryGetTypeInfoForRuntimeCustomConverter returns true, its jsonTypeInfo is used as it is
        /// and the array description below is skipped. On both paths the result is stamped with
        /// this context as its originating resolver before it is returned.
        /// </summary>
        private JsonTypeInfo<MetadataBLOBPayloadEntry[]> Create_MetadataBLOBPayloadEntryArray(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<MetadataBLOBPayloadEntry[]>(options, out JsonTypeInfo<MetadataBLOBPayloadEntry[]> jsonTypeInfo))
            {
                // ObjectCreator stays null because an array cannot be created empty and then
                // grown. The library's array handling collects the elements and builds the array
                // itself. SerializeHandler supplies the fast path used for writing.
                var info = new JsonCollectionInfoValues<MetadataBLOBPayloadEntry[]>
                {
                    ObjectCreator = null,
                    SerializeHandler = MetadataBLOBPayloadEntryArraySerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateArrayInfo(options, info);
                // A null NumberHandling sets no type-level override, so number handling falls back
                // to the options.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both paths so the metadata records that this context produced it. The
            // serializer checks this when deciding whether the context's fast-path handlers may be
            // used with a given set of options.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes the array as a JSON array, calling MetadataBLOBPayloadEntrySerializeHandler once
        /// per element in index order. For example, a two-element array whose second slot is null
        /// writes [{...},null], and an empty array writes [].
        /// </summary>
        private void MetadataBLOBPayloadEntryArraySerializeHandler(Utf8JsonWriter writer, MetadataBLOBPayloadEntry?[]? value)
        {
            // A null array reference becomes the JSON null literal. This is distinct from an empty
            // array, which reaches the loop and writes [].
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

             writer.WriteStartArray();
             // Elements are not null-checked here; the entry handler writes null for empty slots
             // itself.
             for (int i = 0; i < value.Length; i++)
             {
                 MetadataBLOBPayloadEntrySerializeHandler(writer, value[i]);
             }
             writer.WriteEndArray();
        }

        /// <summary>
        /// On first access this obtains the MetadataStatement metadata from Options and keeps it in
        /// _MetadataStatement; later reads reuse that instance. The cast has the same requirement
        /// as the other cached properties: the resolved info must be a
        /// JsonTypeInfo&lt;MetadataStatement&gt;.
        /// </summary>
        public JsonTypeInfo<MetadataStatement> MetadataStatement => _MetadataStatement ?? (_MetadataStatement = (JsonTypeInfo<MetadataStatement>)Options.GetTypeInfo(typeof(MetadataStatement)));

        /// <summary>
        /// Builds object metadata for MetadataStatement, following the same flow as the array: the
        /// runtime custom converter lookup comes first, the built-in object description is used
        /// otherwise, and the result is always stamped with this context.
        /// </summary>
        private JsonTypeInfo<MetadataStatement> Create_MetadataStatement(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<MetadataStatement>(options, out JsonTypeInfo<MetadataStatement> jsonTypeInfo))
            {
                // ObjectCreator uses the parameterless constructor, so any defaults set there
                // remain for members absent from the JSON. With no parameterized-constructor
                // creator, every member is assigned through its setter after construction. The
                // PropertyMetadataInitializer lambda ignores its argument and closes over options,
                // so MetadataStatementPropInit always runs with the options this metadata is built
                // for.
                var objectInfo = new JsonObjectInfoValues<MetadataStatement>
                {
                    ObjectCreator = static () => new MetadataStatement(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => MetadataStatementPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(MetadataStatement).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, Type.EmptyTypes)!,
                    SerializeHandler = MetadataStatementSerializeHandler
                };

                // CreateObjectInfo combines the creator, the property initializer, the constructor
                // attribute lookup and the serialize handler into one JsonTypeInfo bound to these
                // options.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Public accessor for single-entry metadata, cached per context instance.
        /// </summary>
        public JsonTypeInfo<MetadataBLOBPayloadEntry> MetadataBLOBPayloadEntry
        {
            // The ??= runs the right-hand side only while _MetadataBLOBPayloadEntry is still null.
            // After the first successful call, Options.GetTypeInfo is not consulted again by this
            // property.
            get => _MetadataBLOBPayloadEntry ??= (JsonTypeInfo<MetadataBLOBPayloadEntry>)Options.GetTypeInfo(typeof(MetadataBLOBPayloadEntry));
        }

        /// <summary>
        /// Builds object metadata for a single MetadataBLOBPayloadEntry. It is paired with
        /// MetadataBLOBPayloadEntryPropInit for reading and with
        /// MetadataBLOBPayloadEntrySerializeHandler for fast-path writing.
        /// </summary>
        private JsonTypeInfo<MetadataBLOBPayloadEntry> Create_MetadataBLOBPayloadEntry(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<MetadataBLOBPayloadEntry>(options, out JsonTypeInfo<MetadataBLOBPayloadEntry> jsonTypeInfo))
            {
                // The object is created with the parameterless constructor and then filled through
                // the nine setters from MetadataBLOBPayloadEntryPropInit.
                // ConstructorAttributeProviderFactory only locates that constructor by reflection
                // when attributes are queried; GetConstructor returns null if no matching
                // constructor exists.
                var objectInfo = new JsonObjectInfoValues<MetadataBLOBPayloadEntry>
                {
                    ObjectCreator = () => new MetadataBLOBPayloadEntry(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => MetadataBLOBPayloadEntryPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(MetadataBLOBPayloadEntry).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, Type.EmptyTypes, modifiers: null),
                    SerializeHandler = MetadataBLOBPayloadEntrySerializeHandler,
                };

                // The explicit type argument here has the same effect as the inferred one in
                // Create_MetadataStatement. Both produce a JsonTypeInfo typed to the object.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<MetadataBLOBPayloadEntry>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // Marks this context as the source of the metadata, on both the custom-converter path
            // and the built-in path.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds the 35 property descriptors for MetadataStatement, in the order its members are
        /// written when serialization goes through this metadata. Each descriptor binds a CLR
        /// property name, a JSON name, and cast-based getter and setter lambdas. The setters store
        /// whatever the converter produced, including null for reference-typed members.
        /// </summary>
        private static JsonPropertyInfo[] MetadataStatementPropInit(JsonSerializerOptions options)
        {
            // There are 35 slots, and indices 0 through 34 are each filled once below. If the
            // member count changes this size must change with it: a slot left unfilled stays null,
            // and an index past 34 throws IndexOutOfRangeException.
            var properties = new JsonPropertyInfo[35];

            // legalHeader is a string member. A JSON null sets LegalHeader to null, and a missing
            // member leaves the constructor's value. The AttributeProviderFactory reflects the
            // PropertyInfo only when attributes are requested, and GetProperty returns null if no
            // property with that name and type is found.
            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).LegalHeader,
                Setter = static (obj, value) => ((MetadataStatement)obj).LegalHeader = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "LegalHeader",
                JsonPropertyName = "legalHeader",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("LegalHeader", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

            // Aaid here is separate from MetadataBLOBPayloadEntry.Aaid, even though both use the
            // JSON name "aaid". Each is read from its own JSON object, and setting one never
            // changes the other.
            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).Aaid,
                Setter = static (obj, value) => ((MetadataStatement)obj).Aaid = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Aaid",
                JsonPropertyName = "aaid",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("Aaid", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

            // A Guid? member accepts JSON null as no value. For this nullable value type the
            // null-forgiving operator in the setter has no runtime effect, so a null is stored as
            // it is.
            var info2 = new JsonPropertyInfoValues<Guid?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).AaGuid,
                Setter = static (obj, value) => ((MetadataStatement)obj).AaGuid = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AaGuid",
                JsonPropertyName = "aaguid",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("AaGuid", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(Guid?), Type.EmptyTypes, null),
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<Guid?>(options, info2);

            // A string array: JSON null gives a null property, [] gives an empty array, and each
            // read replaces any array already present.
            var info3 = new JsonPropertyInfoValues<string[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).AttestationCertificateKeyIdentifiers,
                Setter = static (obj, value) => ((MetadataStatement)obj).AttestationCertificateKeyIdentifiers = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AttestationCertificateKeyIdentifiers",
                JsonPropertyName = "attestationCertificateKeyIdentifiers",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("AttestationCertificateKeyIdentifiers", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string[]), Type.EmptyTypes, null),
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo<string[]>(options, info3);

            // Description is stored as given; no length or content check is made during reading.
            var info4 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).Description,
                Setter = static (obj, value) => ((MetadataStatement)obj).Description = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Description",
                JsonPropertyName = "description",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("Description", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
            };

            properties[4] = JsonMetadataServices.CreatePropertyInfo<string>(options, info4);

            // An IDictionary<string, string> is written as a JSON object whose member names are
            // the keys, for example {"en-US":"Key"} becomes one entry. Because the property type
            // is an interface, reading fills a concrete dictionary created by the serializer and
            // assigns it through the setter.
            var info5 = new JsonPropertyInfoValues<System.Collections.Generic.IDictionary<string, string>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).FriendlyNames,
                Setter = static (obj, value) => ((MetadataStatement)obj).FriendlyNames = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "FriendlyNames",
                JsonPropertyName = "friendlyNames",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("FriendlyNames", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(System.Collections.Generic.IDictionary<string, string>), Type.EmptyTypes, null),
            };

            properties[5] = JsonMetadataServices.CreatePropertyInfo<System.Collections.Generic.IDictionary<string, string>>(options, info5);

            // Same object-of-strings shape as FriendlyNames. Each value must be a JSON string; a
            // number or nested object as a value makes the read fail.
            var info6 = new JsonPropertyInfoValues<System.Collections.Generic.IDictionary<string, string>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).AlternativeDescriptions,
                Setter = static (obj, value) => ((MetadataStatement)obj).AlternativeDescriptions = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AlternativeDescriptions",
                JsonPropertyName = "alternativeDescriptions",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("AlternativeDescriptions", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(System.Collections.Generic.IDictionary<string, string>), Type.EmptyTypes, null),
            };

            properties[6] = JsonMetadataServices.CreatePropertyInfo<System.Collections.Generic.IDictionary<string, string>>(options, info6);

            // AuthenticatorVersion is a non-nullable ulong. It accepts whole numbers from 0 to
            // 18446744073709551615, while -1, 1.5 or a JSON null make the read fail. With
            // NumberHandling null, a quoted "5" is accepted only if the options allow reading
            // numbers from strings.
            var info7 = new JsonPropertyInfoValues<ulong>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).AuthenticatorVersion,
                Setter = static (obj, value) => ((MetadataStatement)obj).AuthenticatorVersion = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AuthenticatorVersion",
                JsonPropertyName = "authenticatorVersion",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("AuthenticatorVersion", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(ulong), Type.EmptyTypes, null),
            };

            properties[7] = JsonMetadataServices.CreatePropertyInfo<ulong>(options, info7);

            // ProtocolFamily is read as free text; this metadata does not compare it against any
            // fixed set of values.
            var info8 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).ProtocolFamily,
                Setter = static (obj, value) => ((MetadataStatement)obj).ProtocolFamily = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ProtocolFamily",
                JsonPropertyName = "protocolFamily",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("ProtocolFamily", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
            };

            properties[8] = JsonMetadataServices.CreatePropertyInfo<string>(options, info8);

            // Schema is a ushort, so only whole numbers from 0 to 65535 read successfully. For
            // example 3 reads as 3, while 70000 overflows and fails the read instead of wrapping
            // around.
            var info9 = new JsonPropertyInfoValues<ushort>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).Schema,
                Setter = static (obj, value) => ((MetadataStatement)obj).Schema = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Schema",
                JsonPropertyName = "schema",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("Schema", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(ushort), Type.EmptyTypes, null),
            };

            properties[9] = JsonMetadataServices.CreatePropertyInfo<ushort>(options, info9);

            // An array of nested UafVersion objects, each read with UafVersion's own metadata. A
            // JSON null leaves Upv null.
            var info10 = new JsonPropertyInfoValues<UafVersion[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).Upv,
                Setter = static (obj, value) => ((MetadataStatement)obj).Upv = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Upv",
                JsonPropertyName = "upv",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("Upv", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(UafVersion[]), Type.EmptyTypes, null),
            };

            properties[10] = JsonMetadataServices.CreatePropertyInfo<UafVersion[]>(options, info10);

            // Algorithm names stay as strings and are not mapped to numbers or enums here, so
            // unknown names pass through unchanged.
            var info11 = new JsonPropertyInfoValues<string[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).AuthenticationAlgorithms,
                Setter = static (obj, value) => ((MetadataStatement)obj).AuthenticationAlgorithms = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AuthenticationAlgorithms",
                JsonPropertyName = "authenticationAlgorithms",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("AuthenticationAlgorithms", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string[]), Type.EmptyTypes, null),
            };

            properties[11] = JsonMetadataServices.CreatePropertyInfo<string[]>(options, info11);

            // PublicKeyAlgAndEncodings and AttestationTypes, which follows, use the same string
            // array handling: each element must be a JSON string, and a null element becomes a
            // null entry.
            var info12 = new JsonPropertyInfoValues<string[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).PublicKeyAlgAndEncodings,
                Setter = static (obj, value) => ((MetadataStatement)obj).PublicKeyAlgAndEncodings = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PublicKeyAlgAndEncodings",
                JsonPropertyName = "publicKeyAlgAndEncodings",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("PublicKeyAlgAndEncodings", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string[]), Type.EmptyTypes, null),
            };

            properties[12] = JsonMetadataServices.CreatePropertyInfo<string[]>(options, info12);

            var info13 = new JsonPropertyInfoValues<string[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).AttestationTypes,
                Setter = static (obj, value) => ((MetadataStatement)obj).AttestationTypes = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AttestationTypes",
                JsonPropertyName = "attestationTypes",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("AttestationTypes", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string[]), Type.EmptyTypes, null),
            };

            properties[13] = JsonMetadataServices.CreatePropertyInfo<string[]>(options, info13);

            // A jagged array: the JSON must be an array of arrays. For example
            // [[{...},{...}],[{...}]] reads as an outer array of length 2 whose inner arrays have
            // lengths 2 and 1. A flat array of objects fails the read.
            var info14 = new JsonPropertyInfoValues<VerificationMethodDescriptor[][]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).UserVerificationDetails,
                Setter = static (obj, value) => ((MetadataStatement)obj).UserVerificationDetails = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "UserVerificationDetails",
                JsonPropertyName = "userVerificationDetails",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("UserVerificationDetails", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(VerificationMethodDescriptor[][]), Type.EmptyTypes, null),
            };

            properties[14] = JsonMetadataServices.CreatePropertyInfo<VerificationMethodDescriptor[][]>(options, info14);

            // KeyProtection values are kept as strings, with no translation.
            var info15 = new JsonPropertyInfoValues<string[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).KeyProtection,
                Setter = static (obj, value) => ((MetadataStatement)obj).KeyProtection = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "KeyProtection",
                JsonPropertyName = "keyProtection",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("KeyProtection", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string[]), Type.EmptyTypes, null),
            };

            properties[15] = JsonMetadataServices.CreatePropertyInfo<string[]>(options, info15);

            // A non-nullable bool. Only the JSON literals true and false are accepted; "true" as a
            // string, 1, or null make the read fail.
            var info16 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).IsKeyRestricted,
                Setter = static (obj, value) => ((MetadataStatement)obj).IsKeyRestricted = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsKeyRestricted",
                JsonPropertyName = "isKeyRestricted",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("IsKeyRestricted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), Type.EmptyTypes, null),
            };

            properties[16] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info16);

            // Same bool rules as IsKeyRestricted. A missing member leaves the constructor's value,
            // which is false unless the constructor sets something else.
            var info17 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).IsFreshUserVerificationRequired,
                Setter = static (obj, value) => ((MetadataStatement)obj).IsFreshUserVerificationRequired = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsFreshUserVerificationRequired",
                JsonPropertyName = "isFreshUserVerificationRequired",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("IsFreshUserVerificationRequired", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), Type.EmptyTypes, null),
            };

            properties[17] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info17);

            // MatcherProtection uses the same string array handling as KeyProtection.
            var info18 = new JsonPropertyInfoValues<string[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).MatcherProtection,
                Setter = static (obj, value) => ((MetadataStatement)obj).MatcherProtection = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MatcherProtection",
                JsonPropertyName = "matcherProtection",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("MatcherProtection", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string[]), Type.EmptyTypes, null),
            };

            properties[18] = JsonMetadataServices.CreatePropertyInfo<string[]>(options, info18);

            // CryptoStrength has the same ushort range as Schema: 0 to 65535. A value of 128 reads
            // fine, and a negative number fails.
            var info19 = new JsonPropertyInfoValues<ushort>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).CryptoStrength,
                Setter = static (obj, value) => ((MetadataStatement)obj).CryptoStrength = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CryptoStrength",
                JsonPropertyName = "cryptoStrength",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("CryptoStrength", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(ushort), Type.EmptyTypes, null),
            };

            properties[19] = JsonMetadataServices.CreatePropertyInfo<ushort>(options, info19);

            // AttachmentHint and TcDisplay, which follows, are string arrays read as given.
            var info20 = new JsonPropertyInfoValues<string[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).AttachmentHint,
                Setter = static (obj, value) => ((MetadataStatement)obj).AttachmentHint = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AttachmentHint",
                JsonPropertyName = "attachmentHint",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("AttachmentHint", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string[]), Type.EmptyTypes, null),
            };

            properties[20] = JsonMetadataServices.CreatePropertyInfo<string[]>(options, info20);

            var info21 = new JsonPropertyInfoValues<string[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).TcDisplay,
                Setter = static (obj, value) => ((MetadataStatement)obj).TcDisplay = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TcDisplay",
                JsonPropertyName = "tcDisplay",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("TcDisplay", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string[]), Type.EmptyTypes, null),
            };

            properties[21] = JsonMetadataServices.CreatePropertyInfo<string[]>(options, info21);

            // A single string, unlike the TcDisplay array before it. A JSON array here makes the
            // read fail.
            var info22 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).TcDisplayContentType,
                Setter = static (obj, value) => ((MetadataStatement)obj).TcDisplayContentType = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TcDisplayContentType",
                JsonPropertyName = "tcDisplayContentType",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("TcDisplayContentType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
            };

            properties[22] = JsonMetadataServices.CreatePropertyInfo<string>(options, info22);

            // An array of nested descriptor objects, each read with
            // DisplayPNGCharacteristicsDescriptor's own metadata.
            var info23 = new JsonPropertyInfoValues<DisplayPNGCharacteristicsDescriptor[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).TcDisplayPNGCharacteristics,
                Setter = static (obj, value) => ((MetadataStatement)obj).TcDisplayPNGCharacteristics = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TcDisplayPNGCharacteristics",
                JsonPropertyName = "tcDisplayPNGCharacteristics",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("TcDisplayPNGCharacteristics", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(DisplayPNGCharacteristicsDescriptor[]), Type.EmptyTypes, null),
            };

            properties[23] = JsonMetadataServices.CreatePropertyInfo<DisplayPNGCharacteristicsDescriptor[]>(options, info23);

            // Each certificate is carried as one JSON string and stored without decoding or
            // validation in this metadata.
            var info24 = new JsonPropertyInfoValues<string[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).AttestationRootCertificates,
                Setter = static (obj, value) => ((MetadataStatement)obj).AttestationRootCertificates = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AttestationRootCertificates",
                JsonPropertyName = "attestationRootCertificates",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("AttestationRootCertificates", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string[]), Type.EmptyTypes, null),
            };

            properties[24] = JsonMetadataServices.CreatePropertyInfo<string[]>(options, info24);

            // An array of nested EcdaaTrustAnchor objects. A JSON null leaves the property null
            // rather than empty.
            var info25 = new JsonPropertyInfoValues<EcdaaTrustAnchor[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).EcdaaTrustAnchors,
                Setter = static (obj, value) => ((MetadataStatement)obj).EcdaaTrustAnchors = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EcdaaTrustAnchors",
                JsonPropertyName = "ecdaaTrustAnchors",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("EcdaaTrustAnchors", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(EcdaaTrustAnchor[]), Type.EmptyTypes, null),
            };

            properties[25] = JsonMetadataServices.CreatePropertyInfo<EcdaaTrustAnchor[]>(options, info25);

            // Icon is a single string of any length, stored as read.
            var info26 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).Icon,
                Setter = static (obj, value) => ((MetadataStatement)obj).Icon = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Icon",
                JsonPropertyName = "icon",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("Icon", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
            };

            properties[26] = JsonMetadataServices.CreatePropertyInfo<string>(options, info26);

            // An array of nested ExtensionDescriptor objects, following the same rules as the
            // other object arrays.
            var info27 = new JsonPropertyInfoValues<ExtensionDescriptor[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).SupportedExtensions,
                Setter = static (obj, value) => ((MetadataStatement)obj).SupportedExtensions = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SupportedExtensions",
                JsonPropertyName = "supportedExtensions",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("SupportedExtensions", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(ExtensionDescriptor[]), Type.EmptyTypes, null),
            };

            properties[27] = JsonMetadataServices.CreatePropertyInfo<ExtensionDescriptor[]>(options, info27);

            // Unlike the camelCase names around it, the JSON name here is "Hash" with a capital H.
            // Under default case-sensitive matching, an input member spelled "hash" is skipped and
            // Hash keeps its prior value. Writing through this metadata also emits "Hash".
            var info28 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).Hash,
                Setter = static (obj, value) => ((MetadataStatement)obj).Hash = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Hash",
                JsonPropertyName = "Hash",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("Hash", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
            };

            properties[28] = JsonMetadataServices.CreatePropertyInfo<string>(options, info28);

            // IconDark, ProviderLogoLight and ProviderLogoDark are plain strings, stored exactly
            // as read.
            var info29 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).IconDark,
                Setter = static (obj, value) => ((MetadataStatement)obj).IconDark = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IconDark",
                JsonPropertyName = "iconDark",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("IconDark", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
            };

            properties[29] = JsonMetadataServices.CreatePropertyInfo<string>(options, info29);

            var info30 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).ProviderLogoLight,
                Setter = static (obj, value) => ((MetadataStatement)obj).ProviderLogoLight = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ProviderLogoLight",
                JsonPropertyName = "providerLogoLight",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("ProviderLogoLight", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
            };

            properties[30] = JsonMetadataServices.CreatePropertyInfo<string>(options, info30);

            var info31 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).ProviderLogoDark,
                Setter = static (obj, value) => ((MetadataStatement)obj).ProviderLogoDark = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ProviderLogoDark",
                JsonPropertyName = "providerLogoDark",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("ProviderLogoDark", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
            };

            properties[31] = JsonMetadataServices.CreatePropertyInfo<string>(options, info31);

            // Although the name reads like a yes/no setting, this member is typed as a string. A
            // JSON true or false fails the read; only a string or null is accepted.
            var info32 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).MultiDeviceCredentialSupport,
                Setter = static (obj, value) => ((MetadataStatement)obj).MultiDeviceCredentialSupport = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MultiDeviceCredentialSupport",
                JsonPropertyName = "multiDeviceCredentialSupport",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("MultiDeviceCredentialSupport", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
            };

            properties[32] = JsonMetadataServices.CreatePropertyInfo<string>(options, info32);

            // A single nested object described by AuthenticatorGetInfo's own metadata. A JSON null
            // sets it to null.
            var info33 = new JsonPropertyInfoValues<AuthenticatorGetInfo>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).AuthenticatorGetInfo,
                Setter = static (obj, value) => ((MetadataStatement)obj).AuthenticatorGetInfo = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AuthenticatorGetInfo",
                JsonPropertyName = "authenticatorGetInfo",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("AuthenticatorGetInfo", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(AuthenticatorGetInfo), Type.EmptyTypes, null),
            };

            properties[33] = JsonMetadataServices.CreatePropertyInfo<AuthenticatorGetInfo>(options, info33);

            // The JSON name keeps the upper-case "URL" suffix, so with default matching the input
            // must spell it "cxConfigURL".
            var info34 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MetadataStatement),
                Converter = null,
                Getter = static obj => ((MetadataStatement)obj).CxConfigURL,
                Setter = static (obj, value) => ((MetadataStatement)obj).CxConfigURL = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CxConfigURL",
                JsonPropertyName = "cxConfigURL",
                AttributeProviderFactory = static () => typeof(MetadataStatement).GetProperty("CxConfigURL", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
            };

            properties[34] = JsonMetadataServices.CreatePropertyInfo<string>(options, info34);

            // The returned array becomes the property list of the MetadataStatement object
            // metadata built in Create_MetadataStatement.
            return properties;
        }

    }
}
