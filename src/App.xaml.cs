/*
 * Allows one running instance: startup claims a named system mutex, and a second instance shows a
 * message and shuts down, while exit releases the mutex.
 */
using ActiveGcodeChecker.Properties;
using System.Threading;
using System.Windows;

namespace ActiveGcodeChecker
{
    public partial class App : Application
    {
        private Mutex mutex = new Mutex(false, "ActiveGcodeChecker");

        /// <summary>
        /// アプリケーションが始動するときに発生します
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // A zero timeout makes this a non-blocking check that returns false at once when
            // another process holds the mutex.
            if (!mutex.WaitOne(0, false))
            {
                MessageBox.Show(ActiveGcodeChecker.Properties.Resources.String646, ActiveGcodeChecker.Properties.Resources.String197, MessageBoxButton.OK, MessageBoxImage.Hand);
                mutex.Close();
                // Null tells Application_Exit to skip release, since ReleaseMutex on a mutex this
                // process never acquired throws.
                mutex = null;
                Shutdown();
            }
        }

        /// <summary>
        /// アプリケーションが終了するときに発生します
        /// </summary>
        private void Application_Exit(object sender, ExitEventArgs e)
        {
            if (mutex != null)
            {
                mutex.ReleaseMutex();
                mutex.Close();
            }
        }
    }
}
