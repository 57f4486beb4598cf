/*
 * Shows that LicenseChecker refuses to be constructed when its directory lacks BHServer.lic or
 * holds one it cannot decode. Both cases throw BHException with the same summary: the first names
 * the expected file path and the second reports corruption.
 */
using System;
using System.IO;
using TalraLio.Core;
using TalraLio.NetCommon;
using Xunit;

namespace TalraLio.Tests.Core;

public class LicenseCheckerTests
{
    [Fact]
    public void AMissingOrUndecodableLicenceIsRefused()
    {
        var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        try
        {
            var missing = Assert.Throws<BHException>(() => new LicenseChecker(dir));
            Assert.Equal("Invalid TalraLio licence", missing.Summary);
            Assert.Contains(Path.Combine(dir, "BHServer.lic"), missing.Message);

            // These bytes are not a licence the checker can decode.
            File.WriteAllBytes(Path.Combine(dir, "BHServer.lic"), new byte[] { 0x3c, 0x4c, 0x69, 0x63, 0x9f, 0x00, 0x12, 0x7e, 0x41, 0x42 });
            var corrupt = Assert.Throws<BHException>(() => new LicenseChecker(dir));
            Assert.Equal("Invalid TalraLio licence", corrupt.Summary);
            Assert.Equal("The TalraLio licence file is corrupt", corrupt.Message);
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }
}
