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
        /// Describes the nine properties of MetadataBLOBPayloadEntry for the metadata-driven path.
        /// The array size, the info0 to info8 blocks and the indexes they are stored at must stay
        /// in step when a property is added or removed.
        /// </summary>
        private static JsonPropertyInfo[] MetadataBLOBPayloadEntryPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[9];

            // The ! on the setter only quiets the nullability warning. A JSON null is still stored
            // as null in the property.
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
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            // Nullable so that an entry without an aaguid reads and writes as null instead of an
            // all-zero value.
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

            return properties;
        }

        /// <summary>
        /// Direct writer used instead of walking the property metadata. Every property is always
        /// written, so a null member comes out as JSON null rather than being left out. Any rename
        /// or new property has to be mirrored here as well as in MetadataBLOBPayloadEntryPropInit.
        /// </summary>
        private void MetadataBLOBPayloadEntrySerializeHandler(Utf8JsonWriter writer, MetadataBLOBPayloadEntry? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Properties are written in a fixed order that matches their order in the metadata,
            // which keeps output the same on both paths.
            writer.WriteStartObject();

            writer.WriteString(PropName_aaid, value.Aaid);
            writer.WritePropertyName(PropName_aaguid);
            // A Guid? is written through the NullableGuid metadata so that a missing value becomes
            // JSON null and a present one uses the normal Guid string form.
            JsonSerializer.Serialize(writer, value.AaGuid, NullableGuid);
            writer.WritePropertyName(PropName_attestationCertificateKeyIdentifiers);
            // Uses the shared string-array handler, so a null array becomes JSON null rather than
            // an empty array.
            StringArraySerializeHandler(writer, value.AttestationCertificateKeyIdentifiers);
            writer.WritePropertyName(PropName_metadataStatement);
            // Nested statement is written inline by its own handler. Null becomes JSON null.
            MetadataStatementSerializeHandler(writer, value.MetadataStatement);
            writer.WritePropertyName(PropName_biometricStatusReports);
            BiometricStatusReportArraySerializeHandler(writer, value.BiometricStatusReports);
            writer.WritePropertyName(PropName_statusReports);
            StatusReportArraySerializeHandler(writer, value.StatusReports);
            // Written as the stored string with no date parsing or formatting, so the text is
            // passed through unchanged.
            writer.WriteString(PropName_timeOfLastStatusChange, value.TimeOfLastStatusChange);
            writer.WriteString(PropName_rogueListURL, value.RogueListURL);
            writer.WriteString(PropName_rogueListHash, value.RogueListHash);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Fetched once and cached in the field. Concurrent first calls may each fetch from
        /// Options, and the last assignment is kept.
        /// </summary>
        public JsonTypeInfo<MetadataBLOBPayloadEntry[]> MetadataBLOBPayloadEntryArray => _MetadataBLOBPayloadEntryArray ?? (_MetadataBLOBPayloadEntryArray = (JsonTypeInfo<MetadataBLOBPayloadEntry[]>)Options.GetTypeInfo(typeof(MetadataBLOBPayloadEntry[])));

        private JsonTypeInfo<MetadataBLOBPayloadEntry[]> Create_MetadataBLOBPayloadEntryArray(JsonSerializerOptions options)
        {
            // When the options hold a converter for this type at run time, that converter's
            // metadata is used and the handlers below are never called for it.
            if (!TryGetTypeInfoForRuntimeCustomConverter<MetadataBLOBPayloadEntry[]>(options, out JsonTypeInfo<MetadataBLOBPayloadEntry[]> jsonTypeInfo))
            {
                // Arrays are written element by element through the handler below.
                var detailsProvider = new JsonCollectionInfoValues<MetadataBLOBPayloadEntry[]>
                {
                    ObjectCreator = null,
                    SerializeHandler = MetadataBLOBPayloadEntryArraySerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateArrayInfo(options, detailsProvider);
                // Null means no number handling is set on this type itself, so the setting from
                // the options applies.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both branches so that metadata from a runtime converter is also tagged as
            // coming from this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// A null array becomes JSON null. Null elements are passed on to the entry handler, which
        /// writes JSON null for each one, so the array length is kept.
        /// </summary>
        private void MetadataBLOBPayloadEntryArraySerializeHandler(Utf8JsonWriter writer, MetadataBLOBPayloadEntry?[]? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

             writer.WriteStartArray();
             for (int i = 0; i < value.Length; i++)
             {
                 MetadataBLOBPayloadEntrySerializeHandler(writer, value[i]);
             }
             writer.WriteEndArray();
        }

        public JsonTypeInfo<MetadataStatement> MetadataStatement => _MetadataStatement ?? (_MetadataStatement = (JsonTypeInfo<MetadataStatement>)Options.GetTypeInfo(typeof(MetadataStatement)));

        /// <summary>
        /// Metadata for MetadataStatement, which is created through its parameterless constructor.
        /// The property list is built only when the serializer first asks for it, using the same
        /// options instance.
        /// </summary>
        private JsonTypeInfo<MetadataStatement> Create_MetadataStatement(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<MetadataStatement>(options, out JsonTypeInfo<MetadataStatement> jsonTypeInfo))
            {
                var detailsProvider = new JsonObjectInfoValues<MetadataStatement>
                {
                    ObjectCreator = static () => new MetadataStatement(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => MetadataStatementPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(MetadataStatement).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, Type.EmptyTypes)!,
                    SerializeHandler = MetadataStatementSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, detailsProvider);
                // Null means no number handling is set on this type itself, so the setting from
                // the options applies.
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

    }
}
