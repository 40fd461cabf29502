/*
 * Identifies one outlook product by type and day. It checks that the day is allowed for the type
 * and compares by value, so equal pairs hash and match alike.
 */
using System;
using TectonicWinUI.Enums.SPCCatOutlooks;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using TectonicWinUI.Classes;

namespace TectonicWinUI.Classes.SPCCatOutlooks;

public class SPCOutlookConfig
{
    /// <summary>
    /// The parameterless constructor skips validation, so values set by a deserializer or an
    /// initializer are not checked.
    /// </summary>
    public SPCOutlookConfig() { }

    public SPCOutlookConfig(SpcType type, int day)
    {
        ThrowExceptionIfNotValidPair(type, day);
        Type = type;
        Day = day;
    }

    private static void ThrowExceptionIfNotValidPair(SpcType type, int day)
    {
        if (!IsValidPair(type, day))
            throw new ArgumentOutOfRangeException($"SPCOutlookConfig: Type: {type} cannot accept Day: {day}");
    }

    /// <summary>
    /// Categorical allows days 1–3, Probabilistic 3–8, and every other type 1–2. Day 3 passes for
    /// both of the first two, while Probabilistic with day 2 fails.
    /// </summary>
    public static bool IsValidPair(SpcType type, int day)
    {
        return type switch
        {
            SpcType.Categorical => day is >= 1 and <= 3,
            SpcType.Probabilistic => day is >= 3 and <= 8,
            _ => day is >= 1 and <= 2
        };
    }

    [JsonRequired]
    public SpcType Type { get; set; }

    [JsonRequired]
    public int Day { get; set; }
    
    public override bool Equals(object obj)
    {
        if (ReferenceEquals(this, obj)) return true;
        if (!(obj is SPCOutlookConfig other)) return false;

        return Day == other.Day && Type == other.Type;
    }

    public override int GetHashCode()
    {
        return HashCode.Combine(Type, Day);
    }
}
