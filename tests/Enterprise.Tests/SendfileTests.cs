/*
 * Runs sendfile under Mono against an "upload" StandIn on port 18090, which stores files under
 * received/<shop>/<customer>/<item>/<name>. The arguments are a key, three path parts, the local
 * file, the stored name and an optional size limit. Exit 0 means the upload succeeded, 20 an
 * oversized file, 3 a bad key or empty name, and 1 an unreachable service.
 */
using System.IO;
using Xunit;

namespace Enterprise.Tests
{
    public class SendfileTests
    {
        static readonly string Exe = ProgramRun.Exe("sendfile", "sendfile");
        const int ServicePort = 18090;

        [Fact]
        public void UploadStoresThePictureUnderTheSettingsNamesAndExitsZero()
        {
            using (var service = new StandIn("upload", ServicePort, "received"))
            {
                var picture = new byte[5000];
                // The fixed seed 7 gives the same 5000 bytes on every run, and the stored copy
                // must match them byte for byte.
                new System.Random(7).NextBytes(picture);
                File.WriteAllBytes(service.File("pic.jpg"), picture);
                Assert.Equal(0, ProgramRun.Run(Exe, service.Folder, "PLACEHOLDER_PASSPHRASE", "shop1", "cust2", "item3", "pic.jpg", "p4.jpg", "20"));
                Assert.Equal(picture, File.ReadAllBytes(service.File("received/shop1/cust2/item3/p4.jpg")));
                // The upload also succeeds without the limit argument.
                Assert.Equal(0, ProgramRun.Run(Exe, service.Folder, "PLACEHOLDER_PASSPHRASE", "shop1", "cust2", "item3", "pic.jpg", "p5.jpg"));
                Assert.Equal(picture, File.ReadAllBytes(service.File("received/shop1/cust2/item3/p5.jpg")));
            }
        }

        [Fact]
        public void AFileOverTheLimitExitsTwentyWithoutUploading()
        {
            using (var service = new StandIn("upload", ServicePort, "received"))
            {
                // 20 * 1024 + 1 gives 20481 bytes, checked against a limit argument of 5.
                File.WriteAllBytes(service.File("big.jpg"), new byte[20 * 1024 + 1]);
                Assert.Equal(20, ProgramRun.Run(Exe, service.Folder, "PLACEHOLDER_PASSPHRASE", "shop1", "cust2", "item3", "big.jpg", "p4.jpg", "5"));
                // No received folder exists, so nothing reached the service.
                Assert.False(Directory.Exists(service.File("received")));
            }
        }

        [Theory]
        [InlineData("wrong", "p4.jpg", 3)]
        [InlineData("PLACEHOLDER_PASSPHRASE", "\"\"", 3)]
        [InlineData("PLACEHOLDER_PASSPHRASE", "p4.jpg", 1)]
        public void KeyEmptyNameAndUnreachableServiceChecks(string key, string name, int exitCode)
        {
            // These runs start no service, and the temporary folder serves as the working
            // directory holding the 10-byte file.
            File.WriteAllBytes(Path.Combine(Path.GetTempPath(), "sendfile-pic.jpg"), new byte[10]);
            // With a valid key and name but no service on 18090, the exit code is 1.
            Assert.Equal(exitCode, ProgramRun.Run(Exe, Path.GetTempPath(), key, "shop1", "cust2", "item3", "sendfile-pic.jpg", name, "20"));
        }
    }
}
