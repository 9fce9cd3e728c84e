#pragma warning disable CS1591

namespace Fido2NetLib.Serialization
{
    using System;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using System.Text.Json;
    using System.Collections.Immutable;
    using System.ComponentModel.DataAnnotations;

    public partial class FidoModelSerializerContext : JsonSerializerContext
    {
        /// <summary>
        /// Builds the property descriptors for StatusReport's metadata-driven reading and writing.
        /// Each descriptor pairs a PascalCase CLR name with the camelCase JSON key that
        /// StatusReportSerializeHandler writes, and slots 0 to 13 follow the same order as the
        /// writes in that handler.
        /// </summary>
        private static JsonPropertyInfo[] StatusReportPropInit(JsonSerializerOptions options)
        {
            // The size is fixed at 14 and every slot is assigned below. Adding a StatusReport
            // property means raising this count, adding a descriptor and adding a matching write
            // in StatusReportSerializeHandler; otherwise the metadata path and the fast path emit
            // different JSON.
            JsonPropertyInfo[] jsonPropertyInfos = new JsonPropertyInfo[14];

            // Converter is null, so the JSON form of Status comes from whatever converter the
            // options resolve for AuthenticatorStatus.
            var info0 = new JsonPropertyInfoValues<AuthenticatorStatus>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(StatusReport),
                Converter = null,
                Getter = static obj => ((StatusReport)obj).Status,
                Setter = static (obj, value) => ((StatusReport)obj).Status = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Status",
                JsonPropertyName = "status",
                AttributeProviderFactory = static () => typeof(StatusReport).GetProperty("Status", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(AuthenticatorStatus), Type.EmptyTypes, null)
            };
            // The AttributeProviderFactory above finds the property by name string, binding flags
            // and exact type. If Status is renamed or retyped without updating that string and
            // typeof, the lookup no longer matches and attributes on the property are not found.
            jsonPropertyInfos[0] = JsonMetadataServices.CreatePropertyInfo<AuthenticatorStatus>(options, info0);

            // EffectiveDate is carried as a plain string rather than a date type, so no date
            // parsing or format check happens when it is read or written.
            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(StatusReport),
                Converter = null,
                Getter = static obj => ((StatusReport)obj).EffectiveDate,
                Setter = static (obj, value) => ((StatusReport)obj).EffectiveDate = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EffectiveDate",
                JsonPropertyName = "effectiveDate",
                AttributeProviderFactory = static () => typeof(StatusReport).GetProperty("EffectiveDate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null)
            };
            // CreatePropertyInfo binds the descriptor to these options; its generic argument must
            // equal the property type used in the getter and setter lambdas.
            jsonPropertyInfos[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

            // AuthenticatorVersion is a nullable ulong, so a JSON null maps to null rather than 0.
            // The null-forgiving operator in the Setter only quiets nullability analysis and does
            // not reject null.
            var info2 = new JsonPropertyInfoValues<ulong?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(StatusReport),
                Converter = null,
                Getter = static obj => ((StatusReport)obj).AuthenticatorVersion,
                Setter = static (obj, value) => ((StatusReport)obj).AuthenticatorVersion = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AuthenticatorVersion",
                JsonPropertyName = "authenticatorVersion",
                AttributeProviderFactory = static () => typeof(StatusReport).GetProperty("AuthenticatorVersion", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(ulong?), Type.EmptyTypes, null)
            };
            jsonPropertyInfos[2] = JsonMetadataServices.CreatePropertyInfo<ulong?>(options, info2);

            // BatchCertificate and Certificate (next) are plain strings; nothing here decodes or
            // checks their content.
            var info3 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(StatusReport),
                Converter = null,
                Getter = static obj => ((StatusReport)obj).BatchCertificate,
                Setter = static (obj, value) => ((StatusReport)obj).BatchCertificate = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "BatchCertificate",
                JsonPropertyName = "batchCertificate",
                AttributeProviderFactory = static () => typeof(StatusReport).GetProperty("BatchCertificate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null)
            };
            jsonPropertyInfos[3] = JsonMetadataServices.CreatePropertyInfo<string>(options, info3);

            var info4 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(StatusReport),
                Converter = null,
                Getter = static obj => ((StatusReport)obj).Certificate,
                Setter = static (obj, value) => ((StatusReport)obj).Certificate = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Certificate",
                JsonPropertyName = "certificate",
                AttributeProviderFactory = static () => typeof(StatusReport).GetProperty("Certificate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null)
            };
            jsonPropertyInfos[4] = JsonMetadataServices.CreatePropertyInfo<string>(options, info4);

            // Url is also kept as a string, with no URI parsing during serialization.
            var info5 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(StatusReport),
                Converter = null,
                Getter = static obj => ((StatusReport)obj).Url,
                Setter = static (obj, value) => ((StatusReport)obj).Url = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Url",
                JsonPropertyName = "url",
                AttributeProviderFactory = static () => typeof(StatusReport).GetProperty("Url", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null)
            };
            jsonPropertyInfos[5] = JsonMetadataServices.CreatePropertyInfo<string>(options, info5);

            // CertificationDescriptor, CertificateNumber and CertificationPolicyVersion (the next
            // two) follow the same plain-string pattern.
            var info6 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(StatusReport),
                Converter = null,
                Getter = static obj => ((StatusReport)obj).CertificationDescriptor,
                Setter = static (obj, value) => ((StatusReport)obj).CertificationDescriptor = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CertificationDescriptor",
                JsonPropertyName = "certificationDescriptor",
                AttributeProviderFactory = static () => typeof(StatusReport).GetProperty("CertificationDescriptor", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null)
            };
            jsonPropertyInfos[6] = JsonMetadataServices.CreatePropertyInfo<string>(options, info6);

            var info7 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(StatusReport),
                Converter = null,
                Getter = static obj => ((StatusReport)obj).CertificateNumber,
                Setter = static (obj, value) => ((StatusReport)obj).CertificateNumber = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CertificateNumber",
                JsonPropertyName = "certificateNumber",
                AttributeProviderFactory = static () => typeof(StatusReport).GetProperty("CertificateNumber", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null)
            };
            jsonPropertyInfos[7] = JsonMetadataServices.CreatePropertyInfo<string>(options, info7);

            var info8 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(StatusReport),
                Converter = null,
                Getter = static obj => ((StatusReport)obj).CertificationPolicyVersion,
                Setter = static (obj, value) => ((StatusReport)obj).CertificationPolicyVersion = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CertificationPolicyVersion",
                JsonPropertyName = "certificationPolicyVersion",
                AttributeProviderFactory = static () => typeof(StatusReport).GetProperty("CertificationPolicyVersion", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null)
            };
            jsonPropertyInfos[8] = JsonMetadataServices.CreatePropertyInfo<string>(options, info8);

            // CertificationProfiles is the only array member. On the fast path it is written by
            // StringArraySerializeHandler rather than through this descriptor.
            var info9 = new JsonPropertyInfoValues<string[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(StatusReport),
                Converter = null,
                Getter = static obj => ((StatusReport)obj).CertificationProfiles,
                Setter = static (obj, value) => ((StatusReport)obj).CertificationProfiles = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CertificationProfiles",
                JsonPropertyName = "certificationProfiles",
                AttributeProviderFactory = static () => typeof(StatusReport).GetProperty("CertificationProfiles", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string[]), Type.EmptyTypes, null)
            };
            jsonPropertyInfos[9] = JsonMetadataServices.CreatePropertyInfo<string[]>(options, info9);

            var info10 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(StatusReport),
                Converter = null,
                Getter = static obj => ((StatusReport)obj).CertificationRequirementsVersion,
                Setter = static (obj, value) => ((StatusReport)obj).CertificationRequirementsVersion = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CertificationRequirementsVersion",
                JsonPropertyName = "certificationRequirementsVersion",
                AttributeProviderFactory = static () => typeof(StatusReport).GetProperty("CertificationRequirementsVersion", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null)
            };
            jsonPropertyInfos[10] = JsonMetadataServices.CreatePropertyInfo<string>(options, info10);

            // SunsetDate, like EffectiveDate, is a string with no date handling.
            var info11 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(StatusReport),
                Converter = null,
                Getter = static obj => ((StatusReport)obj).SunsetDate,
                Setter = static (obj, value) => ((StatusReport)obj).SunsetDate = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SunsetDate",
                JsonPropertyName = "sunsetDate",
                AttributeProviderFactory = static () => typeof(StatusReport).GetProperty("SunsetDate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null)
            };
            jsonPropertyInfos[11] = JsonMetadataServices.CreatePropertyInfo<string>(options, info11);

            // FipsRevision and FipsPhysicalSecurityLevel (next) use the same nullable ulong
            // handling as AuthenticatorVersion.
            var info12 = new JsonPropertyInfoValues<ulong?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(StatusReport),
                Converter = null,
                Getter = static obj => ((StatusReport)obj).FipsRevision,
                Setter = static (obj, value) => ((StatusReport)obj).FipsRevision = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "FipsRevision",
                JsonPropertyName = "fipsRevision",
                AttributeProviderFactory = static () => typeof(StatusReport).GetProperty("FipsRevision", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(ulong?), Type.EmptyTypes, null)
            };
            jsonPropertyInfos[12] = JsonMetadataServices.CreatePropertyInfo<ulong?>(options, info12);

            var info13 = new JsonPropertyInfoValues<ulong?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(StatusReport),
                Converter = null,
                Getter = static obj => ((StatusReport)obj).FipsPhysicalSecurityLevel,
                Setter = static (obj, value) => ((StatusReport)obj).FipsPhysicalSecurityLevel = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "FipsPhysicalSecurityLevel",
                JsonPropertyName = "fipsPhysicalSecurityLevel",
                AttributeProviderFactory = static () => typeof(StatusReport).GetProperty("FipsPhysicalSecurityLevel", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(ulong?), Type.EmptyTypes, null)
            };
            jsonPropertyInfos[13] = JsonMetadataServices.CreatePropertyInfo<ulong?>(options, info13);

            // Create_StatusReport calls this through its PropertyMetadataInitializer lambda, which
            // ignores its own argument and passes in the options it captured.
            return jsonPropertyInfos;
        }

        /// <summary>
        /// Fast-path writer that emits a StatusReport as one JSON object without consulting the
        /// descriptors above, so its key order and names must be kept in line with
        /// StatusReportPropInit by hand. All 14 keys are written on every call, with no check for
        /// null members. For example, a report with only Status set still produces entries for
        /// effectiveDate, url and the rest.
        /// </summary>
        private void StatusReportSerializeHandler(Utf8JsonWriter writer, StatusReport? value)
        {
            // A null report becomes the JSON literal null rather than an object.
            // StatusReportArraySerializeHandler relies on this to pass null elements straight
            // through.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // Members that are not strings are written as a property name followed by a nested
            // Serialize call with that member's type info, so the value format is left to their
            // converters.
            writer.WritePropertyName(PropName_status);
            // AuthenticatorStatus here is a JsonTypeInfo member of this context that shares the
            // enum type's name.
            JsonSerializer.Serialize(writer, value.Status, AuthenticatorStatus);
            // String members go through WriteString, which writes the key and the value together
            // in one call.
            writer.WriteString(PropName_effectiveDate, value.EffectiveDate);
            writer.WritePropertyName(PropName_authenticatorVersion);
            // NullableUInt64 writes a number when the value is present and null when it is not.
            JsonSerializer.Serialize(writer, value.AuthenticatorVersion, NullableUInt64);
            writer.WriteString(PropName_batchCertificate, value.BatchCertificate);
            writer.WriteString(PropName_certificate, value.Certificate);
            writer.WriteString(PropName_url, value.Url);
            writer.WriteString(PropName_certificationDescriptor, value.CertificationDescriptor);
            writer.WriteString(PropName_certificateNumber, value.CertificateNumber);
            writer.WriteString(PropName_certificationPolicyVersion, value.CertificationPolicyVersion);
            writer.WritePropertyName(PropName_certificationProfiles);
            // The key is already written, so the string-array handler only has to write the value.
            StringArraySerializeHandler(writer, value.CertificationProfiles);
            writer.WriteString(PropName_certificationRequirementsVersion, value.CertificationRequirementsVersion);
            writer.WriteString(PropName_sunsetDate, value.SunsetDate);
            writer.WritePropertyName(PropName_fipsRevision);
            JsonSerializer.Serialize(writer, value.FipsRevision, NullableUInt64);
            writer.WritePropertyName(PropName_fipsPhysicalSecurityLevel);
            JsonSerializer.Serialize(writer, value.FipsPhysicalSecurityLevel, NullableUInt64);

            // The object is closed only after all 14 entries, so an exception partway through
            // leaves the writer inside an open object.
            writer.WriteEndObject();
        }

        /// <summary>
        /// The first read resolves the array metadata through Options.GetTypeInfo, and later reads
        /// return _StatusReportArray. The cast assumes the resolver returns the generic
        /// JsonTypeInfo for exactly StatusReport[].
        /// </summary>
        public JsonTypeInfo<StatusReport[]> StatusReportArray
        {
            get => _StatusReportArray ??= (JsonTypeInfo<StatusReport[]>)Options.GetTypeInfo(typeof(StatusReport[]));
        }

        /// <summary>
        /// If the options supply a runtime custom converter for StatusReport[], that type info is
        /// used as it is. Otherwise an array info is built around
        /// StatusReportArraySerializeHandler.
        /// </summary>
        private JsonTypeInfo<StatusReport[]> Create_StatusReportArray(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<StatusReport[]>(options, out JsonTypeInfo<StatusReport[]> jsonTypeInfo))
            {
                var info = new JsonCollectionInfoValues<StatusReport[]>
                {
                    ObjectCreator = null,
                    SerializeHandler = StatusReportArraySerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateArrayInfo(options, info);
                // NumberHandling is left unset, so the options' number handling applies to the
                // array.
                jsonTypeInfo.NumberHandling = null;
            }
            // OriginatingResolver is set on both branches, so the metadata records this context as
            // its source even when a custom converter supplied it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes each element in index order with StatusReportSerializeHandler. A null array gives
        /// null, an empty array gives [], and a null element gives null, so an array of a report r
        /// followed by null is written as [{...}, null].
        /// </summary>
        private void StatusReportArraySerializeHandler(Utf8JsonWriter writer, StatusReport[]? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Length; i++)
            {
                StatusReportSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Uses the same lazy caching as StatusReportArray, backed by _UafVersion.
        /// </summary>
        public JsonTypeInfo<UafVersion> UafVersion
        {
            get => _UafVersion ??= (JsonTypeInfo<UafVersion>)Options.GetTypeInfo(typeof(UafVersion));
        }

        /// <summary>
        /// UafVersion's properties have no setters, so reading JSON must go through its (ushort,
        /// ushort) constructor. The creator lambda receives the constructor arguments at the
        /// positions declared in UafVersionCtorParamInit.
        /// </summary>
        private JsonTypeInfo<UafVersion> Create_UafVersion(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<UafVersion>(options, out JsonTypeInfo<UafVersion> jsonTypeInfo))
            {
                // The creator casts args[0] to major and args[1] to minor. If the parameter
                // positions were swapped without changing this lambda, {"major":1,"minor":2} would
                // build an object with Major 2 and Minor 1. The constructor attribute lookup also
                // depends on the exact (ushort, ushort) signature.
                var objectInfo = new JsonObjectInfoValues<UafVersion>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = args => new UafVersion((ushort)args[0], (ushort)args[1]),
                    PropertyMetadataInitializer = _ => UafVersionPropInit(options),
                    ConstructorParameterMetadataInitializer = UafVersionCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(UafVersion).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, [typeof(ushort), typeof(ushort)], null),
                    SerializeHandler = UafVersionSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }
            // As with the array metadata, OriginatingResolver is set whichever branch produced the
            // type info.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Cached in _StatusReport after the first resolution through the options.
        /// </summary>
        public JsonTypeInfo<StatusReport> StatusReport
        {
            get => _StatusReport ??= (JsonTypeInfo<StatusReport>)Options.GetTypeInfo(typeof(StatusReport));
        }

        /// <summary>
        /// StatusReport is created with its parameterless constructor and then filled through the
        /// setters described in StatusReportPropInit; constructor parameters play no part.
        /// </summary>
        private JsonTypeInfo<StatusReport> Create_StatusReport(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<StatusReport>(options, out JsonTypeInfo<StatusReport> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<StatusReport>
                {
                    ObjectCreator = () => new StatusReport(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => StatusReportPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(StatusReport).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, binder: null, Type.EmptyTypes, modifiers: null),
                    SerializeHandler = StatusReportSerializeHandler,
                };

                // The fast-path SerializeHandler and the property metadata are registered
                // together, so both describe the same 14 keys.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<StatusReport>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes UafVersion's two ushort properties. Setter is null on both, so these entries
        /// only read values; when reading JSON, the constructor parameters named major and minor
        /// receive the values instead.
        /// </summary>
        private static JsonPropertyInfo[] UafVersionPropInit(JsonSerializerOptions options)
        {
            // Two slots, one each for Major and Minor; a new UafVersion member would also need a
            // constructor parameter entry and a write in UafVersionSerializeHandler.
            var properties = new JsonPropertyInfo[2];

            var info0 = new JsonPropertyInfoValues<ushort>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(UafVersion),
                Converter = null,
                Getter = static obj => ((UafVersion)obj).Major,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Major",
                JsonPropertyName = "major",
                AttributeProviderFactory = static () => typeof(UafVersion).GetProperty("Major", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(ushort), Type.EmptyTypes, null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<ushort>(options, info0);

            var info1 = new JsonPropertyInfoValues<ushort>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(UafVersion),
                Converter = null,
                Getter = static obj => ((UafVersion)obj).Minor,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Minor",
                JsonPropertyName = "minor",
                AttributeProviderFactory = static () => typeof(UafVersion).GetProperty("Minor", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(ushort), Type.EmptyTypes, null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<ushort>(options, info1);

            return properties;
        }

        /// <summary>
        /// Writes UafVersion as an object with major then minor, so Major 1 and Minor 2 give
        /// {"major":1,"minor":2}. A null value gives the JSON literal null.
        /// </summary>
        private void UafVersionSerializeHandler(Utf8JsonWriter writer, UafVersion? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // Both values are written as plain JSON numbers in the range 0 to 65535, matching the
            // ushort casts in the creator lambda.
            writer.WriteNumber(PropName_major, value.Major);
            writer.WriteNumber(PropName_minor, value.Minor);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Constructor parameter metadata for UafVersion. Position 0 and 1 must match the args
        /// indices in the creator lambda in Create_UafVersion, and the names must match the Major
        /// and Minor properties so the JSON keys bind to the right arguments.
        /// </summary>
        private static JsonParameterInfoValues[] UafVersionCtorParamInit() => new JsonParameterInfoValues[]
        {
            new()
            {
                // This name equals the JSON key major written by UafVersionSerializeHandler, so
                // the output of that handler can be read back into the same constructor argument.
                Name = "major",
                ParameterType = typeof(ushort),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },

            new()
            {
                Name = "minor",
                ParameterType = typeof(ushort),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
        };
    }
}
