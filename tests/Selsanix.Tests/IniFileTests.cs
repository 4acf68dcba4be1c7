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

            // a key given twice in one section: the later value wins; spaces around a section
            // header are not part of its name
            File.WriteAllText(Path.Combine(dir, "test.ini"), "[Common]\r\nCount=1\r\nCount=2\r\n  [View] \r\nX=5\r\n");
            IniFile edited = new IniFile(dir, "test.ini", System.Text.Encoding.ASCII);
            Assert.Equal(2, edited.Get("Common", "Count", 0));
            Assert.Equal(5, edited.Get("View", "X", 0));
        }
    }
}
