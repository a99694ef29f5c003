/*
 * Drives the settings window. It fills the naming, line-feed and notebook lists and lets the user
 * add, delete or clear notebooks through XmlConfig. On start it copies the choices into the static
 * Config, creates the chosen notebook's folder under the current directory, then shows the
 * floating window and hides itself.
 */
using System;
using System.IO;
using System.Windows;

namespace FastRecord
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        public static MainWindow _mw;

        private FloatingWindow fw;

        public MainWindow()
        {
            InitializeComponent();
            _mw = this;
            // One floating window is created here and shown again on every start.
            fw = new FloatingWindow();
            cbFileName.ItemsSource = Enum.GetValues(typeof(FRFileNames));
            cbFileName.SelectedIndex = 0;
            cbLineFeed.ItemsSource = Enum.GetValues(typeof(LineFeed));
            cbLineFeed.SelectedIndex = 0;
            loadNoteBook();
        }

        /// <summary>
        /// 从FR.xml读取笔记本，选中第一个
        /// </summary>
        private void loadNoteBook()
        {
            cbNoteBook.ItemsSource = XmlConfig.getNoteBook();
            // An empty notebook list leaves nothing selected, which the delete and start handlers
            // check for.
            cbNoteBook.SelectedIndex = 0;
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(tbNoteBook.Text))
            {
                return;
            }
            XmlConfig.AddNoteBook(tbNoteBook.Text);
            loadNoteBook();
            // Reloading reselects the first item, so this moves the selection to the notebook just
            // appended.
            cbNoteBook.SelectedIndex = cbNoteBook.Items.Count - 1;
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (cbNoteBook.SelectedIndex < 0)
            {
                return;
            }
            // The list position is used as the notebook ID, which holds because IDs are renumbered
            // from zero.
            XmlConfig.DeleteElement(cbNoteBook.SelectedIndex.ToString());
            loadNoteBook();
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            XmlConfig.ClearXml();
            loadNoteBook();
        }

        private void btnStart_Click(object sender, RoutedEventArgs e)
        {
            if (cbNoteBook.SelectedIndex < 0)
            {
                MessageBox.Show("请先添加一个笔记本");
                return;
            }
            Config.IsNew = rbNew.IsChecked == true;
            Config.FRFileName = (FRFileNames)cbFileName.SelectedItem;
            Config.AddFileName = tbAddFileName.Text;
            Config.LineFeedState = (LineFeed)cbLineFeed.SelectedItem;
            // Notes go to a folder named after the notebook, created below if it is missing.
            Config.FilePath = Path.Combine(Directory.GetCurrentDirectory(), (string)cbNoteBook.SelectedItem);
            Directory.CreateDirectory(Config.FilePath);
            fw.Show();
            Visibility = Visibility.Hidden;
        }
    }
}
