using System;
using System.IO;

/// <summary>
/// Reads values from an ini file: a "[section]" line opens a section and "key=value" lines hold
/// its values. Section and key names ignore case, as in Windows ini files.
/// </summary>
public sealed class IniFile
{
    private string _path;

    public IniFile(string path)
    {
        _path = path;
    }

    /// <summary>
    /// Returns the value's text, or null where the section or key is absent.
    /// </summary>
    public string readValue(string section, string key)
    {
        bool bool_inSection = false;

        foreach (string rawLine in File.ReadAllLines(_path))
        {
            string line = rawLine.Trim();

            if (line.StartsWith("[") && line.EndsWith("]"))
            {
                bool_inSection = line.Substring(1, line.Length - 2).Trim().Equals(section, StringComparison.OrdinalIgnoreCase);
                continue;
            }

            int separator = line.IndexOf('=');

            if (bool_inSection && separator > 0 && line.Substring(0, separator).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
            {
                return line.Substring(separator + 1).Trim();
            }
        }

        return null;
    }
}
