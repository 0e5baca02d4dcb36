namespace QuestionnaireComponents
{
    /// <summary>
    /// A record's state, in the order of the host's ActionCompleteness (the two are cast to each other).
    /// </summary>
    public enum QuestionnaireActionCompleteness
    {
        Complete,
        Running,
        Cancelled
    }
}
