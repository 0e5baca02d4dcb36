namespace QuestionnaireModule
{
    /// <summary>
    /// How the record list shows the records.
    /// </summary>
    public enum ViewType
    {
        Mixed,
        Detail
    }
}
