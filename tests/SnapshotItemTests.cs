/*
 * Builds registry values and file entries through their setters and checks their Equals and GetKey
 * results. Each case starts from a fixed baseline and changes one field, to show which fields take
 * part in equality.
 */
using System;
using ChangeDetector;
using Microsoft.Win32;
using Xunit;

public class SnapshotItemTests
{
    /// <summary>
    /// Builds the baseline registry value. The tests vary one field of a copy at a time.
    /// </summary>
    private static SnapshotRegistryValue Value(string name)
    {
        SnapshotRegistryValue value = new SnapshotRegistryValue();
        value.SetName(name);
        value.SetView(RegistryView.Registry64);
        value.SetEnabled(true);
        value.SetValueKind(RegistryValueKind.String);
        value.SetData("data");
        return value;
    }

    /// <summary>
    /// The creation time is fixed, so only the name and the checksum differ between the entries
    /// compared.
    /// </summary>
    private static SnapshotFileInfo File(string name, string checksum)
    {
        SnapshotFileInfo file = new SnapshotFileInfo();
        file.SetName(name);
        file.SetCreationTime(new DateTime(2020, 1, 1));
        file.SetChecksum(checksum);
        return file;
    }

    [Fact]
    public void RegistryItemsCompareByNameIgnoringCaseViewEnabledKindAndData()
    {
        // The names differ only in case, and the values still count as equal.
        Assert.True(Value(@"Software\X").Equals(Value(@"SOFTWARE\x")));

        SnapshotRegistryValue view = Value(@"Software\X");
        view.SetView(RegistryView.Registry32);
        SnapshotRegistryValue enabled = Value(@"Software\X");
        enabled.SetEnabled(false);
        SnapshotRegistryValue kind = Value(@"Software\X");
        kind.SetValueKind(RegistryValueKind.ExpandString);
        SnapshotRegistryValue data = Value(@"Software\X");
        data.SetData("other");
        // Each copy differs from the baseline in one field, so view, enabled flag, kind and data
        // must each break equality.
        foreach (SnapshotRegistryValue other in new[] { view, enabled, kind, data })
        {
            Assert.False(Value(@"Software\X").Equals(other));
        }

        // The two casts pick different Equals overloads. Both are expected to return false for
        // null.
        Assert.False(Value(@"Software\X").Equals((SnapshotRegistryValue)null));
        Assert.False(Value(@"Software\X").Equals((SnapshotRegistryItem)null));
        // The key is the name followed by the view's name, so "Software\X" with Registry64 gives
        // "Software\XRegistry64".
        Assert.Equal(@"Software\XRegistry64", Value(@"Software\X").GetKey());
        Assert.Equal(@"Software\XRegistry32", view.GetKey());
    }

    [Fact]
    public void FileItemsCompareNamesIgnoringCaseAndNeedEqualChecksums()
    {
        Assert.True(File("A.TXT", "123").Equals(File("a.txt", "123")));
        Assert.False(File("A.TXT", "123").Equals(File("a.txt", "456")));
        Assert.False(File("A.TXT", "123").Equals(File("b.txt", "123")));
        // A file's key is its name in its original case.
        Assert.Equal("A.TXT", File("A.TXT", "123").GetKey());
    }
}
