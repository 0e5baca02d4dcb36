using System;
using System.Diagnostics; //used for Stopwatch class
using System.Windows; //used for MessageBox class
using System.Threading;
using log4net;
using log4net.Appender;
using Privevex.Noah.BaseAPI.Config;
using Privevex.Noah.InternalComponents;
using Privevex.Noah.AppLog;

namespace QuestionnaireModule
{
    public class Startup
    {
        private static SplashScreen SplashScreen = null;
        /// <summary>
        /// Splash stays visible at least this long so it does not flash briefly.
        /// </summary>
        private static int AtLeastShowInMilliSeconds = 1000;
        /// <summary>
        /// Set when the type is first initialized, used to measure how long the splash has shown.
        /// </summary>
        private static DateTime AppStartTime = DateTime.Now;
        [STAThread]
        public static void Main(string[] args)
        {
            try
            {
                #region Parse command line

                bool Quiet = false;
                // The first matching switch enables quiet mode; matching ignores case.
                for (int Arg = 0; Arg < args.Length; Arg++)
                {
                    if (args[Arg].ToLower() == "<unreadable-1>" || args[Arg].ToLower() == "<unreadable-2>")
                    {
                        Quiet = true;
                        break;
                    }
                }
                #endregion
              
                // Without the host installed, the app does not start; the error box is suppressed
                // in quiet mode.
                if ((Util.IsNoahInstalled()))
                {
                    //Displaying splash screen
                    SplashScreen = new SplashScreen("<unreadable-3>");
                    // Neither auto-closed nor topmost; CloseSplashScreen must close it.
                    SplashScreen.Show(false, false);

                    var app = new App();
                    app.InitializeComponent();
                    // Blocks until the application exits.
                    app.Run();                    
                    
                }
                else if (!(Quiet)) //Not installed?
                {
                    Utility.ShowErrorMsgBox("<unreadable-4>"); //Not installed.
                }
            }

            catch (Exception e)
            {
                // Closing the splash first keeps it from staying on screen after a startup
                // failure.
                CloseSplashScreen();
                LogFacade.log.ErrorFormat("<unreadable-5>", e);
            }
        }

        public static void CloseSplashScreen()
        {
            //Refresh screen query parms and close splash. Enforce a minimum time so that users don't
            //see it flash on the screen.

            //This big if statement is a workaround that make this fast regression test failed case 
            //QUESTIONNAIRE_FASTREGR_IU_MONUAL_SCRIPT_PLAYBACK_LAUNCH_3RDPARTY_WINDOWS_APPLICATION_WITHOUT_SPECIFYING_PATH
            if (SplashScreen != null)
            {
                // Example: 300 ms elapsed gives a 700 ms sleep before closing; 1200 ms elapsed
                // closes at once.
                int AlreadyDisplay = (int)Math.Floor((DateTime.Now - AppStartTime).TotalMilliseconds);
                if (AlreadyDisplay < AtLeastShowInMilliSeconds)
                    Thread.Sleep((AtLeastShowInMilliSeconds - AlreadyDisplay));
                // Zero fade time closes immediately.
                SplashScreen.Close(TimeSpan.Zero);
            }
            // Cleared even when already null, so repeat calls are harmless.
            SplashScreen = null;
        }
    }
}  //end of namespace
