/*
 * Runs MainForm as the application's main window until it closes.
 */
namespace StorageBox
{
    internal static class Program
    {
        [STAThread]
        private static void Main ()
        {
            Application.Run (new MainForm ());
        }
    }
}
