using System;
using System.Windows;
using System.Windows.Threading;
using log4net.Appender;
using Privevex.Noah.AppLog;
using log4net;
using System.Threading;
using System.Runtime.InteropServices;

namespace QuestionnaireModule
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Static so CloseMutex can release it from the exit handler.
        /// </summary>
        private static Mutex _QuestionnaireMutex;

        [DllImport("User32")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("User32.DLL")]
        static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);
        [DllImport("User32.DLL")]
        static extern bool IsIconic(IntPtr hWnd);

        private void ShowQuestionanaireAndClose()
        {
        }
       
        private void LoadConfigFile()
        {
        }
        private void InitLogging()
        {
        }
               
        /// <summary>
        /// Always reports success with Quiet false, regardless of arguments.
        /// </summary>
        private bool ParseCmdLine(string[] Args, out bool Quiet)
        {
            Quiet = false;
            return true;
        }

        /// <summary>
        /// Error is uncaught
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
        }

        private static void App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
        }
        private void ApplicationStartup(object sender, StartupEventArgs e)
        {
        }

        /// <summary>
        /// Nulled afterwards so a second call does nothing.
        /// </summary>
        private static void CloseMutex()
        {
            if (_QuestionnaireMutex != null)
            {
                _QuestionnaireMutex.Dispose();
                _QuestionnaireMutex.Close();

                _QuestionnaireMutex = null;
            }
        }

        private void ApplicationExit(object sender, ExitEventArgs e)
        {
            // Released on exit so another instance can acquire it.
            CloseMutex();            
        }
        private void ConfigureMultiCoreJitting()
        {
        }
    }
}
