using System;
using System.Windows.Forms;

namespace DorlaRex
{
    static class Program
    {
        /// <summary>The state that the forms and the templates framework share.</summary>
        public static templates.GlobalData global = templates.GlobalData.Current;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new iForms.frmMain());
        }
    }
}
