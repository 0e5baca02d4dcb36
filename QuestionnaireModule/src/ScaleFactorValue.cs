namespace QuestionnaireModule
{
    public static partial class ScaleFactor
    {
        /// <summary>
        /// Device pixels per unit of the main window's screen (1 at 96 dpi); set when the window opens.
        /// </summary>
        public static double ScaleValue = 1.0;
    }
}
