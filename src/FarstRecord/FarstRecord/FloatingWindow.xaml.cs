/*
 * Code-behind for a small draggable window that saves a note from the clipboard with one click and
 * can return to the main window. Dragging the body moves the window. The record button hands off
 * to Config.CreatNote. The back item shows MainWindow's shared instance and then hides this
 * window.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Runtime.InteropServices;

namespace FastRecord
{
    /// <summary>
    /// FloatingWindow.xaml 的交互逻辑
    /// </summary>
    public partial class FloatingWindow : Window
    {
        /// <summary>
        /// Win32 call that fills POINT with the cursor position in screen coordinates; the struct's
        /// two int fields match the native layout.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetCursorPos", CharSet = CharSet.Auto)]
        public static extern bool GetCursorPos(out POINT pt);
        public FloatingWindow()
        {
            InitializeComponent();

        }

        private Point getPoint()
        {
            Point p = new Point();
            POINT mouse;
            FloatingWindow.GetCursorPos(out mouse);
            p.X = mouse.X;
            p.Y = mouse.Y;
            return p;
        }

        private void body_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        private void miBack_Click(object sender, RoutedEventArgs e)
        {
            MainWindow._mw.Visibility = Visibility.Visible;
            this.Hide();
        }

        public struct POINT
        {
            public int X;
            public int Y;

            public POINT(int x, int y)
            {
                this.X = x;
                this.Y = y;
            }
        }

        private void btnFR_Click(object sender, RoutedEventArgs e)
        {
            Config.CreatNote();
        }


    }
}
