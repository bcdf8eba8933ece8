/*
 * Starts the Windows Forms app, runs FormMain with the command-line arguments, and returns that
 * form's m_result as the process exit code; exceptions on the UI thread show a message box and
 * then close the app.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Windows;

namespace SW_Version_Programmer
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Like the two calls above, this must run before the first window is created, so it
            // comes before FormMain is constructed.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

            FormMain formMain = new FormMain(args);
            Application.Run(formMain);
            // Run returns only after the main form closes, so m_result holds its final value.
            return formMain.m_result;
        }

        public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                MessageBox.Show("The application will be closed due to the following exception: \r\n"+e.Exception.Message, "Not handled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {

            }
            finally
            {
                // Sits in finally so the app still exits if showing the message box throws.
                Application.Exit();
            }
        }
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
        }
   }
}
