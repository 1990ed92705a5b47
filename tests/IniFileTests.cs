/*
 * Reads config.ini from the test output folder. Both connection timings must parse to positive
 * numbers, and an absent key or an absent section must give null.
 */
using System;
using Xunit;

public class IniFileTests
{
    [Fact]
    public void ShippedConfigGivesBothTimingsAndNullForAnAbsentKey()
    {
        IniFile ini = new IniFile(AppDomain.CurrentDomain.BaseDirectory + "/config.ini");

        Assert.True(Convert.ToInt32(ini.readValue("Connection", "CONNECTLINES")) > 0);
        Assert.True(Convert.ToInt32(ini.readValue("Connection", "HOLDONLINES")) > 0);
        Assert.Null(ini.readValue("Connection", "NOSUCHKEY"));
        Assert.Null(ini.readValue("NoSuchSection", "CONNECTLINES"));
    }
}
