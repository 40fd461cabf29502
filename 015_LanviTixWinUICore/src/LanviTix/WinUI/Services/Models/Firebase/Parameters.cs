/*
 * Models a Firebase Remote Config template with six fixed keys. Each key holds a Parameter with a
 * description, a value type and a default whose inner value is decoded by
 * DefaultValueValueJsonConverter. Version holds a number and an update time. Keys missing from the
 * JSON leave their properties null, and null members are omitted on write.
 */
using LanviTix.WinUI.Core.Models.Settings;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Models.Firebase;

public class Parameters<TRemoteConfig>
    where TRemoteConfig : RemoteConfig
{
    [JsonProperty("Win", NullValueHandling = NullValueHandling.Ignore)]
    public Parameter<TRemoteConfig> Win
    {
        get;
        set;
    }

    [JsonProperty("WinTest", NullValueHandling = NullValueHandling.Ignore)]
    public Parameter<TRemoteConfig> WinTest
    {
        get;
        set;
    }

    [JsonProperty("WinInHouse", NullValueHandling = NullValueHandling.Ignore)]
    public Parameter<TRemoteConfig> WinInHouse
    {
        get;
        set;
    }

    [JsonProperty("WinInHouseTest", NullValueHandling = NullValueHandling.Ignore)]
    public Parameter<TRemoteConfig> WinInHouseTest
    {
        get;
        set;
    }

    [JsonProperty("WinEnt", NullValueHandling = NullValueHandling.Ignore)]
    public Parameter<TRemoteConfig> WinEnt
    {
        get;
        set;
    }

    [JsonProperty("WinEntTest", NullValueHandling = NullValueHandling.Ignore)]
    public Parameter<TRemoteConfig> WinEntTest
    {
        get;
        set;
    }
}

public class Parameter<T>
{
    /// <summary>
    /// Order writes description, then valueType, then defaultValue, regardless of declaration
    /// order.
    /// </summary>
    [JsonProperty("defaultValue", NullValueHandling = NullValueHandling.Ignore, Order = 2)]
    public DefaultValue<T> DefaultValue
    {
        get;
        set;
    }

    [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore, Order = 0)]
    public string Description
    {
        get;
        set;
    }

    [JsonProperty("valueType", NullValueHandling = NullValueHandling.Ignore, Order = 1)]
    public string ValueType
    {
        get;
        set;
    }
}

public class DefaultValue<T>
{
    /// <summary>
    /// The converter reads int, string and bool directly from the token and deserializes an object
    /// token straight into T. Otherwise it reads a string and parses that string's contents as JSON
    /// into T, so a T such as a list can arrive wrapped in a JSON string.
    /// </summary>
    [JsonProperty("value", NullValueHandling = NullValueHandling.Ignore)]
    [Newtonsoft.Json.JsonConverter(typeof(Classes.DefaultValueValueJsonConverter))]
    public T Value
    {
        get;
        set;
    }
}

public class Version
{
    [JsonProperty("VersionNumber", NullValueHandling = NullValueHandling.Ignore)]
    public int VersionNumber
    {
        get;
        set;
    }

    [JsonProperty("updateTime", NullValueHandling = NullValueHandling.Ignore)]
    public string UpdateTime
    {
        get;
        set;
    }
}
