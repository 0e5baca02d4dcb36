namespace QuestionnaireModule.ViewModel
{
    /// <summary>
    /// The component whose settings are shown.
    /// </summary>
    public enum ComponentName
    {
        Questionnaire
    }
}
