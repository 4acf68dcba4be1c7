using System.IO;
using Xunit;

namespace Selsanix.Tests
{
    public class IniFileTests
    {
        [Fact]
        public void SetSaveLoad_ReadsValuesBack()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            IniFile ini = new IniFile(dir, "test.ini", System.Text.Encoding.ASCII);
            ini.Set("Common", "Count", 42);
            ini.Set("Common", "Name", "film");
            ini.Save();

            IniFile back = new IniFile(dir, "test.ini", System.Text.Encoding.ASCII);
            Assert.Equal(42, back.Get("Common", "Count", 0));
            Assert.Equal("film", back.Get("Common", "Name", ""));
        }
    }
}
