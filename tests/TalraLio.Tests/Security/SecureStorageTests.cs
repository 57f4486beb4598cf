/*
 * Checks that SecureFileAccessor and SecureRegistryAccessor store data through a symmetric
 * protector while giving plain data back through their own reads. Each test writes with the secure
 * accessor, reads the raw form through File or the plain RegistryAccessor to see that it differs,
 * then reads through the secure accessor. A unique temporary folder or registry key is removed in
 * the finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using TalraLio.Core;
using TalraLio.Security;
using TalraLio.Security.Encryption;
using Xunit;

namespace TalraLio.Tests.Security
{
    public class SecureStorageTests
    {
        [Fact]
        public void SecureFileAccessorKeepsFileContentEncrypted()
        {
            var dir = Path.Combine(Path.GetTempPath(), "securefile-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // The protector gets a fresh key, so this same accessor must do both the writing
                // and the reading.
                var files = new SecureFileAccessor(new DataProtectorFactory().CreateSymmetric());
                var text = Path.Combine(dir, "a.txt");
                files.WriteAllText(text, "plain words");
                Assert.DoesNotContain("plain", File.ReadAllText(text));
                Assert.Equal("plain words", files.ReadAllText(text));

                var data = Path.Combine(dir, "b.bin");
                // Create writes three bytes, and Open in Append mode adds a fourth.
                using (var stream = files.Create(data))
                {
                    stream.Write(new byte[] { 1, 2, 3 }, 0, 3);
                }
                using (var stream = files.Open(data, FileMode.Append, FileAccess.Write, FileShare.None))
                {
                    stream.Write(new byte[] { 4 }, 0, 1);
                }
                // The raw file differs from 1, 2, 3, 4, but OpenRead gives exactly those bytes
                // back, so the appended byte joins the content already written.
                Assert.NotEqual(new byte[] { 1, 2, 3, 4 }, File.ReadAllBytes(data));
                var read = new MemoryStream();
                using (var stream = files.OpenRead(data))
                {
                    stream.CopyTo(read);
                }
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, read.ToArray());
                // CreateNew on a file that already exists throws IOException, as
                // FileMode.CreateNew does.
                Assert.Throws<IOException>(() => files.Open(data, FileMode.CreateNew, FileAccess.Write, FileShare.None));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void SecureRegistryAccessorKeepsValuesEncrypted()
        {
            // A unique key name keeps runs apart and lets the cleanup delete the whole tree.
            var key = @"Software\TalraLioTests\SecureRegistry-" + Guid.NewGuid().ToString("N");
            try
            {
                var registry = new SecureRegistryAccessor(new DataProtectorFactory().CreateSymmetric());
                registry.Write(Registry.CurrentUser, key, "Text", "registry secret");
                registry.WriteBinary(Registry.CurrentUser, key, "Binary", Encoding.UTF8.GetBytes("binary secret"));

                var plain = new RegistryAccessor();
                Assert.NotEqual("registry secret", plain.Read(Registry.CurrentUser, key, "Text"));
                Assert.NotEqual(Encoding.UTF8.GetBytes("binary secret"), plain.ReadBinary(Registry.CurrentUser, key, "Binary"));
                Assert.Equal("registry secret", registry.Read(Registry.CurrentUser, key, "Text"));
                Assert.Equal("binary secret", Encoding.UTF8.GetString(registry.ReadBinary(Registry.CurrentUser, key, "Binary")));
                // Value names come back as written, so only the values themselves are protected.
                Assert.Equal(new[] { "Binary", "Text" }, registry.GetValueNames(Registry.CurrentUser, key).OrderBy(n => n));
            }
            finally
            {
                // Passing false means no exception is thrown if the key was never created.
                Registry.CurrentUser.DeleteSubKeyTree(key, false);
            }
        }
    }
}
