/*
 * Attaches a default key combination to enum fields and reduces any key plus Ctrl, Alt and Shift
 * state to one int. A shortcut's default mapping and a live key press both go through the same
 * HashCode.Combine overload, so they can be compared by hash.
 */
using System.Reflection;
using Windows.System;

namespace LanviTix.WinUI.Core.Interfaces.Services;

[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
public sealed class DefaultMappingAttribute(VirtualKey key,
    bool isCtrlDown = false, 
    bool isAltDown = false, 
    bool isShiftDown = false) : Attribute
{
    public VirtualKey Key { get; } = key;
    public bool IsCtrlDown { get; } = isCtrlDown;
    public bool IsAltDown { get; } = isAltDown;
    public bool IsShiftDown { get; } = isShiftDown;

    //Used for converting the default key mapped to a shortcut into its hash
    public static int? GetShortcutHash(LanviTixShortCutTypes shortCut)
    {
        // Finds the field named by the enum value; gives null when that field has no attribute or
        // the value has no named member, such as a cast integer.
        DefaultMappingAttribute? shortCutInfo = typeof(LanviTixShortCutTypes).GetMember(shortCut.ToString()).FirstOrDefault()?.
            GetCustomAttribute<DefaultMappingAttribute>();
        return shortCutInfo is null ? null :
            GetShortcutHash(shortCutInfo.Key, shortCutInfo.IsCtrlDown, shortCutInfo.IsAltDown, shortCutInfo.IsShiftDown);
    }

    public static int GetShortcutHash(KeyboardInputArgs keyPressEvent)
        => GetShortcutHash(
            keyPressEvent.KeyEventArgs.VirtualKey,
            keyPressEvent.IsCtrlDown,
            keyPressEvent.IsAltDown,
            keyPressEvent.IsShiftDown);

    /// <summary>
    /// HashCode.Combine is seeded per process, so these hashes only compare within one run and
    /// shouldn't be persisted.
    /// </summary>
    public static int GetShortcutHash(VirtualKey key, bool isCtrlDown, bool isAltDown, bool isShiftDown)
        => HashCode.Combine(key, isCtrlDown, isAltDown, isShiftDown);

}
