/*
 * Shows a window that can only be left through its two buttons: agreeing closes just this window,
 * while declining ends the whole process with exit code 0.
 */
using System;

using System.Windows;

using System.Windows.Controls;
using System.Windows.Interop;
using System.Runtime.InteropServices;

namespace ActiveGcodeChecker
{
    public partial class AgreementWindow : Window
    {
        const int WS_SYSMENU = 0x00080000;
        const int GWL_STYLE = -16;

        [DllImport("user32.dll")]
        private extern static int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")]
        private extern static int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            var hwnd = new WindowInteropHelper(this).Handle;
            int style = GetWindowLong(hwnd, GWL_STYLE);
            // This runs once the native handle exists. Only the system menu bit of the read-back
            // style is cleared, which also hides the title-bar close button.
            style &= ~WS_SYSMENU;
            SetWindowLong(hwnd, GWL_STYLE, style);
        }

        public AgreementWindow()
        {
            InitializeComponent();
        }

        //確認ボタン
        private void Agree_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        //不同意ボタン
        private void Disagree_Click(object sender, RoutedEventArgs e)
        {
            Environment.Exit(0);
        }
    }

}
