using System;
using System.Windows.Forms;

namespace BRIDATIX
{
    static class Program
    {
        /// <summary>
        /// Starts the program on the language window, which ends the program when it closes.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new OptionLangageMainForm());
        }
    }
}
