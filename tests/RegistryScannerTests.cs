/*
 * Writes a test key under the current user with one value of each common kind and a child key,
 * then takes a registry snapshot. It checks how each value's data is turned into text and the
 * order of items, and always deletes the test key afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ChangeDetector;
using Microsoft.Win32;
using Xunit;

public class RegistryScannerTests
{
    private const string TestKey = "RegistryScannerTests";

    [Fact]
    public void SnapshotHoldsTheValuesWrittenUnderCurrentUser()
    {
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(TestKey))
        {
            key.SetValue("text", "hello", RegistryValueKind.String);
            // The unchecked cast makes this int.MinValue, so the stored text is expected to be the
            // signed "-2147483648".
            key.SetValue("dword", unchecked((int)0x80000000), RegistryValueKind.DWord);
            key.SetValue("qword", 1234567890123L, RegistryValueKind.QWord);
            key.SetValue("binary", new byte[] { 0x0A, 0xFF }, RegistryValueKind.Binary);
            key.SetValue("multi", new[] { "a", "b" }, RegistryValueKind.MultiString);
            using (RegistryKey child = key.CreateSubKey("child"))
            {
                child.SetValue("inner", "x", RegistryValueKind.String);
            }
        }
        try
        {
            SnapshotRegistry snapshot = RegistryScanner.BuildSnapshot();

            // The snapshot is expected to hold six partials, one of them named HKEY_CURRENT_USER.
            Assert.Equal(6, snapshot.GetPartials().Count);
            // Filtering to the 32-bit view keeps one entry per name, so each Single call below
            // matches once.
            List<SnapshotRegistryItem> items = snapshot.GetPartials()
                .Single(p => p.GetName() == "HKEY_CURRENT_USER").GetItems()
                .Where(i => i.GetView() == RegistryView.Registry32).ToList();
            // Item names are the path below the root, joined with a backslash and matched ignoring
            // case.
            Func<string, SnapshotRegistryItem> item = name => items.Single(i => i.GetName().Equals(TestKey + @"\" + name, StringComparison.OrdinalIgnoreCase));
            Func<string, string> data = name => ((SnapshotRegistryValue)item(name)).GetData();

            Assert.Equal("hello", data("text"));
            Assert.Equal("-2147483648", data("dword"));
            Assert.Equal("1234567890123", data("qword"));
            // Binary data becomes uppercase hex for each byte, so 0x0A and 0xFF give "0AFF".
            Assert.Equal("0AFF", data("binary"));
            // The strings of a multi-string value are joined with "/".
            Assert.Equal("a/b", data("multi"));
            Assert.True(item("text").GetEnabled());
            Assert.True(item("child").GetEnabled());
            Assert.IsType<SnapshotRegistryKey>(item("child"));
            // A child key's values come before the key itself in the item list.
            Assert.True(items.IndexOf(item(@"child\inner")) < items.IndexOf(item("child")));
        }
        finally
        {
            // This runs even when an assertion fails, so no test key is left behind.
            Registry.CurrentUser.DeleteSubKeyTree(TestKey);
        }
    }
}
