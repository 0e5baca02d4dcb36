using System;
using System.Windows.Threading;

namespace QuestionnaireModule
{
    public static class WPFControlThreadingExtensions
    {
        /// <summary>
        /// Currently does nothing; the action is never run.
        /// </summary>
        public static void InvokeIfRequired(this Dispatcher disp, Action dotIt, DispatcherPriority priority)
        {
        }
    }
}
