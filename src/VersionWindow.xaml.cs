/*
 * Shows a dialog whose text block holds a localized prefix followed by the executing assembly's
 * major and minor version, and closes when its button is clicked.
 */
using ActiveGcodeChecker.Properties;
using System.Reflection;
using System.Text;
using System.Windows;

namespace ActiveGcodeChecker
{
    public partial class VersionWindow : Window
    {
        public VersionWindow()
        {
            InitializeComponent();

            // The text is set once after InitializeComponent, which must run first so that
            // version_info exists.
            version_info.Text = GetVersionMessage();
        }

        /// <summary>
        /// バージョン情報文字列を取得します
        /// </summary>
        /// <returns>バージョン情報文字列</returns>
        private string GetVersionMessage()
        {
            var versionStr = new StringBuilder();

            var ver = Assembly.GetExecutingAssembly().GetName().Version;
            versionStr.Append(ActiveGcodeChecker.Properties.Resources.StrVersion);
            versionStr.Append(ver.Major.ToString());
            versionStr.Append(".");
            versionStr.Append(ver.Minor.ToString());

            return versionStr.ToString();
        }

        /// <summary>
        /// 読んだボタンがクリックされたときに呼ばれます
        /// </summary>
        private void Reader_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
