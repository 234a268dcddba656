using System;
using System.Windows.Forms;

namespace SmartDeviceProject1
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            
            // Runs the message loop until the form closes or Quit calls Application.Exit.
            Application.Run(new B2C());
        }
    }
}
