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

        /// <summary>
        /// Another instance is running: its window is brought to the front (restored when
        /// minimized) and this instance ends.
        /// </summary>
        private void ShowQuestionnaireAndClose()
        {
            System.Diagnostics.Process current = System.Diagnostics.Process.GetCurrentProcess();
            foreach (System.Diagnostics.Process other in System.Diagnostics.Process.GetProcessesByName(current.ProcessName))
            {
                if (other.Id != current.Id && other.MainWindowHandle != IntPtr.Zero)
                {
                    if (IsIconic(other.MainWindowHandle))
                        ShowWindowAsync(other.MainWindowHandle, 9); // SW_RESTORE
                    SetForegroundWindow(other.MainWindowHandle);
                }
            }
            QuestionnaireModule.Startup.CloseSplashScreen();
            Shutdown();
        }
       
        /// <summary>
        /// Reads the option and JSON configuration files once at start, so what they set is logged.
        /// </summary>
        private void LoadConfigFile()
        {
            ConfigurationData cd = LoadOptionIni.LoadFromIni();
            NlogLogManager.Instance.Info("ExecutionHandlerAPI = " + cd.ExecutionHandlerAPI + ", AdapterModuleVersion = " + JsonConfigModel.Instance._AdapterModuleVersion);
        }

        /// <summary>
        /// The module's log (NLog) and the questionnaire control's and add-ins' log (log4net) go to
        /// files in the log folder.
        /// </summary>
        private void InitLogging()
        {
            System.IO.Directory.CreateDirectory(AppPaths.LogDirectory);
            NLog.Config.LoggingConfiguration config = new NLog.Config.LoggingConfiguration();
            config.AddRuleForAllLevels(new NLog.Targets.FileTarget("file") { FileName = System.IO.Path.Combine(AppPaths.LogDirectory, "QuestionnaireModule.log") });
            NLog.LogManager.Configuration = config;

            log4net.Layout.PatternLayout layout = new log4net.Layout.PatternLayout("%date %-5level %logger - %message%newline");
            FileAppender appender = new FileAppender { File = System.IO.Path.Combine(AppPaths.LogDirectory, "QMGui.log"), Layout = layout };
            appender.ActivateOptions();
            log4net.Config.BasicConfigurator.Configure(appender);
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
            NlogLogManager.Instance.Error("Unhandled exception: " + e.ExceptionObject);
        }

        /// <summary>
        /// An error on the window's thread is logged and shown; the module goes on.
        /// </summary>
        private static void App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            NlogLogManager.Instance.Error("Unhandled exception: " + e.Exception);
            MessageBox.Show(e.Exception.Message, Utility.ModuleName, MessageBoxButton.OK, MessageBoxImage.Error);
            e.Handled = true;
        }

        /// <summary>
        /// Sets up logging and configuration, keeps to a single instance, connects the main window
        /// to the host and shows it, then closes the splash.
        /// </summary>
        private void ApplicationStartup(object sender, StartupEventArgs e)
        {
            InitLogging();
            LoadConfigFile();
            bool Quiet;
            ParseCmdLine(e.Args, out Quiet);

            bool createdNew;
            _QuestionnaireMutex = new Mutex(true, "QuestionnaireNoahAdapter", out createdNew);
            if (!createdNew)
            {
                ShowQuestionnaireAndClose();
                return;
            }

            AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;
            DispatcherUnhandledException += App_DispatcherUnhandledException;
            ConfigureMultiCoreJitting();

            QuestionnaireModule.MainWindow window = new QuestionnaireModule.MainWindow();
            QuestionnaireModule.Startup.CloseSplashScreen();
            if (window.Connect())
                window.Show();
            else
                Shutdown();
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
        /// <summary>
        /// Later starts compile the methods this start used on spare cores (profile in the log folder).
        /// </summary>
        private void ConfigureMultiCoreJitting()
        {
            System.Runtime.ProfileOptimization.SetProfileRoot(AppPaths.LogDirectory);
            System.Runtime.ProfileOptimization.StartProfile("Startup.profile");
        }
    }
}
