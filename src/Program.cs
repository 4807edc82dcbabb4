/*
 * Creates a UserControl1 and runs a message loop with no main form, so the process lives until the
 * loop is ended.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            new UserControl1();
            Application.Run();
        }
    }
}
