namespace QuestionnaireComponents
{
    /// <summary>
    /// The module's version, registered with the host as Major.Minor.Build.Revision.
    /// </summary>
    public static class Version
    {
        public const int Major = 1;
        public const int Minor = 0;
        public const int Build = 0;
        public const int Revision = 0;
    }
}
