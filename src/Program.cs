using System;
using System.Windows.Forms;

namespace PLCTester
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FormPLCTester());
        }
    }
}
