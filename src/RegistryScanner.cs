using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using ChangeDetector;

public static class RegistryScanner
{

    /// <summary>
    /// This variable returns true if the current OS is a 64 bit OS. This is needed since on 64 bit system you have registry values and keys that are hiden (unless addressed by name)
    /// </summary>
    private static bool bool_isOs64Bit = Environment.Is64BitOperatingSystem;

    /// <summary>
    /// creates a snapshot of the registry base keys
    /// </summary>
    public static SnapshotRegistry BuildSnapshot()
    {
        // Hives are captured in a fixed order, so two snapshots built here list their partials in
        // the same sequence.
        SnapshotRegistry ret = new SnapshotRegistry();

        ChangeDetector.SnapshotRegistryPartial partialClassesRoot = new SnapshotRegistryPartial();
        // Each partial is named by its hive's root name in upper case, so the names match between
        // snapshots whatever the casing.
        partialClassesRoot.SetName(Registry.ClassesRoot.Name.ToUpper());
        partialClassesRoot.SetItems(iterateSubKeysOfRegistryHive(RegistryHive.ClassesRoot));
        ret.GetPartials().Add(partialClassesRoot);

        ChangeDetector.SnapshotRegistryPartial partialCurrentConfig = new SnapshotRegistryPartial();
        partialCurrentConfig.SetName(Registry.CurrentConfig.Name.ToUpper());
        partialCurrentConfig.SetItems(iterateSubKeysOfRegistryHive(RegistryHive.CurrentConfig));
        ret.GetPartials().Add(partialCurrentConfig);

        ChangeDetector.SnapshotRegistryPartial partialCurrentUser = new SnapshotRegistryPartial();
        partialCurrentUser.SetName(Registry.CurrentUser.Name.ToUpper());
        partialCurrentUser.SetItems(iterateSubKeysOfRegistryHive(RegistryHive.CurrentUser));
        ret.GetPartials().Add(partialCurrentUser);

        ChangeDetector.SnapshotRegistryPartial partialLocalMachine = new SnapshotRegistryPartial();
        partialLocalMachine.SetName(Registry.LocalMachine.Name.ToUpper());
        partialLocalMachine.SetItems(iterateSubKeysOfRegistryHive(RegistryHive.LocalMachine));
        ret.GetPartials().Add(partialLocalMachine);

        ChangeDetector.SnapshotRegistryPartial partialPerformanceData = new SnapshotRegistryPartial();
        partialPerformanceData.SetName(Registry.PerformanceData.Name.ToUpper());
        // PerformanceData goes through the same walk as the other hives. If it lists no sub keys
        // or values, its partial stays empty.
        partialPerformanceData.SetItems(iterateSubKeysOfRegistryHive(RegistryHive.PerformanceData));
        ret.GetPartials().Add(partialPerformanceData);

        ChangeDetector.SnapshotRegistryPartial partialUsers = new SnapshotRegistryPartial();
        partialUsers.SetName(Registry.Users.Name.ToUpper());
        partialUsers.SetItems(iterateSubKeysOfRegistryHive(RegistryHive.Users));
        ret.GetPartials().Add(partialUsers);

        return ret;
    }

    /// <summary>
    /// This method iterates over all references registry base keys
    /// </summary>
    private static LinkedList<SnapshotRegistryItem> iterateSubKeysOfRegistryHive(RegistryHive enum_registryHive)
    {
        // Both views append to this one list. On a 64 bit OS every 64 bit item comes before every
        // 32 bit item.
        LinkedList<SnapshotRegistryItem> ret = new LinkedList<SnapshotRegistryItem>();

        // if its an os that is 64 bit? Then look at the 64 bit keys and values
        if (bool_isOs64Bit)
        {
            // On a 64 bit OS, the 64 bit view exposes keys that the 32 bit view does not show. The
            // redirected copies are then read again below under Registry32.
            using (RegistryKey key = RegistryKey.OpenBaseKey(enum_registryHive, RegistryView.Registry64))
            {
                iterateSubKeysOfTargetKey(key, RegistryView.Registry64, ret);
            }
        }

        // retrieve the 32 bit keys and values
        using (RegistryKey key = RegistryKey.OpenBaseKey(enum_registryHive, RegistryView.Registry32))
        {
            // This view is always read, so a 32 bit OS yields only Registry32 items.
            iterateSubKeysOfTargetKey(key, RegistryView.Registry32, ret);
        }

        return ret;
    }

    /// <summary>
    /// This method iterates over values and sub keys of one specific registry key..
    /// </summary>
    private static void iterateSubKeysOfTargetKey(RegistryKey key, RegistryView curView, LinkedList<SnapshotRegistryItem> setOfKeysAndValues)
    {
        // retrieve list of all registry values
        String[] strArrayValueNames = key.GetValueNames();

        // Each value becomes one item, named "parent path\value name" without the first path
        // segment. A default (unnamed) value ends up with a trailing backslash.
        foreach (String current_registryValue in strArrayValueNames)
        {
            // create a new item for the set..
            SnapshotRegistryValue current_registryValueItem = new SnapshotRegistryValue();

            // write its name
            current_registryValueItem.SetName(currentSimplifiedKeyName(key.Name + @"\" + current_registryValue));

            // write the view that is active while this key is listed
            current_registryValueItem.SetView(curView);

            // A failure in reading the kind, reading the data or converting it leaves the item
            // disabled but still listed. A later comparison can then tell "unreadable" apart from
            // "missing".
            try
            {
                // save the VALUE KIND
                current_registryValueItem.SetValueKind(key.GetValueKind(current_registryValue));

                // write the type
                current_registryValueItem.SetData(valueConverter(current_registryValueItem.GetValueKind(), key.GetValue(current_registryValue)));

                // it worked fine..important for comparison of differences
                current_registryValueItem.SetEnabled(true);
            }
            catch (Exception)
            {
                // it did not work
                current_registryValueItem.SetEnabled(false);
            }

            setOfKeysAndValues.AddLast(current_registryValueItem);
        }

        // look at the registry sub keys
        String[] subKeys = key.GetSubKeyNames();

        // Sub keys are walked depth first. All descendants of a sub key are appended before the
        // sub key's own item, so a parent key follows its children in the list.
        foreach (String subKeyName in subKeys)
        {
            // create a new item for the set..
            SnapshotRegistryKey current_registryKeyItem = new SnapshotRegistryKey();
            current_registryKeyItem.SetName(currentSimplifiedKeyName(key.Name + @"\" + subKeyName));
            current_registryKeyItem.SetView(curView);
            // The item starts disabled and only becomes enabled once opening the sub key has not
            // thrown.
            current_registryKeyItem.SetEnabled(false);

            try
            {
                // OpenSubKey returns null for a key that does not exist. The recursive call then
                // throws on the null key, the inner catch swallows that, and the item is still
                // marked enabled.
                using (RegistryKey subKeyObj = key.OpenSubKey(subKeyName))
                {
                    try
                    {
                        // The inner catch lets a failure deep in the tree stop only this branch.
                        // The key itself stays enabled and already collected items stay in the
                        // list.
                        iterateSubKeysOfTargetKey(subKeyObj, curView, setOfKeysAndValues);
                    }
                    catch (Exception) // could not read the subkey.
                    {
                    }
                }

                // it worked fine..important for comparison of differences
                current_registryKeyItem.SetEnabled(true);
            }
            catch (Exception) // could not open the subkey.
            {
                current_registryKeyItem.SetEnabled(false);
            }

            // Items are added even when disabled, so every enumerated name appears exactly once
            // per view.
            setOfKeysAndValues.AddLast(current_registryKeyItem);
        }
    }

    /// <summary>
    /// This method shortens the full registry path name to a key with only one delimiter from its parent. This is important for comparison of two snapshots - since the rooth key varies..
    /// </summary>
    /// <param name="origName">the full registry path</param>
    /// <returns>the path without its first segment</returns>
    private static String currentSimplifiedKeyName(String origName)
    {
        // MyComputer\HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft....

        // Everything up to and including the first backslash is dropped. For example,
        // "HKEY_LOCAL_MACHINE\SOFTWARE\X" becomes "SOFTWARE\X". A name without a backslash comes
        // back unchanged, because IndexOf returns -1.
        return origName.Substring(origName.IndexOf(@"\") + 1);
    }

    /// <summary>
    /// This method converts the several datatypes (RegistryValueKind) to a uniform string format. However, the original datatype is stored in the snaopshot item that is returned..so there is still a way to reveal more information,..
    /// </summary>
    /// <param name="kind">the value kind to convert</param>
    /// <param name="objectValue">the raw object value to convert into a uniform representation (string)</param>
    /// <returns></returns>
    private static String valueConverter(RegistryValueKind kind, Object objectValue)
    {
        // convert any null value...
        if (objectValue == null)
        {
            // A null value and a None kind both map to an empty string, so they compare as equal.
            return String.Empty;
        }


        switch (kind)
        {
            case RegistryValueKind.String: return objectValue as String;
            case RegistryValueKind.ExpandString: return objectValue as String;
            case RegistryValueKind.Binary:
                byte[] bytes = (byte[])objectValue;
                // Bytes become upper case hex with no separators. For example, {0x0A, 0xFF} gives
                // "0AFF".
                return BitConverter.ToString(bytes).Replace("-", string.Empty);
            // A DWord is boxed as a signed int, so values of 0x80000000 and above print as
            // negative numbers.
            case RegistryValueKind.DWord: return ((int)objectValue).ToString();
            case RegistryValueKind.MultiString:
                // Strings are joined with "/". As a result {"a/b"} and {"a","b"} give the same
                // text.
                return string.Join("/", ((String[])objectValue));
            case RegistryValueKind.QWord: return ((long)objectValue).ToString();
            case RegistryValueKind.Unknown: return "unknown type: " + (objectValue != null ? objectValue.ToString() : null);
            case RegistryValueKind.None: return String.Empty;
            default:
                // The thrown exception is caught by the caller, which marks the item disabled.
                throw new ArgumentOutOfRangeException("registry value kind is not known..");
        }
    }
}
