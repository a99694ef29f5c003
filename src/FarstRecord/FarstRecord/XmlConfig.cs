/*
 * Keeps the notebook list in FR.xml as NoteBook elements under a FastRecord root, each with an ID
 * attribute and a NoteBookName child. Each method loads the file, changes it and saves it right
 * away, so the path is the only state held between calls. IDs are positions: a new notebook gets
 * the current count, and deleting one shifts every higher ID down by one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace FastRecord
{
    public static class XmlConfig
    {
        /// <summary>
        /// Resolved once, when the class is first used, from the working directory at that moment,
        /// so later directory changes do not move the file.
        /// </summary>
        private static string XmlPath = Path.Combine(Directory.GetCurrentDirectory(), "FR.xml");
        public static List<string> getNoteBook()
        {
            List<string> noteBooks = new List<string>();

            if (File.Exists(XmlPath))
            {
                var items = from el in XElement.Load(XmlPath).Elements("NoteBook")
                            select el;
                foreach (var item in items)
                {
                    string noteBook = item.Element("NoteBookName").Value;
                    noteBooks.Add(noteBook);
                }
            }
            else
            {
                XmlConfig.CreatXml();
                // The recursive call reads the default file that was just written and returns a
                // list holding the single default notebook.
                noteBooks = getNoteBook();
            }
            return noteBooks;
        }

        /// <summary>
        /// 创建一个xml文件
        /// </summary>
        public static void CreatXml()
        {
            var xdoc = new XDocument(
            new XDeclaration("1.0", "UTF-8", "yes"),
            new XComment("NoteBook"),
            new XElement("FastRecord",
                new XElement("NoteBook",
                    new XAttribute("ID", "0"),
                    new XElement("NoteBookName", "默认")
                    )
                )
            );
            xdoc.Save(XmlPath);
        }

        public static void DeleteElement(string id)
        {
            var ele = XElement.Load(XmlPath);
            var items = from el in ele.Descendants("NoteBook")
                        where el.Attribute("ID").Value == id
                        select el;
            // Removes every NoteBook whose ID matches, at any depth. It saves before
            // NoteBookModify runs, because the renumbering step reloads the file.
            items.Remove();
            ele.Save(XmlPath);
            NoteBookModify(id);
        }

        public static void NoteBookModify(string id)
        {
            var ele = XElement.Load(XmlPath);
            var items = from el in ele.Descendants("NoteBook")
                        select el;
            foreach (var item in items)
            {
                int noteBookID = int.Parse(item.Attribute("ID").Value);
                // Example: with IDs 0, 1, 2 and 3, deleting "1" leaves 2 and 3, which become 1 and
                // 2.
                if (noteBookID > int.Parse(id))
                {
                    item.SetAttributeValue("ID", (noteBookID - 1).ToString());
                }
            }
            ele.Save(XmlPath);
        }

        public static void ClearXml()
        {
            var ele = XElement.Load(XmlPath);
            var items = from el in ele.Descendants("NoteBook")
                        select el;
            items.Remove();
            ele.Save(XmlPath);
        }

        public static void AddNoteBook(string Text)
        {
            var ele = XElement.Load(XmlPath);
            // The new ID is the number of root children, which equals the next free position only
            // when existing IDs run from 0 without gaps.
            var newElement = new XElement("NoteBook",
                            new XAttribute("ID", getNoteBookNum().ToString()),
                            new XElement("NoteBookName",Text));
            ele.Add(newElement);
            ele.Save(XmlPath);
        }

        public static int getNoteBookNum()
        {
            return XElement.Load(XmlPath).Elements().Count();
        }
    }
}
