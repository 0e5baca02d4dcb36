using System;
using System.Windows.Forms.Integration;

namespace QuestionnaireModule
{
    public delegate bool QuestionnaireControlEventHandler(object sender, EventArgs args);

    /// <summary>
    /// The questionnaire control in the main window: a WindowsFormsHost around QMGui's WinForms
    /// QuestionnaireControl, whose events it forwards. The window and its view model call the
    /// WinForms control through Control.
    /// </summary>
    public class QuestionnaireControl : WindowsFormsHost
    {
        public event QuestionnaireControlEventHandler UserClickedReadOnlyQuestionnaireForEdit;
        public event QuestionnaireControlEventHandler AcceleratorN;
        public event QuestionnaireControlEventHandler AcceleratorP;
        public event QuestionnaireControlEventHandler AcceleratorS;

        public QMGui.QuestionnaireControl Control { get; private set; }

        public QuestionnaireControl()
        {
            Control = new QMGui.QuestionnaireControl();
            Control.OnUserClickedReadOnlyQuestionnaireForEdit += (s, e) => Raise(UserClickedReadOnlyQuestionnaireForEdit, e);
            Control.OnAcceleratorN += (s, e) => Raise(AcceleratorN, e);
            Control.OnAcceleratorP += (s, e) => Raise(AcceleratorP, e);
            Control.OnAcceleratorS += (s, e) => Raise(AcceleratorS, e);
            Child = Control;
        }

        /// <summary>
        /// An event without a handler answers false (not handled).
        /// </summary>
        private bool Raise(QuestionnaireControlEventHandler handler, EventArgs e)
        {
            return handler != null && handler(this, e);
        }
    }
}
