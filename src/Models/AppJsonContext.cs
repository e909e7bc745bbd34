/*
 * Supplies the System.Text.Json metadata used to write and read saved nodes, subscriptions and the
 * system proxy snapshot. Serialize handlers write an object straight to a Utf8JsonWriter, using
 * shared property-name constants and a fixed field order. The Create_ methods build a JsonTypeInfo
 * from three parts: a parameterless object creator, a property initializer that gives each
 * member's getter, setter and nullability for reading, and the matching serialize handler. A
 * custom converter registered in the options at runtime always wins, and the metadata here is only
 * built when none is found. Every JsonTypeInfo returned is tagged with this context as its
 * originating resolver.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Collections.Generic;
using AnywhereWinUI.Services;
using AnywhereWinUI.ViewModels;

namespace AnywhereWinUI.Models;

public partial class AppJsonContext : JsonSerializerContext
{
    /// <summary>
    /// Writes every node field into one JSON object, in the order listed, and writes JSON null for
    /// a null node. Strings go through WriteString, so a null string field becomes a JSON null
    /// rather than being skipped. The counters and versions go through WriteNumber and the flags
    /// through WriteBoolean, so they come out as JSON numbers and true/false, not quoted text.
    /// </summary>
    private void PersistedNodeSerializeHandler(Utf8JsonWriter writer, PersistedNode? value)
    {
        // Without this check, the member reads below would throw on a null node instead of
        // producing a null value.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        // Every property written after this goes inside the object, which must be closed by the
        // WriteEndObject at the end.
        writer.WriteStartObject();
        writer.WriteString(PropName_Id, value.Id);
        writer.WriteString(PropName_Name, value.Name);
        writer.WriteString(PropName_Protocol, value.Protocol);
        writer.WriteString(PropName_Host, value.Host);
        writer.WriteString(PropName_SubscriptionId, value.SubscriptionId);
        writer.WriteString(PropName_Uuid, value.Uuid);
        writer.WriteString(PropName_Password, value.Password);
        writer.WriteString(PropName_Username, value.Username);
        writer.WriteString(PropName_Encryption, value.Encryption);
        writer.WriteString(PropName_VlessEncryption, value.VlessEncryption);
        writer.WriteString(PropName_Network, value.Network);
        writer.WriteString(PropName_Path, value.Path);
        writer.WriteString(PropName_WsHost, value.WsHost);
        writer.WriteString(PropName_HeaderType, value.HeaderType);
        writer.WriteString(PropName_Alpn, value.Alpn);
        // AlterId is numeric, so it is written as a bare number, for example 0 rather than "0".
        writer.WriteNumber(PropName_AlterId, value.AlterId);
        writer.WriteString(PropName_Security, value.Security);
        writer.WriteString(PropName_Sni, value.Sni);
        writer.WriteString(PropName_Fingerprint, value.Fingerprint);
        writer.WriteString(PropName_PublicKey, value.PublicKey);
        writer.WriteString(PropName_ShortId, value.ShortId);
        writer.WriteString(PropName_SpiderX, value.SpiderX);
        writer.WriteString(PropName_Flow, value.Flow);
        writer.WriteString(PropName_Spec, value.Spec);
        // A flag written as a JSON boolean, so readers must expect true or false here and not a
        // string.
        writer.WriteBoolean(PropName_AllowInsecure, value.AllowInsecure);
        writer.WriteString(PropName_ObfsType, value.ObfsType);
        writer.WriteString(PropName_ObfsPassword, value.ObfsPassword);
        writer.WriteBoolean(PropName_IsShadowTls, value.IsShadowTls);
        // ShadowTlsVersion is written as a number even when IsShadowTls is false, because every
        // field is always emitted.
        writer.WriteNumber(PropName_ShadowTlsVersion, value.ShadowTlsVersion);
        writer.WriteString(PropName_ShadowTlsPassword, value.ShadowTlsPassword);
        writer.WriteString(PropName_WgPrivateKey, value.WgPrivateKey);
        writer.WriteString(PropName_WgLocalAddress, value.WgLocalAddress);
        writer.WriteString(PropName_WgPreSharedKey, value.WgPreSharedKey);
        // The WireGuard MTU and the Snell version both appear as plain numbers in the output.
        writer.WriteNumber(PropName_WgMtu, value.WgMtu);
        writer.WriteNumber(PropName_SnellVersion, value.SnellVersion);
        writer.WriteString(PropName_SnellMode, value.SnellMode);
        writer.WriteString(PropName_ProxyChainId, value.ProxyChainId);
        writer.WriteString(PropName_CustomConfigFile, value.CustomConfigFile);
        writer.WriteBoolean(PropName_CustomBridgeGui, value.CustomBridgeGui);
        writer.WriteBoolean(PropName_CustomHasTun, value.CustomHasTun);
        writer.WriteBoolean(PropName_IsFavorite, value.IsFavorite);
        // Closes the object opened above; leaving it out would leave the writer with an open
        // object and invalid JSON.
        writer.WriteEndObject();
    }

    /// <summary>
    /// Returns the subscription metadata, first trying a converter registered at runtime for
    /// PersistedSubscription. Failing that, it builds object metadata whose property list is
    /// produced lazily by PersistedSubscriptionPropInit, and whose writing goes through
    /// PersistedSubscriptionSerializeHandler.
    /// </summary>
    private JsonTypeInfo<PersistedSubscription> Create_PersistedSubscription(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<PersistedSubscription>(options, out JsonTypeInfo<PersistedSubscription> jsonTypeInfo))
        {
            JsonObjectInfoValues<PersistedSubscription> objectInfo = new JsonObjectInfoValues<PersistedSubscription>
            {
                ObjectCreator = () => new PersistedSubscription(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => PersistedSubscriptionPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = () => typeof(PersistedSubscription).GetConstructor(InstanceMemberBindingFlags, null, Array.Empty<Type>(), null),
                SerializeHandler = PersistedSubscriptionSerializeHandler
            };
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            // A null setting means the type sets no number-handling rule of its own, so the
            // setting from the options applies.
            jsonTypeInfo.NumberHandling = null;
        }
        // Set on both paths, including when a runtime converter supplied the info, so the result
        // is always linked to this context.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Describes seven members in declaration order. The first five have getters and setters and
    /// are read and written. ExcludedNodeCount and HasExcludedNodes are marked always-ignored and
    /// have no accessors, so JSON never writes or fills them.
    /// </summary>
    private static JsonPropertyInfo[] PersistedSubscriptionPropInit(JsonSerializerOptions options)
    {
        JsonPropertyInfo[] props = new JsonPropertyInfo[7];
        // Each string member is described the same way: a static cast-and-get lambda, a setter
        // that assigns the read value, and a reflection lookup that finds the property's
        // attributes by name and type.
        var info0 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(PersistedSubscription),
            Converter = null,
            Getter = static obj => ((PersistedSubscription)obj).Id,
            Setter = static (obj, value) => ((PersistedSubscription)obj).Id = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Id",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(PersistedSubscription).GetProperty("Id", InstanceMemberBindingFlags, null, typeof(string), Type.EmptyTypes, null)
        };
        props[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
        // Declaring the getter and setter non-nullable makes a null Id fail during writing or
        // reading when the options respect nullable annotations; otherwise these flags change
        // nothing.
        props[0].IsGetNullable = false;
        props[0].IsSetNullable = false;
        var info1 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(PersistedSubscription),
            Converter = null,
            Getter = static obj => ((PersistedSubscription)obj).Name,
            Setter = static (obj, value) => ((PersistedSubscription)obj).Name = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Name",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(PersistedSubscription).GetProperty("Name", InstanceMemberBindingFlags, null, typeof(string), Type.EmptyTypes, null)
        };
        props[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
        props[1].IsGetNullable = false;
        props[1].IsSetNullable = false;
        var info2 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(PersistedSubscription),
            Converter = null,
            Getter = static obj => ((PersistedSubscription)obj).Url,
            Setter = static (obj, value) => ((PersistedSubscription)obj).Url = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Url",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(PersistedSubscription).GetProperty("Url", InstanceMemberBindingFlags, null, typeof(string), Type.EmptyTypes, null)
        };
        props[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
        props[2].IsGetNullable = false;
        props[2].IsSetNullable = false;
        var info3 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(PersistedSubscription),
            Converter = null,
            Getter = static obj => ((PersistedSubscription)obj).LastUpdated,
            Setter = static (obj, value) => ((PersistedSubscription)obj).LastUpdated = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "LastUpdated",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(PersistedSubscription).GetProperty("LastUpdated", InstanceMemberBindingFlags, null, typeof(string), Type.EmptyTypes, null)
        };
        props[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);
        props[3].IsGetNullable = false;
        props[3].IsSetNullable = false;
        // The setter replaces the whole ExcludedNodeNames list with the one read from JSON rather
        // than adding items to the existing list.
        var info4 = new JsonPropertyInfoValues<List<string>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(PersistedSubscription),
            Converter = null,
            Getter = static obj => ((PersistedSubscription)obj).ExcludedNodeNames,
            Setter = static (obj, value) => ((PersistedSubscription)obj).ExcludedNodeNames = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ExcludedNodeNames",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(PersistedSubscription).GetProperty("ExcludedNodeNames", InstanceMemberBindingFlags, null, typeof(List<string>), Type.EmptyTypes, null)
        };
        props[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);
        props[4].IsGetNullable = false;
        props[4].IsSetNullable = false;
        // An ignored member needs only its name and type here. A JSON property named
        // ExcludedNodeCount is skipped on reading, so the value is always computed on the object
        // itself.
        var info5 = new JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(PersistedSubscription),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ExcludedNodeCount",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(PersistedSubscription).GetProperty("ExcludedNodeCount", InstanceMemberBindingFlags, null, typeof(int), Type.EmptyTypes, null)
        };
        // No nullability flags are set for the ignored members because they are never read or
        // written.
        props[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);
        // HasExcludedNodes is handled like ExcludedNodeCount: it is ignored in both directions and
        // has no accessors.
        var info6 = new JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(PersistedSubscription),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "HasExcludedNodes",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(PersistedSubscription).GetProperty("HasExcludedNodes", InstanceMemberBindingFlags, null, typeof(bool), Type.EmptyTypes, null)
        };
        props[6] = JsonMetadataServices.CreatePropertyInfo(options, info6);
        return props;
    }

    /// <summary>
    /// Writes the same five members that PersistedSubscriptionPropInit makes readable, and leaves
    /// out the two ignored ones. Keeping the two methods in step means what is written can be read
    /// back.
    /// </summary>
    private void PersistedSubscriptionSerializeHandler(Utf8JsonWriter writer, PersistedSubscription? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        writer.WriteString(PropName_Id, value.Id);
        writer.WriteString(PropName_Name, value.Name);
        writer.WriteString(PropName_Url, value.Url);
        writer.WriteString(PropName_LastUpdated, value.LastUpdated);
        // The property name is written here, and ListStringSerializeHandler must then write
        // exactly one value, either an array or null, or the object will be malformed.
        writer.WritePropertyName(PropName_ExcludedNodeNames);
        ListStringSerializeHandler(writer, value.ExcludedNodeNames);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Caches the snapshot metadata on first access. Options.GetTypeInfo resolves the type through
    /// this context, which reaches Create_ProxySnapshot, and the result is cast to the typed form
    /// before it is stored.
    /// </summary>
    public JsonTypeInfo<SystemProxyManager.ProxySnapshot> ProxySnapshot => _ProxySnapshot ?? (_ProxySnapshot = (JsonTypeInfo<SystemProxyManager.ProxySnapshot>)Options.GetTypeInfo(typeof(SystemProxyManager.ProxySnapshot)));

    /// <summary>
    /// Follows the same steps as Create_PersistedSubscription: a runtime converter is used if
    /// present; otherwise the metadata pairs a parameterless creator with ProxySnapshotPropInit for
    /// reading and ProxySnapshotSerializeHandler for writing.
    /// </summary>
    private JsonTypeInfo<SystemProxyManager.ProxySnapshot> Create_ProxySnapshot(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<SystemProxyManager.ProxySnapshot>(options, out JsonTypeInfo<SystemProxyManager.ProxySnapshot> jsonTypeInfo))
        {
            JsonObjectInfoValues<SystemProxyManager.ProxySnapshot> objectInfo = new JsonObjectInfoValues<SystemProxyManager.ProxySnapshot>
            {
                ObjectCreator = () => new SystemProxyManager.ProxySnapshot(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => ProxySnapshotPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = () => typeof(SystemProxyManager.ProxySnapshot).GetConstructor(InstanceMemberBindingFlags, null, Array.Empty<Type>(), null),
                SerializeHandler = ProxySnapshotSerializeHandler
            };
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            // Leaves number handling to the options, as for subscriptions.
            jsonTypeInfo.NumberHandling = null;
        }
        // Tags the info with this context whichever path produced it.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
