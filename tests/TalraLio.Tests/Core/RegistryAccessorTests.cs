/*
 * Round-trips string, binary and DWORD values through RegistryAccessor under a fresh GUID-named
 * HKEY_CURRENT_USER key, which is removed with its subkeys in finally. It also checks the fallback
 * each reader gives for missing keys or values.
 */
using System;
using Microsoft.Win32;
using TalraLio.Core;
using Xunit;

namespace TalraLio.Tests.Core;

public class RegistryAccessorTests
{
    [Fact]
    public void ValuesRoundTripThroughMonosRegistry()
    {
        var key = @"Software\TalraLio.Tests\" + Guid.NewGuid().ToString("N");
        var accessor = new RegistryAccessor();
        try
        {
            accessor.Write(Registry.CurrentUser, key, "Text", "hello");
            accessor.WriteBinary(Registry.CurrentUser, key, "Bytes", new byte[] { 1, 2, 3 });
            // Writing to the child path creates the subkey, which then shows up in GetSubKeyNames.
            accessor.WriteDword(Registry.CurrentUser, key + @"\child", "Number", 42);

            Assert.Equal("hello", accessor.Read(Registry.CurrentUser, key, "Text"));
            Assert.Equal(new byte[] { 1, 2, 3 }, accessor.ReadBinary(Registry.CurrentUser, key, "Bytes"));
            Assert.Equal(42, accessor.ReadDword(Registry.CurrentUser, key + @"\child", "Number"));
            // Value name order is not fixed, so the names are sorted ordinally before comparing.
            Assert.Equal(new[] { "Bytes", "Text" }, Sorted(accessor.GetValueNames(Registry.CurrentUser, key)));
            Assert.Equal(new[] { "child" }, accessor.GetSubKeyNames(Registry.CurrentUser, key));

            // Missing values and keys fall back as each reader documents.
            Assert.Null(accessor.Read(Registry.CurrentUser, key, "Nothing"));
            // Read gives the passed default when the value is missing, even when the key itself is
            // missing.
            Assert.Equal("fallback", accessor.Read(Registry.CurrentUser, key + @"\None", "Text", "fallback"));
            Assert.Equal(7, accessor.ReadDword(Registry.CurrentUser, key, "Nothing", 7));
            // A missing key gives an empty array from ReadBinary but null from both name listings.
            Assert.Empty(accessor.ReadBinary(Registry.CurrentUser, key + @"\None", "Bytes"));
            Assert.Null(accessor.GetValueNames(Registry.CurrentUser, key + @"\None"));
            Assert.Null(accessor.GetSubKeyNames(Registry.CurrentUser, key + @"\None"));
            // A string value read as a DWORD throws InvalidCastException rather than returning a
            // default.
            Assert.Throws<InvalidCastException>(() => accessor.ReadDword(Registry.CurrentUser, key, "Text"));
        }
        finally
        {
            Registry.CurrentUser.DeleteSubKeyTree(key, false);
        }
    }

    private static string[] Sorted(string[] values)
    {
        Array.Sort(values, StringComparer.Ordinal);
        return values;
    }
}
