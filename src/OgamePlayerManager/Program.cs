/*
 * Starts the manager's Windows Forms application with visual styles and runs the Principal form.
 */
using System;
using System.Windows.Forms;

namespace OgamePlayerManager {
    internal static class Program {
        [STAThread]
        private static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Principal());
        }
    }
}
