using System;
using System.Windows.Forms.Integration;

namespace QuestionnaireModule
{
    public delegate bool QuestionnaireControlEventHandler(object sender, EventArgs args);

    /// <summary>
    /// The questionnaire control in the main window: a WindowsFormsHost around QMGui's WinForms
    /// QuestionnaireControl.
    /// </summary>
    public class QuestionnaireControl : WindowsFormsHost
    {
        public event QuestionnaireControlEventHandler UserClickedReadOnlyQuestionnaireForEdit;
        public event QuestionnaireControlEventHandler AcceleratorN;
        public event QuestionnaireControlEventHandler AcceleratorP;
        public event QuestionnaireControlEventHandler AcceleratorS;
    }
}
