using System;
using System.Windows.Threading;

namespace QuestionnaireModule
{
    public static class WPFControlThreadingExtensions
    {
        /// <summary>
        /// Runs the action on the dispatcher's thread: at once when called there, else through it.
        /// </summary>
        public static void InvokeIfRequired(this Dispatcher disp, Action dotIt, DispatcherPriority priority)
        {
            if (disp.CheckAccess())
                dotIt();
            else
                disp.Invoke(dotIt, priority);
        }
    }
}
