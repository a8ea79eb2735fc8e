/*
 * Runs the program as a single-instance Windows Forms application on the Visual Basic application
 * framework. The first launch creates frmMain and copies its command-line arguments into
 * frmMain.Args before the form is shown. A later launch does not open a second window; it hands
 * its own arguments to the form that is already open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FREEWAY_111 {
    internal static class Program {

        [STAThread]
        private static void Main(string[] args) {
            App app = new App();
            app.Run(args);
        }
    }

    internal class App : WindowsFormsApplicationBase {

        public App() {
            IsSingleInstance = true;
            EnableVisualStyles = true;
            ShutdownStyle = ShutdownMode.AfterMainFormCloses;
            this.StartupNextInstance += SIApp_StartupNextInstance;
        }

        protected override void OnCreateMainForm() {
            this.MainForm = new frmMain();
            ((frmMain)MainForm).Args = new string[CommandLineArgs.Count];
            CommandLineArgs.CopyTo(((frmMain)MainForm).Args, 0);
        }

        protected void SIApp_StartupNextInstance(object sender, StartupNextInstanceEventArgs eventArgs) {
            object[] args = new object[2];
            string[] arr = new string[eventArgs.CommandLine.Count];
            eventArgs.CommandLine.CopyTo(arr, 0);
            args[0] = MainForm;
            args[1] = arr;
            // Invoke runs ProcessParameters on the form's UI thread, and the object array supplies
            // its two arguments: the form and the new argument strings.
            MainForm.Invoke(new frmMain.ProcessParametersDelegate(((frmMain)MainForm).ProcessParameters), args);
        }
    }
}
