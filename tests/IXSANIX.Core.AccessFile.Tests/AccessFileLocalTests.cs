/*
 * Checks that AccessFileLocal.UploadFile can copy a source file that another stream holds open for
 * reading. The upload must return 0, and the bytes under DefaultFolder must match the source.
 */
using System;
using System.IO;
using IXSANIX.Core.AccessFile;
using Xunit;

namespace IXSANIX.Core.AccessFile.Tests
{
    /// <summary>The local store ("Local" access model): files copied into a folder.</summary>
    public class AccessFileLocalTests
    {
        [Fact]
        public void AFileOpenForReadingElsewhereIsCopiedIntoTheStore()
        {
            string root = Path.Combine(Path.GetTempPath(), "ixsanix_local_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            try
            {
                string local = Path.Combine(root, "E200.dat");
                File.WriteAllBytes(local, new byte[] { 1, 2, 3 });
                // The test never creates the DATA folder, so the check at the end also needs the
                // upload to produce it.
                AccessFileLocal store = new AccessFileLocal { DefaultFolder = Path.Combine(root, "DATA") };
                // FileShare.Read lets other readers open the file but not writers, so the upload
                // only succeeds if it opens the source for reading.
                using (new FileStream(local, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    Assert.Equal(0, store.UploadFile(local, "E200.dat"));
                }
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(root, "DATA", "E200.dat")));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
