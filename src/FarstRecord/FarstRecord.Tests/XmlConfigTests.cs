/*
 * Exercises notebook storage in FR.xml inside a fresh temporary working directory. The first read
 * creates the file with one default notebook; later adds, a delete by ID and a clear check that
 * IDs restart from zero.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace FastRecord.Tests
{
    public class XmlConfigTests
    {
        [Fact]
        public void NoteBooks_AddDeleteClear()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // The asserts expect FR.xml inside dir, which is reached only through the current
            // directory set here.
            Directory.SetCurrentDirectory(dir);
            string xml = Path.Combine(dir, "FR.xml");

            Assert.Equal(new[] { "默认" }, XmlConfig.getNoteBook());
            Assert.True(File.Exists(xml));

            XmlConfig.AddNoteBook("工作");
            XmlConfig.AddNoteBook("读书");
            XmlConfig.DeleteElement("0");
            Assert.Equal(new[] { "工作", "读书" }, XmlConfig.getNoteBook());
            Assert.Equal(new[] { "0", "1" }, XElement.Load(xml).Elements("NoteBook").Select(el => el.Attribute("ID").Value));

            XmlConfig.ClearXml();
            Assert.Empty(XmlConfig.getNoteBook());
            XmlConfig.AddNoteBook("生活");
            Assert.Equal("0", XElement.Load(xml).Element("NoteBook").Attribute("ID").Value);
        }
    }
}
