/*
 * Divides both dimensions by ScaleValue and rounds each with Convert.ToInt32, which rounds halves
 * to even, so 2.5 becomes 2.
 */
using System;

namespace QuestionnaireModule
{
    public static partial class ScaleFactor
    {
        public static System.Drawing.Size ScaleToSize(double height, double width)
        {
            return new System.Drawing.Size
            {
                Width = Convert.ToInt32(width/=ScaleValue),
                Height = Convert.ToInt32(height/=ScaleValue)
            };
        }
    }
}
