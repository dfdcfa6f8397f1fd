/*
 * Writes a skin file and reads it back. Generator builds the common skin and serializes it to a
 * temp path. ControlsSkin.CreateInstance then loads that file and makes the same object available
 * through GetInstance. A path that does not exist makes CreateInstance return null.
 */
using System.Drawing;
using System.IO;
using IXSANIX.Core.Skin;
using Xunit;

namespace IXSANIX.Core.Skin.Tests
{
    public class ControlsSkinTests
    {
        [Fact]
        public void SkinFileWrittenByGeneratorIsReadBack()
        {
            string path = Path.Combine(Path.GetTempPath(), "skin_" + Path.GetRandomFileName() + ".Skin");
            try
            {
                var generator = new Generator(null);
                generator.Generator_Common();
                generator.Serializer(path);

                Skins skins = ControlsSkin.CreateInstance(path);
                Assert.NotNull(skins);
                // Colours are compared with ToArgb because Color equality also compares names, and
                // a deserialized colour may not carry the same name.
                Assert.Equal(Color.FromArgb(204, 204, 204).ToArgb(), skins.CommonSkin.ControlBgColor.ToArgb());
                Assert.Same(skins, ControlsSkin.GetInstance);
                Assert.Null(ControlsSkin.CreateInstance(path + ".absent"));
            }
            finally
            {
                // The random file name keeps runs apart, and this deletes the file even when an
                // assertion fails.
                File.Delete(path);
            }
        }
    }
}
