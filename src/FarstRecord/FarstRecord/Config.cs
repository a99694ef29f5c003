/*
 * Holds the note-saving settings as static state and writes the current clipboard text to disk
 * according to them. CreatNote is the entry point: when IsNew is set it builds a fresh file name
 * from FRFileName and writes the clipboard there, otherwise it appends to AddFileName using the
 * LineFeedState separator. FilePath must be set before either path runs, because both combine it
 * with the file name. The clipboard is read through WPF, so calls must come from an STA thread
 * such as the UI thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;

namespace FastRecord
{
    public static class Config
    {

        private static bool _IsNew;

        private static FRFileNames _FRFileName;

        private static string _FilePath;

        private static string _AddFileName;

        private static LineFeed _LineFeedState;

        /// <summary>
        /// 新便签还是写入以前的文件中
        /// </summary>
        public static bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        /// <summary>
        /// 新建便签时文件的命名
        /// </summary>
        public static FRFileNames FRFileName
        {
            get { return _FRFileName; }
            set { _FRFileName = value; }
        }

        public static string FilePath
        {
            get { return _FilePath; }
            set
            {
                _FilePath = value;
            }
        }

        public static string AddFileName
        {
            get { return _AddFileName; }
            set { _AddFileName = value; }
        }

        public static LineFeed LineFeedState
        {
            get { return _LineFeedState; }
            set { _LineFeedState = value; }
        }

        /// <summary>
        /// Builds a name from the chosen scheme, then avoids overwriting an existing file: if the
        /// name exists in FilePath, it tries name(2).txt, name(3).txt and so on. Example: with
        /// three .txt files in the folder and FastRecord_n chosen, the first try is
        /// FastRecord-4.txt, and if that exists the result is FastRecord-4(2).txt.
        /// </summary>
        public static string getFileName()
        {
            string s = "";
            switch (FRFileName)
            {
                case FRFileNames.FastRecord_n:
                    s = string.Format("FastRecord-{0}.txt", (getFileNum() + 1).ToString());
                    break;
                case FRFileNames.FirstFewWords:
                    s = string.Format("{0}.txt", getFirstFewWords());
                    break;
                case FRFileNames.n:
                    s = string.Format("{0}.txt", (getFileNum() + 1).ToString());
                    break;
                case FRFileNames.n_FirstFewWords:
                    s = string.Format("{0}-{1}.txt", (getFileNum() + 1).ToString() , getFirstFewWords());
                    break;
                case FRFileNames.year_month_day_n:
                    s = string.Format("{0}-{1}.txt", DateTime.Now.ToString("yyyy-MM-dd"), (getFileNum() + 1).ToString());
                    break;
                case FRFileNames.year_month_day_n_FirstFewWords:
                    s = string.Format("{0}-{1}-{2}.txt", DateTime.Now.ToString("yyyy-MM-dd"), (getFileNum() + 1).ToString(), getFirstFewWords());
                    break;
                case FRFileNames.year_month_day_time:
                    s = string.Format("{0}.txt", DateTime.Now.ToString("yyyyMMddHHmmss"));
                    break;

            }
            // The suffix is added to the stem of the first candidate, so each retry replaces the
            // previous (i) instead of stacking them.
            string name = Path.GetFileNameWithoutExtension(s);
            for (int i = 2; File.Exists(Path.Combine(FilePath, s)); i++)
                s = string.Format("{0}({1}).txt", name, i);
            return s;
        }

        private static string getFirstFewWords()
        {
            string text = Clipboard.GetText();
            // Takes at most the first seven clipboard characters, splits them at characters not
            // allowed in file names and joins the pieces with spaces. For example, "a/b:cdefg" is
            // cut to "a/b:cde", which becomes "a b cde".
            return string.Join(" ", text.Substring(0, Math.Min(7, text.Length)).Split(Path.GetInvalidFileNameChars())).Trim();
        }

        private static int getFileNum()
        {
            // Counts only the .txt files directly in FilePath, not those in subfolders;
            // getFileName adds one to this count to get the next number.
            return Directory.GetFiles(FilePath, "*.txt").Length;
        }

        private static string getPath()
        {
            return Path.Combine(FilePath, getFileName());
        }

        /// <summary>
        /// 写入一个新的便签
        /// </summary>
        public static void CreatNote()
        {
            if (IsNew)
            {
                // This constructor creates the file or replaces an existing one, but getFileName
                // has already picked a name that does not exist.
                StreamWriter writer = new StreamWriter(getPath());
                writer.WriteLine(Clipboard.GetText());
                writer.Flush();
                writer.Close();
            }
            else
            {
                AddtoOldFile();
            }

        }

        private static void AddtoOldFile()
        {
            string addFilePath = Path.Combine(FilePath, AddFileName);
            StreamWriter writer;
            // WriteLine always ends the appended text with a line break. The chosen state only
            // adds zero, one or two extra \n before the text, which sets how far it sits from the
            // previous entry.
            switch (LineFeedState)
            {
                case LineFeed.NoLineFeed:
                    writer = File.AppendText(addFilePath);
                    writer.WriteLine(Clipboard.GetText());
                    writer.Close();
                    break;
                case LineFeed.LineFeed:
                    writer = File.AppendText(addFilePath);
                    writer.WriteLine("\n" + Clipboard.GetText());
                    writer.Close();
                    break;
                case LineFeed.DoubleLineFeed:
                    writer = File.AppendText(addFilePath);
                    writer.WriteLine("\n\n" + Clipboard.GetText());
                    writer.Close();
                    break;
            }
        }

    }
}
