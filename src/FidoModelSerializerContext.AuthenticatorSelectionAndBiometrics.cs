/*
 * Supplies System.Text.Json metadata for AuthenticatorSelection, AuthenticatorStatus,
 * BiometricAccuracyDescriptor and BiometricStatusReport, so they can be read and written without
 * runtime reflection over their members. Each public property hands out a cached JsonTypeInfo,
 * filled on first use from Options.GetTypeInfo. Each Create_ method builds the metadata for one
 * type unless a converter registered on the options at run time takes over. Object types get a
 * property table, built lazily, and a direct write handler that emits keys from the shared
 * PropName_ fields; the enum type instead gets a string enum converter.
 */
#pragma warning disable CS0162 // Unreachable code
#pragma warning disable CS0219 // Variable assigned but never used
#pragma warning disable IDE0060 // Unused parameters

namespace Fido2NetLib.Serialization
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Immutable;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using Fido2NetLib;
    using Fido2NetLib.Objects;

    public partial class FidoModelSerializerContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Cached metadata for AuthenticatorSelection; a null backing field means it has not been
        /// fetched yet, so the first read asks the options and stores the result for later reads.
        /// The cast assumes the options return metadata typed for exactly AuthenticatorSelection.
        /// </summary>
        public JsonTypeInfo<AuthenticatorSelection> AuthenticatorSelection
        {
            get => _AuthenticatorSelection ?? (_AuthenticatorSelection = (JsonTypeInfo<AuthenticatorSelection>)Options.GetTypeInfo(typeof(AuthenticatorSelection)));
        }

        /// <summary>
        /// Builds AuthenticatorSelection metadata for the given options, either from a converter
        /// registered on those options or from the object description below, and always tags the
        /// result with this context as its origin.
        /// </summary>
        private JsonTypeInfo<AuthenticatorSelection> Create_AuthenticatorSelection(JsonSerializerOptions options)
        {
            // When the options carry a custom converter for AuthenticatorSelection, that
            // converter's metadata is used as is and none of the property table or write handler
            // below applies.
            if (!TryGetTypeInfoForRuntimeCustomConverter<AuthenticatorSelection>(options, out JsonTypeInfo<AuthenticatorSelection> jsonTypeInfo))
            {
                // Reading creates an empty instance through the parameterless constructor and then
                // assigns each JSON property through the setters in the property table, since no
                // parameterized constructor is described.
                var objectInfo = new JsonObjectInfoValues<AuthenticatorSelection>
                {
                    ObjectCreator = static () => new global::Fido2NetLib.Objects.AuthenticatorSelection(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AuthenticatorSelectionPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Fido2NetLib.Objects.AuthenticatorSelection).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = AuthenticatorSelectionSerializeHandler
                };

                // Combines the creator, lazy property table and write handler into one object
                // metadata bound to these options.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<AuthenticatorSelection>(options, objectInfo);

                // A null NumberHandling leaves number handling for this type to whatever the
                // options specify.
                jsonTypeInfo.NumberHandling = null;
            }
            // Set on both paths, so metadata from a runtime converter is also marked as coming
            // from this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Returns the four property descriptions in the order authenticatorAttachment,
        /// residentKey, requireResidentKey, userVerification; the array length must equal the
        /// number of slots filled or the remaining entries stay null.
        /// </summary>
        private static JsonPropertyInfo[] AuthenticatorSelectionPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[4];
            
            // The attachment is nullable; WhenWritingNull makes the metadata path omit the key
            // when it is null, the same choice the write handler makes by hand.
            var info0 = new JsonPropertyInfoValues<global::Fido2NetLib.Objects.AuthenticatorAttachment?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Fido2NetLib.Objects.AuthenticatorSelection),
                Converter = null,
                Getter = static obj => ((global::Fido2NetLib.Objects.AuthenticatorSelection)obj).AuthenticatorAttachment,
                Setter = static (obj, value) => ((global::Fido2NetLib.Objects.AuthenticatorSelection)obj).AuthenticatorAttachment = value,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AuthenticatorAttachment",
                JsonPropertyName = "authenticatorAttachment",
                AttributeProviderFactory = static () => typeof(global::Fido2NetLib.Objects.AuthenticatorSelection).GetProperty("AuthenticatorAttachment", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Fido2NetLib.Objects.AuthenticatorAttachment?), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo<global::Fido2NetLib.Objects.AuthenticatorAttachment?>(options, info0);
            
            // ResidentKey has no ignore condition, so this key is always present in output.
            var info1 = new JsonPropertyInfoValues<global::Fido2NetLib.Objects.ResidentKeyRequirement>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Fido2NetLib.Objects.AuthenticatorSelection),
                Converter = null,
                Getter = static obj => ((global::Fido2NetLib.Objects.AuthenticatorSelection)obj).ResidentKey,
                Setter = static (obj, value) => ((global::Fido2NetLib.Objects.AuthenticatorSelection)obj).ResidentKey = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ResidentKey",
                JsonPropertyName = "residentKey",
                AttributeProviderFactory = static () => typeof(global::Fido2NetLib.Objects.AuthenticatorSelection).GetProperty("ResidentKey", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Fido2NetLib.Objects.ResidentKeyRequirement), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo<global::Fido2NetLib.Objects.ResidentKeyRequirement>(options, info1);
            
            // RequireResidentKey is written as a JSON true or false and read back the same way.
            var info2 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Fido2NetLib.Objects.AuthenticatorSelection),
                Converter = null,
                Getter = static obj => ((global::Fido2NetLib.Objects.AuthenticatorSelection)obj).RequireResidentKey,
                Setter = static (obj, value) => ((global::Fido2NetLib.Objects.AuthenticatorSelection)obj).RequireResidentKey = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RequireResidentKey",
                JsonPropertyName = "requireResidentKey",
                AttributeProviderFactory = static () => typeof(global::Fido2NetLib.Objects.AuthenticatorSelection).GetProperty("RequireResidentKey", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info2);
            
            // UserVerification, like ResidentKey, is always written.
            var info3 = new JsonPropertyInfoValues<global::Fido2NetLib.Objects.UserVerificationRequirement>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Fido2NetLib.Objects.AuthenticatorSelection),
                Converter = null,
                Getter = static obj => ((global::Fido2NetLib.Objects.AuthenticatorSelection)obj).UserVerification,
                Setter = static (obj, value) => ((global::Fido2NetLib.Objects.AuthenticatorSelection)obj).UserVerification = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "UserVerification",
                JsonPropertyName = "userVerification",
                AttributeProviderFactory = static () => typeof(global::Fido2NetLib.Objects.AuthenticatorSelection).GetProperty("UserVerification", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Fido2NetLib.Objects.UserVerificationRequirement), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo<global::Fido2NetLib.Objects.UserVerificationRequirement>(options, info3);
            
            return properties;
        }
        /// <summary>
        /// Serialization handler for <see cref="global::Fido2NetLib.Objects.AuthenticatorSelection"/> that bypasses <see cref="JsonTypeInfo{T}"/> for performance.
        /// </summary>
        /// <param name="writer">The <see cref="global::System.Text.Json.Utf8JsonWriter"/> to write to.</param>
        /// <param name="value">The value of <see cref="global::Fido2NetLib.Objects.AuthenticatorSelection"/> to write.</param>
        private void AuthenticatorSelectionSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Fido2NetLib.Objects.AuthenticatorSelection value)
        {
            // A null instance is written as the JSON literal null rather than an empty object.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Everything between here and the matching end call forms one JSON object; the key
            // order below is the order readers will see.
            writer.WriteStartObject();

            {
                // The getter runs once and its value is reused for the null test and the write.
                // For example, when the attachment is null the key is left out entirely and the
                // object has three keys; when it holds a value, the object has four.
                var __value_AuthenticatorAttachment = value.AuthenticatorAttachment;
                if (__value_AuthenticatorAttachment != null)
                {
                    writer.WritePropertyName(PropName_authenticatorAttachment);
                    // Only reached with a non-null value, and it is written through the
                    // NullableAuthenticatorAttachment metadata of this context so the enum's own
                    // converter decides its JSON form.
                    JsonSerializer.Serialize(writer, __value_AuthenticatorAttachment, NullableAuthenticatorAttachment);
                }
            }

            // The name is written first and the value follows through the ResidentKeyRequirement
            // metadata, so that type's converter controls how the value appears.
            writer.WritePropertyName(PropName_residentKey);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ResidentKey, ResidentKeyRequirement);
            // WriteBoolean writes the key and the true or false value in one call.
            writer.WriteBoolean(PropName_requireResidentKey, value.RequireResidentKey);

            // UserVerification follows the same name-then-value pattern as residentKey, using the
            // UserVerificationRequirement metadata.
            writer.WritePropertyName(PropName_userVerification);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.UserVerification, UserVerificationRequirement);

            // Closes the object; a typical output reads authenticatorAttachment, then residentKey,
            // requireResidentKey and userVerification.
            writer.WriteEndObject();
        }
        /// <summary>
        /// Cached metadata for the AuthenticatorStatus enum, filled on first access in the same way
        /// as the other properties here.
        /// </summary>
        public JsonTypeInfo<AuthenticatorStatus> AuthenticatorStatus
        {
            get => _AuthenticatorStatus ?? (_AuthenticatorStatus = (JsonTypeInfo<AuthenticatorStatus>)Options.GetTypeInfo(typeof(AuthenticatorStatus)));
        }

        /// <summary>
        /// Builds AuthenticatorStatus metadata as a single value, not an object with properties,
        /// unless a runtime converter on the options takes over.
        /// </summary>
        private JsonTypeInfo<AuthenticatorStatus> Create_AuthenticatorStatus(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<AuthenticatorStatus>(options, out JsonTypeInfo<AuthenticatorStatus> jsonTypeInfo))
            {
                // A JsonStringEnumConverter makes AuthenticatorStatus values appear as member
                // names instead of their numbers; ExpandConverter adapts it to these options
                // before use.
                global::System.Text.Json.Serialization.JsonConverter converter = ExpandConverter(typeof(AuthenticatorStatus), new global::System.Text.Json.Serialization.JsonStringEnumConverter<AuthenticatorStatus>(), options, true);
                // Value metadata has no property table or write handler; the converter alone reads
                // and writes the enum.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<AuthenticatorStatus>(options, converter);
            }
            // The origin is recorded on both paths, as for the other types.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Cached metadata for BiometricAccuracyDescriptor, filled on first access and reused
        /// afterwards.
        /// </summary>
        public JsonTypeInfo<BiometricAccuracyDescriptor> BiometricAccuracyDescriptor
        {
            get => _BiometricAccuracyDescriptor ?? (_BiometricAccuracyDescriptor = (JsonTypeInfo<BiometricAccuracyDescriptor>)Options.GetTypeInfo(typeof(BiometricAccuracyDescriptor)));
        }

        /// <summary>
        /// Builds BiometricAccuracyDescriptor metadata with the same pattern as
        /// AuthenticatorSelection: a parameterless creator, a lazy property table and a direct
        /// write handler.
        /// </summary>
        private JsonTypeInfo<BiometricAccuracyDescriptor> Create_BiometricAccuracyDescriptor(JsonSerializerOptions options)
        {
            // A converter registered on the options for this type replaces all of the object
            // description below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<BiometricAccuracyDescriptor>(options, out JsonTypeInfo<BiometricAccuracyDescriptor> jsonTypeInfo))
            {
                // Reading creates an empty descriptor and sets the six properties one by one
                // through their setters.
                var objectInfo = new JsonObjectInfoValues<BiometricAccuracyDescriptor>
                {
                    ObjectCreator = static () => new global::Fido2NetLib.Objects.BiometricAccuracyDescriptor(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => BiometricAccuracyDescriptorPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Fido2NetLib.Objects.BiometricAccuracyDescriptor).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = BiometricAccuracyDescriptorSerializeHandler
                };

                // Binds the description to these options as object metadata.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<BiometricAccuracyDescriptor>(options, objectInfo);

                // Null means number handling comes from the options, for example whether numbers
                // may be quoted strings.
                jsonTypeInfo.NumberHandling = null;
            }
            // Marks this context as the source, whichever path built the metadata.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Returns six property descriptions in order: three doubles (selfAttestedFRR,
        /// selfAttestedFAR, iAPARThreshold) and three ushorts (maxTemplates, maxRetries,
        /// blockSlowdown); none has an ignore condition, so all six are always written.
        /// </summary>
        private static JsonPropertyInfo[] BiometricAccuracyDescriptorPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[6];
            
            // A double property; the JSON key keeps the upper-case letters of the property name
            // after the first, so it reads selfAttestedFRR.
            var info0 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Fido2NetLib.Objects.BiometricAccuracyDescriptor),
                Converter = null,
                Getter = static obj => ((global::Fido2NetLib.Objects.BiometricAccuracyDescriptor)obj).SelfAttestedFRR,
                Setter = static (obj, value) => ((global::Fido2NetLib.Objects.BiometricAccuracyDescriptor)obj).SelfAttestedFRR = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SelfAttestedFRR",
                JsonPropertyName = "selfAttestedFRR",
                AttributeProviderFactory = static () => typeof(global::Fido2NetLib.Objects.BiometricAccuracyDescriptor).GetProperty("SelfAttestedFRR", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(double), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo<double>(options, info0);
            
            var info1 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Fido2NetLib.Objects.BiometricAccuracyDescriptor),
                Converter = null,
                Getter = static obj => ((global::Fido2NetLib.Objects.BiometricAccuracyDescriptor)obj).SelfAttestedFAR,
                Setter = static (obj, value) => ((global::Fido2NetLib.Objects.BiometricAccuracyDescriptor)obj).SelfAttestedFAR = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SelfAttestedFAR",
                JsonPropertyName = "selfAttestedFAR",
                AttributeProviderFactory = static () => typeof(global::Fido2NetLib.Objects.BiometricAccuracyDescriptor).GetProperty("SelfAttestedFAR", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(double), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo<double>(options, info1);
            
            // The JSON key is iAPARThreshold, with only the first letter lowered.
            var info2 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Fido2NetLib.Objects.BiometricAccuracyDescriptor),
                Converter = null,
                Getter = static obj => ((global::Fido2NetLib.Objects.BiometricAccuracyDescriptor)obj).IAPARThreshold,
                Setter = static (obj, value) => ((global::Fido2NetLib.Objects.BiometricAccuracyDescriptor)obj).IAPARThreshold = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IAPARThreshold",
                JsonPropertyName = "iAPARThreshold",
                AttributeProviderFactory = static () => typeof(global::Fido2NetLib.Objects.BiometricAccuracyDescriptor).GetProperty("IAPARThreshold", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(double), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo<double>(options, info2);
            
            // A ushort holds 0 to 65535, so reading a larger, negative or fractional number for
            // maxTemplates fails with a JSON error instead of wrapping.
            var info3 = new JsonPropertyInfoValues<ushort>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Fido2NetLib.Objects.BiometricAccuracyDescriptor),
                Converter = null,
                Getter = static obj => ((global::Fido2NetLib.Objects.BiometricAccuracyDescriptor)obj).MaxTemplates,
                Setter = static (obj, value) => ((global::Fido2NetLib.Objects.BiometricAccuracyDescriptor)obj).MaxTemplates = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MaxTemplates",
                JsonPropertyName = "maxTemplates",
                AttributeProviderFactory = static () => typeof(global::Fido2NetLib.Objects.BiometricAccuracyDescriptor).GetProperty("MaxTemplates", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(ushort), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo<ushort>(options, info3);
            
            // maxRetries has the same 0 to 65535 range as maxTemplates.
            var info4 = new JsonPropertyInfoValues<ushort>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Fido2NetLib.Objects.BiometricAccuracyDescriptor),
                Converter = null,
                Getter = static obj => ((global::Fido2NetLib.Objects.BiometricAccuracyDescriptor)obj).MaxRetries,
                Setter = static (obj, value) => ((global::Fido2NetLib.Objects.BiometricAccuracyDescriptor)obj).MaxRetries = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MaxRetries",
                JsonPropertyName = "maxRetries",
                AttributeProviderFactory = static () => typeof(global::Fido2NetLib.Objects.BiometricAccuracyDescriptor).GetProperty("MaxRetries", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(ushort), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            properties[4] = JsonMetadataServices.CreatePropertyInfo<ushort>(options, info4);
            
            // blockSlowdown is the third ushort and the last entry, filling the final slot of the
            // six.
            var info5 = new JsonPropertyInfoValues<ushort>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Fido2NetLib.Objects.BiometricAccuracyDescriptor),
                Converter = null,
                Getter = static obj => ((global::Fido2NetLib.Objects.BiometricAccuracyDescriptor)obj).BlockSlowdown,
                Setter = static (obj, value) => ((global::Fido2NetLib.Objects.BiometricAccuracyDescriptor)obj).BlockSlowdown = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "BlockSlowdown",
                JsonPropertyName = "blockSlowdown",
                AttributeProviderFactory = static () => typeof(global::Fido2NetLib.Objects.BiometricAccuracyDescriptor).GetProperty("BlockSlowdown", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(ushort), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            properties[5] = JsonMetadataServices.CreatePropertyInfo<ushort>(options, info5);
            
            return properties;
        }
        /// <summary>
        /// Serialization handler for <see cref="global::Fido2NetLib.Objects.BiometricAccuracyDescriptor"/> that bypasses <see cref="JsonTypeInfo{T}"/> for performance.
        /// </summary>
        /// <param name="writer">The <see cref="global::System.Text.Json.Utf8JsonWriter"/> to write to.</param>
        /// <param name="value">The value of <see cref="global::Fido2NetLib.Objects.BiometricAccuracyDescriptor"/> to write.</param>
        private void BiometricAccuracyDescriptorSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Fido2NetLib.Objects.BiometricAccuracyDescriptor value)
        {
            // A null descriptor is written as JSON null.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Opens the object; the six keys follow in the same order as the property table.
            writer.WriteStartObject();

            // The double is written as a JSON number; a NaN or infinite value makes the writer
            // throw ArgumentException, because the writer accepts only finite numbers.
            writer.WriteNumber(PropName_selfAttestedFRR, value.SelfAttestedFRR);

            writer.WriteNumber(PropName_selfAttestedFAR, value.SelfAttestedFAR);

            writer.WriteNumber(PropName_iAPARThreshold, value.IAPARThreshold);

            // The ushort is written as a plain integer from 0 to 65535.
            writer.WriteNumber(PropName_maxTemplates, value.MaxTemplates);

            writer.WriteNumber(PropName_maxRetries, value.MaxRetries);

            writer.WriteNumber(PropName_blockSlowdown, value.BlockSlowdown);

            // Closes the object; every descriptor produces exactly these six keys, whatever their
            // values.
            writer.WriteEndObject();
        }
        /// <summary>
        /// Cached metadata for BiometricStatusReport, filled on first access.
        /// </summary>
        public JsonTypeInfo<BiometricStatusReport> BiometricStatusReport
        {
            get => _BiometricStatusReport ?? (_BiometricStatusReport = (JsonTypeInfo<BiometricStatusReport>)Options.GetTypeInfo(typeof(BiometricStatusReport)));
        }

        /// <summary>
        /// Builds BiometricStatusReport metadata; unlike the other object types, instances are
        /// created from a list of constructor arguments rather than by an empty constructor.
        /// </summary>
        private JsonTypeInfo<BiometricStatusReport> Create_BiometricStatusReport(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<BiometricStatusReport>(options, out JsonTypeInfo<BiometricStatusReport> jsonTypeInfo))
            {
                // ObjectCreator is null, so reading collects the values described by
                // BiometricStatusReportCtorParamInit into an argument array first and then builds
                // the instance in one step with CertLevel and Modality set in its initializer.
                var objectInfo = new JsonObjectInfoValues<BiometricStatusReport>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Fido2NetLib.BiometricStatusReport 
                    { 
                        // The args slots follow the order declared by
                        // BiometricStatusReportCtorParamInit: slot 0 is CertLevel and slot 1 is
                        // Modality. Reordering either side without the other assigns values to the
                        // wrong property. Slot 0 must hold exactly a boxed ushort and slot 1 a
                        // string; any other type throws InvalidCastException.
                        CertLevel = (ushort)args[0],
                        Modality = (string)args[1],
                    },
                    PropertyMetadataInitializer = _ => BiometricStatusReportPropInit(options),
                    ConstructorParameterMetadataInitializer = BiometricStatusReportCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Fido2NetLib.BiometricStatusReport).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = BiometricStatusReportSerializeHandler
                };

                // Combines the argument-based creator, parameter descriptions, lazy property table
                // and write handler into one object metadata.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<BiometricStatusReport>(options, objectInfo);

                // As with the other objects, null defers number handling to the options.
                jsonTypeInfo.NumberHandling = null;
            }
            // Tags the metadata with this context on both paths before it is returned.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
