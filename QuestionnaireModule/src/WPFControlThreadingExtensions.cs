using System;
using System.Windows.Threading;

namespace QuestionnaireModule
{
    public static class WPFControlThreadingExtensions
    {
        /// <summary>
        /// Runs the action on the dispatcher's thread: at once when called there, else through it.
        /// </summary>
        public static void InvokeIfRequired(this Dispatcher disp, Action action, DispatcherPriority priority)
        {
            if (disp.CheckAccess())
                action();
            else
                disp.Invoke(action, priority);
        }
    }
}
