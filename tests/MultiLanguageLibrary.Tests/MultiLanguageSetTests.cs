/*
 * Loads a temporary language file and checks that lookups of present keys return trimmed text,
 * while missing or empty keys return the caller's default. Loading a missing file returns -1, and
 * afterwards even a key loaded before falls back to the default. The file is deleted in finally.
 */
using System.IO;
using MultiLanguageLibrary;
using Xunit;

namespace MultiLanguageLibrary.Tests
{
    public class MultiLanguageSetTests
    {
        [Fact]
        public void LoadedFileGivesItsTextAndMissingKeysGiveTheDefault()
        {
            string path = Path.Combine(Path.GetTempPath(), "mls_" + Path.GetRandomFileName() + ".xml");
            File.WriteAllText(path, "<root><LoginDialog_Title> Log in </LoginDialog_Title><Empty></Empty></root>");
            try
            {
                Assert.Equal(0, MultiLanguageSet.MulilanguageLoad(path));
                Assert.Equal("Log in", MultiLanguageSet.GetString("LoginDialog_Title", "default"));
                Assert.Equal("default", MultiLanguageSet.GetString("Missing_Key", "default"));
                Assert.Equal("default", MultiLanguageSet.GetString("Empty", "default"));
                Assert.Equal(-1, MultiLanguageSet.MulilanguageLoad(path + ".absent"));
                // The earlier successful load does not survive the failed one.
                Assert.Equal("default", MultiLanguageSet.GetString("LoginDialog_Title", "default"));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
